/*
 * Provides tdrTrace, a static method whose body is empty.
 */
namespace tsf4g_tdr_csharp
{
    public class TdrDebug
    {
        public static void tdrTrace()
        {
        }
    }

}
