/*
 * A base cell for server list rows with three load indicators, stat1 to stat3. Derived cells add a
 * prefix to a load value by band (the stat*Value limits with prefix1 to prefix4). They then pick
 * an indicator using the iStat1 and iStat2 limits.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

namespace MenuPrefabs.ServerDlg
{
    public class ServerButtonCellViewBase : EnhancedScrollerCellView
    {
        protected const int stat1Value = 50;
        protected const int stat2Value = 60;
        protected const int stat3Value = 70;
        protected const int stat4Value = 80;
        protected const int prefix1 = 20;
        protected const int prefix2 = 15;
        protected const int prefix3 = 10;
        protected const int prefix4 = 5;
        protected const int iStat1 = 50;
        protected const int iStat2 = 75;

        public GameObject loadingIcon;
        public GameObject stat1;
        public GameObject stat2;
        public GameObject stat3;
    }
}
