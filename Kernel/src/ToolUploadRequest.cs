namespace MyCore
{
    /// <summary>
    /// Serializable request pairing a Toolcore with an email string.
    /// </summary>
    [System.Serializable]
    public class ToolUploadRequest
    {
        public string Email { get; set; }
        public Toolcore ToolCore { get; set; }
    }
}
