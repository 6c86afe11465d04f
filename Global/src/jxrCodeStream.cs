/*
 * Holds image width, height and a code-stream buffer pointer with its length.
 */
using System;

namespace Global
{
    /// <summary>
    /// 參見jrx_HeaderReader.h
    /// </summary>
    public struct jxrCodeStream
    {
        public UInt32 width;
        public UInt32 height;
        public UInt32 len;
        public IntPtr codeStreamBufferP;
    }

}
