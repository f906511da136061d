// Stand-in: the program's BZip2 output stream, handed on to SharpZipLib's BZip2OutputStream.
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace Web.Ziper.BZip2
{
    public class WebBinaryZipOutStream : BZip2OutputStream
    {
        public WebBinaryZipOutStream(Stream stream) : base(stream)
        {
        }

        /// <summary>Ends the compressed data; the inner stream stays open until Close.</summary>
        public void Finish()
        {
            bool vmOwner = IsStreamOwner;
            IsStreamOwner = false;
            Dispose();
            IsStreamOwner = vmOwner;
        }
    }
}
