/*
 * When placed in a scene, starts the application in Awake. This happens only if no GameObject
 * named "GameManager" exists yet; in that case it creates one and calls the facade's StartUp.
 */
using UnityEngine;
using SimpleFramework.Manager;

namespace SimpleFramework
{

    /// <summary>
    /// 全局生成器，添加到场景中来创建一些管理器
    /// </summary>
    public class GlobalGenerator : MonoBehaviour
    {
        void Awake()
        {
            InitGameMangager();
        }

        /// <summary>
        /// 初始化游戏管理器
        /// </summary>
        public void InitGameMangager()
        {
            string objName = "GameManager";
            GameObject go = GameObject.Find(objName);
            // The name check means a scene that already holds such an object skips startup
            // entirely.
            if (go == null)
            {
                go = new GameObject(objName);
                go.name = objName;

                AppFacade.Instance.StartUp();
            }
        }
    }
}
