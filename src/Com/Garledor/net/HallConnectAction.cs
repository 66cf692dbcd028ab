/*
 * Type of HallProtocol's connectAction field; the code declares the field and uses no value of it.
 */
namespace com.garledor.net
{
	public enum HallConnectAction
	{
	}
}
