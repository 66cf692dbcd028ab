/*
 * What a NetSocket tells its listener (GameCenter): connect success, connect timeout, lost
 * connection, and each received frame split into its three command bytes.
 */
namespace com.garledor.net
{
	public interface ISocketLisitner
	{
		void OnSocketConnectSuccess(NetSocket socket);
		void OnSocketConnectTimout(NetSocket socket);
		void OnSocketDisConnect(NetSocket socket);
		bool didReceiveMessage(NetSocket socket, uint Cmd_H, uint Cmd_M, uint Cmd_L, byte[] byteBuffer, int len);
	}
}
