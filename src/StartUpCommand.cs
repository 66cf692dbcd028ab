/*
 * Registers the game's managers with the facade, each under a string name. The Lua script manager
 * is built here and added as an instance. The others are added through the generic overload, which
 * takes a type and a name instead of a prebuilt object.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using SimpleFramework;
using SimpleFramework.Manager;

public class StartUpCommand : SimpleCommand
{
    public StartUpCommand()
    {
    }
    public override void Execute(INotification notification)
    {
        //实例化Lua脚本管理器
        Facade.AddManager("LuaScriptMgr", new LuaScriptMgr());

        Facade.AddManager<PanelManager>("PanelManager");
        Facade.AddManager<ResourceManager>("ResourceManager");
        Facade.AddManager<GameManager>("GameManager");
        Facade.AddManager<ResourceUpdateManager>("ResourceUpdateManager");
        Facade.AddManager<NetworkDetecting>("NetworkDetecting");
        Facade.AddManager<PlatformReCommondManager>("PlatformReCommondManager");
    }
}
