/*
 * Interface that requires a read-write key string and a read-write text string.
 */
namespace EltaFen
{
    public interface ValueKeyStr
    {
        string ValueKeyStr { get; set; }

        string ValueTextStr { get; set; }
    }
}
