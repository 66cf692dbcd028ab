/*
 * Short access to the game manager for code outside the managers.
 */
using SimpleFramework.Manager;

public class ioo
{
    public static GameManager gameManager
    {
        get { return AppFacade.Instance.GetManager<GameManager>("GameManager"); }
    }
}
