// Stand-in for the missing step of StreamDecryptor, the decoder of the program's hidden resources.
// It decodes nothing: every call is refused.
using System;
using System.IO;

namespace App.Embedded
{
    internal static class StreamCopier
    {
        public static void CopyBytesWithSizeInfo(Stream input, Stream output) =>
            throw new NotSupportedException("The size-info format of hidden resources is not decoded here.");
    }
}
