/*
 * Grid that scales cellWidth once by the screen aspect ratio relative to 960×640, then lays out.
 * Example: 1136×640 gives 1136/960 ÷ 1 ≈ 1.18 times the width. Start runs OnStart before the first
 * layout.
 */
using UnityEngine;

namespace Com.Garledor.GameLib.UI
{
    /// <summary>
    /// Mahjong Class .UIGrid
    /// 麻将项目里面排序TableView  采用NGUIGrid 来实现。
    /// 因为分辨率的改变，所以需要加载NGUIGrid的方式来进行整理位置：你看到的现象是全是右边屏幕，被缩进了。
    /// 解决方案： 生成时修改cellWidth的值.
    /// </summary>
    public class MJUIGrid : UIGrid
    {
        public virtual void OnStart()
        {

        }

        private void Start()
        {
            OnStart();
            Reposition();
        }
        bool isCellWidthScaled = false;
        public void Reposition()
        {
            if (!isCellWidthScaled)
            {
                cellWidth = cellWidth * (Screen.width / 960f) / (Screen.height / 640f);
                isCellWidthScaled = true;
            }
            base.Reposition();
        }
    }
}
