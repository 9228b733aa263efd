/*
 * Holds a source and a destination file name as settable strings.
 */
namespace Galrarix.Melretra.SW
{
    class CopyDrawingModel
    {
        public string SourceFileName { get; set; }
        public string DestFileName { get; set; }
    }
}
