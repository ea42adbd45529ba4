namespace Data
{
    /// <summary>
    /// One server from a SubTable entry, tied to its zone by parentKey and grouped by version.
    /// </summary>
    public class MyServerXmlData
    {
        #region public members
        /// <summary>
        /// id
        /// </summary>
        public int key = 0;

        /// <summary>
        /// 服务器名
        /// </summary>
        public string name = null;
        
        /// <summary>
        /// 服务器显示名
        /// </summary>
        public string showname = null;
        
        /// <summary>
        /// 所属父关卡
        /// </summary>
        public int parentKey = 0;
        
        /// <summary>
        /// 服务器IP1
        /// </summary>
        public string ip = null;
        
        /// <summary>
        /// 服务器IP2
        /// </summary>
        public string ip2 = null;
        
        /// <summary>
        /// 服务器IP3
        /// </summary>
        public string ip3 = null;

        /// <summary>
        /// 端口
        /// </summary>
        public int port = 0;

        /// <summary>
        /// 域名
        /// </summary>
        public string domain = null;
        
        /// <summary>
        /// 开服日期
        /// </summary>
        public string openDate = null;
        
        /// <summary>
        /// 版本号
        /// </summary>
        public int version = 0;
        #endregion
    }
}
