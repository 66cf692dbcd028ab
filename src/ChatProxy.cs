/*
 * The chat proxy: ChatCommand hands it the text of "sendInfo", and it sends the text to the hall
 * through GameCenter as a UTF-8 frame.
 */
using System.Text;
using PureMVC.Patterns;

public class ChatProxy : Proxy
{
    public new const string NAME = "ChatProxy";

    // 聊天消息的命令号
    public const int CMD_CHAT = 0x030101;

    public ChatProxy() : base(NAME)
    {
    }

    public void sendChatMsg(string msg)
    {
        GameCenter.GetInstance().sendMessageToHall(CMD_CHAT, Encoding.UTF8.GetBytes(msg));
    }
}
