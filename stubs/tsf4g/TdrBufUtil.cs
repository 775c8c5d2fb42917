// Stand-in for the TDR runtime's print helpers (one "[name]: value" entry per field, indented four
// spaces per level) and its byte-order helper.
using System;
using System.Net;

namespace tsf4g_tdr_csharp
{
    public static class TdrBufUtil
    {
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, string format, object value)
        {
            printName(buf, indent, name + ": ");
            buf.sprintf(format, value);
            return buf.sprintf("{0}", separator);
        }

        /// <summary>Heading of a nested struct; its fields follow one level deeper.</summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, bool withSeparator)
        {
            printName(buf, indent, name);
            return withSeparator ? buf.sprintf("{0}", separator) : TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>Heading of one element of a struct array.</summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, int index, bool withSeparator)
        {
            return printVariable(ref buf, indent, separator, name + "[" + index + "]", withSeparator);
        }

        /// <summary>Heading of a scalar array; the caller prints the elements and the separator.</summary>
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator, string name, int count)
        {
            return printName(buf, indent, name + "[" + count + "]: ");
        }

        /// <summary>An IPv4 address kept as IPAddress keeps it (first octet in the low byte).</summary>
        public static TdrError.ErrorType printTdrIP(ref TdrVisualBuf buf, int indent, char separator, string name, uint ip)
        {
            return printVariable(ref buf, indent, separator, name, "{0}", new IPAddress((long)ip));
        }

        /// <summary>Turns each group of unit bytes between host and network order.</summary>
        public static TdrError.ErrorType covertBytesOrder(byte[] bytes, int unit)
        {
            if (bytes == null || unit <= 0 || bytes.Length % unit != 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (BitConverter.IsLittleEndian)
            {
                for (int i = 0; i < bytes.Length; i += unit)
                {
                    Array.Reverse(bytes, i, unit);
                }
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private static TdrError.ErrorType printName(TdrVisualBuf buf, int indent, string text)
        {
            return buf.sprintf("{0}", (indent > 0 ? new string(' ', indent * 4) : "") + text);
        }
    }
}
