/*
 * The application's facade: registers the start-up command and runs it, and hands out the
 * managers that StartUpCommand added, by name. It registers the chat proxy and the chat command.
 */
using PureMVC.Patterns;

public class AppFacade : Facade
{
    public new static AppFacade Instance
    {
        get
        {
            if (!(instance is AppFacade)) instance = new AppFacade();
            return (AppFacade)instance;
        }
    }

    protected override void InitializeFacade()
    {
        base.InitializeFacade();
        RegisterProxy(new ChatProxy());
        RegisterCommand("sendInfo", typeof(ChatCommand));
        RegisterCommand("sendPrivateInfo", typeof(ChatCommand));
    }

    /// <summary>
    /// 启动框架
    /// </summary>
    public void StartUp()
    {
        RegisterCommand("StartUp", typeof(StartUpCommand));
        SendNotification("StartUp");
        RemoveCommand("StartUp");
    }

    public T GetManager<T>(string typeName) where T : class
    {
        object manager;
        managers.TryGetValue(typeName, out manager);
        return manager as T;
    }
}
