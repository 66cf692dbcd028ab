/*
 * Handles chat notifications by name. The chat proxy is fetched from the facade on first use and
 * cached. For "sendInfo" the body's string form is logged and passed to the proxy to send; every
 * other name, including "sendPrivateInfo", does nothing.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

public class ChatCommand : SimpleCommand
{
    private ChatProxy proxy = null;
    private static Dictionary<string, int> mEunmCommands = null;

    public ChatCommand()
    {
    }

    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;

        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
        }

        switch (name)
        {
            case "sendInfo":
                {
                    // The body must be non-null here, since ToString is called on it.
                    Debug.Log("Command接收到UI的请求：" + body.ToString());
                    proxy.sendChatMsg(body.ToString());
                }
                break;
            case "sendPrivateInfo":
                {

                }
                break;
            default:
                break;
        }
    }
    
}
