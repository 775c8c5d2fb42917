/*
 * Holds a date and a time that travel as one 64-bit value, with the date in the low 32 bits and
 * the time in the high 32 bits; parse and toDateTime convert between the packed value and the two
 * parts.
 */
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrDateTime
    {
        public TdrDate tdrDate;
        public TdrTime tdrTime;

        public TdrDateTime()
        {
            tdrDate = new TdrDate();
            tdrTime = new TdrTime();
        }

        public TdrDateTime(UInt64 datetime)
        {
            tdrDate = new TdrDate((UInt32)(datetime & 0xffffffff));
            tdrTime = new TdrTime((UInt32)((datetime >> 32) & 0xffffffff));
        }

        public TdrError.ErrorType parse(UInt64 datetime)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            UInt32 date = (UInt32)(datetime & 0xffffffff);
            UInt32 time = (UInt32)((datetime >> 32) & 0xffffffff);
               
            result = tdrDate.parse(date);
            // The time is parsed only when the date parsed without error, so a bad date leaves
            // tdrTime untouched.
            if (TdrError.ErrorType.TDR_NO_ERROR == result)
            {
                result = tdrTime.parse(time);
            }
            return result;
        }

        public void toDateTime(out UInt64 datetime)
        {
            UInt32 date = 0;
            UInt32 time = 0;
            tdrDate.toDate(out date);
            tdrTime.toTime(out time);
            // For example, date 5 and time 2 give (2 << 32) + 5 = 8589934597.
            datetime = (UInt64)(date + ((UInt64)time << 32));
              
        }

        public bool isValid()
        {
            return tdrDate.isValid() && tdrTime.isValid();
        }
    }
}
