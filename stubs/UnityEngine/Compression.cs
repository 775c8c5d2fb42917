// Stand-in for Unity.IO.Compression (a GZip port): GZipStream (decompression) over System.IO.Compression.
using System.IO;

namespace Unity.IO.Compression
{
    public enum CompressionMode { Decompress = 0 }

    public class GZipStream : System.IO.Compression.GZipStream
    {
        public GZipStream(Stream stream, CompressionMode mode) : base(stream, System.IO.Compression.CompressionMode.Decompress) { }
    }
}
