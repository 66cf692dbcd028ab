/*
 * A button that acts as one tab of a tab manager. Its click is forwarded to the manager, which
 * calls OnTrun or OnTurnOff. These apply the Select or UnSelect state, show or hide the panel and
 * record whether the tab is active.
 */
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUITab : MJUIButton
    {
        private MJUITabManager tabMan;
        public MJUIContainer tabPanel;

        public MJUIState Select;

        public MJUIState UnSelect;

        bool isActive = false;

        public bool ISelect
        {
            get
            {
                // Requires tabPanel, and reads only the panel's own active flag.
                bool selected = tabPanel.gameObject.activeSelf;
                Debug.LogWarning(tabPanel.name + " select : " + selected);
                return selected;
            }
        }

        public bool IsActive
        {
            get
            {
                return isActive;
            }
        }

        public void OnManage(MJUITabManager man)
        {
            tabMan = man;
        }

        /// <summary>
        /// Each call adds the click handler again.
        /// </summary>
        public override void Init()
        {
            OnBtnClick += OnTab;
        }

        private void OnTab()
        {
            // tabMan must be set through OnManage before the first click.
            tabMan.Reciver(this);
        }

        public void OnTrun()
        {
            if (Select != null)
                Select.OnState();

            if (tabPanel != null)
                tabPanel.IsDispaly = true;

            isActive = true;

        }

        public void OnTurnOff()
        {
            if (UnSelect != null)
                UnSelect.OnState();

            if (tabPanel != null)
                tabPanel.IsDispaly = false;

            isActive = false;

        }

    }
}
