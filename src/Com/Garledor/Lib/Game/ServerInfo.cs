/*
 * Holds one server endpoint: the host, its TCP port, and whether NetSocket must resolve the host
 * by DNS instead of parsing it as an IP.
 */
namespace Com.Garledor.Lib.Game
{
  public class ServerInfo
  {    
    public string host;
    public int port;
    public bool isDomain;

    public ServerInfo()
    {
       
    }

    public ServerInfo(string host, int port,bool domain)
    {
      this.host = host;
      this.port = port;
      this.isDomain = domain;
    }

  }
}
