/*
 * Gives the relay's success result the same value as the shared no-error code.
 */
namespace cs_relay
{
public enum CS_GET_RELAY_RESULT
{
	GET_RELAY_SUCCESS = MACROS_CS_RELAY.CSE_NO_ERROR,
}
}
