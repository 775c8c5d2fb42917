// Stand-in for the TDR runtime's time-of-day value: a uint with the hour in the low 16 bits, then
// the minute byte, then the second byte.
namespace tsf4g_tdr_csharp
{
    public class TdrTime
    {
        private int hour;
        private int minute;
        private int second;

        public TdrTime()
        {
        }

        public TdrTime(uint time)
        {
            parse(time);
        }

        public TdrError.ErrorType parse(uint time)
        {
            hour = (int)(time & 0xFFFF);
            minute = (int)((time >> 16) & 0xFF);
            second = (int)(time >> 24);
            return isValid() ? TdrError.ErrorType.TDR_NO_ERROR : TdrError.ErrorType.TDR_ERR_INVALID_TDRTIME_VALUE;
        }

        public void toTime(out uint time)
        {
            time = (uint)(hour | (minute << 16) | (second << 24));
        }

        public bool isValid()
        {
            return hour < 24 && minute < 60 && second < 60;
        }
    }
}
