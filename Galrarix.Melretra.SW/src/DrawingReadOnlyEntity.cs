/*
 * Pairs a file path with a read-only flag as plain data.
 */
namespace Galrarix.Melretra.SW
{
    public class DrawingReadOnlyEntity
    {
        public string Path { get; set; }
        public bool ReadOnly { get; set; }
    }
}
