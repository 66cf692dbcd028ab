/*
 * Keeps at most one of its tabs switched on. Tabs are registered and initialised through Init.
 * Clicks and TabIndex both go through Reciver, which turns off the previous tab, turns on the new
 * one and raises OnTabChange with its list index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Com.Garledor.GameLib.UI;

namespace Com.Garledor.GameLib.UI
{
    public class MJUITabManager : MJUIWidget
    {
        public List<MJUITab> tabs = new List<MJUITab>();

        public event MJAction<int> OnTabChange;

        /// <summary>
        /// Leaves every tab off and no current tab, so the next selection raises OnTabChange.
        /// </summary>
        public override void Init()
        {
            for (int i = 0; i < tabs.Count; i++)
            {
                tabs[i].Init();
                tabs[i].OnManage(this);
                tabs[i].OnTurnOff();
            }
        }


        /// <summary>
        /// Turns on the tab at index without raising OnTabChange; an index outside the list leaves
        /// all tabs off.
        /// </summary>
        public void Init(int index)
        {
            for (int i = 0; i < tabs.Count; i++)
            {
                tabs[i].OnManage(this);
                tabs[i].Init();

                if (i == index)
                {
                    m_curTabIndex = index;
                    m_curTab = tabs[i];
                    tabs[i].OnTrun();
                }
                else
                {
                    tabs[i].OnTurnOff();
                }
            }
        }




        private int m_curTabIndex;
        private MJUITab m_curTab;

        public int TabIndex
        {
            get
            {
                return m_curTabIndex;
            }
            set
            {
                m_curTabIndex = value;
                // Reciver recomputes the stored index with IndexOf.
                Reciver(tabs[value]);
            }
        }

        public void Reciver(MJUITab tab)
        {
            // Selecting the current tab again only reapplies its on state and raises no event,
            // whether or not it was active.
            if (m_curTab != null)
            {
                if (!m_curTab.IsActive && tab == m_curTab)
                {
                    tab.OnTrun();
                    return;
                }
                else
                {
                    if (tab == m_curTab)
                    {
                        tab.OnTrun();
                        return;
                    }
                    m_curTab.OnTurnOff();
                }
            }
            tab.OnTrun();

            m_curTabIndex = tabs.IndexOf(tab);

            // Handlers run before m_curTab is updated; a tab not in the list gives index -1.
            if (OnTabChange != null)
                OnTabChange(m_curTabIndex);

            m_curTab = tab;
        }



    }
}
