/*
 * Static lookup from a name to a look-face value, shared by the social lists, where a missing name
 * reads as 0.
 */
using System.Collections.Generic;

namespace GameLogic.GameMain
{
    public class LookFaceData
    {
        //key 可能是玩家的名字或者Pet的生物类型
        public static Dictionary<string , uint> dicLookface = new Dictionary<string , uint>();

        /// <summary>
        /// Only the first nonzero value for a name is kept: a zero value, or a name already
        /// present, returns false and changes nothing.
        /// </summary>
        public static bool SetValueByName(string name, uint value)
        {
            bool isSuccessful = false;

            if (!dicLookface.ContainsKey(name) && value > 0)
            {
                dicLookface[name] = value;
                isSuccessful = true;
            }

            return isSuccessful;
        }

        public static uint GetValueByName(string sname)
        {
            uint value = 0;
            dicLookface.TryGetValue(sname, out value);
            return value;
        }

        public static void Clear()
        {
            dicLookface.Clear();
        }
    }
}
