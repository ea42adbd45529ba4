/*
 * Loads chat tips from a text asset, one tip per line, and hands them out in turn. LoadTipFile
 * reads the asset and ParseData appends each line to listTips, with isDataLoaded false until
 * parsing ends. GetNextTip then walks the list with a wrapping index.
 */
using System.IO;
using EnhancedUI;
using UnityEngine;

namespace GameLogic.GameMain
{
    public class ChatTipsData
    {
        public SmallList<string> listTips;
        public bool isDataLoaded;
        private int iNowIndex;

        public ChatTipsData()
        {
            isDataLoaded = false;
        }

        public void LoadTipFile()
        {
            isDataLoaded = false;

            string url = "DataConfigs/ChatTips.bytes";
            TextAsset ta = ResManager.LoadAsset<TextAsset>(url);
            ParseData(ta.bytes);

            isDataLoaded = true;
        }

        private void ParseData(byte[] content)
        {
            MemoryStream steam = new MemoryStream(content);
            StreamReader sr = new StreamReader(steam);

            // The list is created once and never cleared here, so a second LoadTipFile appends
            // every line again.
            if( listTips == null )
                listTips = new SmallList<string>();

            while (!sr.EndOfStream)
            {
                listTips.Add(sr.ReadLine());
            }

            sr.Close();
        }

        public string GetNextTip()
        {
            string str = string.Empty;
            if (listTips != null && listTips.Count > 0)
            {
                // Example: with three tips, calls return tips 0, 1, 2 and then 0 again; with no
                // tips, the empty string is returned.
                str = listTips[iNowIndex];

                iNowIndex++;
                if (iNowIndex >= listTips.Count)
                {
                    iNowIndex = 0;
                }
            }
            return str;
        }
    }
}
