// Stand-in for the TDR runtime's text buffer that visualize() prints into.
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrVisualBuf
    {
        private StringBuilder visualBuf = new StringBuilder();

        public string getVisualBuf() { return visualBuf.ToString(); }

        public TdrError.ErrorType sprintf(string format, object arg)
        {
            visualBuf.AppendFormat(format, arg);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
