/*
 * A command whose Execute only passes the notification on to the base SimpleCommand.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class InitProxyCommand : SimpleCommand
{
    public InitProxyCommand()
    {
    }
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
    }
}
