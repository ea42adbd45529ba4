namespace Data
{
    /// <summary>
    /// 最近登录服务器信息
    /// </summary>
    public class RecentLoginServerXmlData
    {
        #region public members
        /// <summary>
        /// 服务器名
        /// </summary>
        public string name;
        
        /// <summary>
        /// 角色头像
        /// </summary>
        public uint dwLookFace;

        /// <summary>
        /// 服务器显示名
        /// </summary>
        public string showname;
        
        /// <summary>
        /// 角色名
        /// </summary>
        public string playername;
        
        /// <summary>
        /// 登录时间
        /// </summary>
        public long timestamp;
        
        /// <summary>
        /// 版本号
        /// </summary>
        public int versionID;

        /// <summary>
        /// Zone id.
        /// </summary>
        public int sectionID;
        #endregion
    }
}
