/*
 * Reports a fixed version number, 1, the same as each message's CURRVERSION.
 */
namespace cs_relay
{
public class MetaLib
{
	public static int getVersion()
	{
		return 1;
	}
}
}
