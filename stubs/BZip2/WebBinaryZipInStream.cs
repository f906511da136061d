// Stand-in: the program's BZip2 input stream, handed on to SharpZipLib's BZip2InputStream.
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace Web.Ziper.BZip2
{
    public class WebBinaryZipInStream : BZip2InputStream
    {
        public WebBinaryZipInStream(Stream stream) : base(stream)
        {
        }
    }
}
