namespace EltaFen
{
    /// <summary>
    /// The family a component belongs to, handed to its attributes (GeneralAttributes).
    /// </summary>
    public enum CompCategoryType
    {
        /// <summary>
        /// The order sets the underlying integers, Common 0 and FUROBOT 1, so reordering changes
        /// any value stored as a number.
        /// </summary>
        Common,
        FUROBOT
    }
}
