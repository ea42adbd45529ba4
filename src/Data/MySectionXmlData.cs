namespace Data
{
    /// <summary>
    /// One zone from a MainTable entry; its key is what server entries name as parentKey.
    /// </summary>
    public class MySectionXmlData
    {
        #region public members
        /// <summary>
        /// 父关卡
        /// </summary>
        public int key = 0;

        /// <summary>
        /// 关卡名
        /// </summary>
        public string name = null;

        /// <summary>
        /// 关卡显示名
        /// </summary>
        public string showname = null;

        /// <summary>
        /// 账号服务器IP
        /// </summary>
        public string accountip = null;

        /// <summary>
        /// 账号服务器端口
        /// </summary>
        public string accountport = null;
        #endregion
    }
}
