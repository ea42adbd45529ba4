/*
 * Parses two server-list XML texts, a regular one and a CHSJ one, into flat section and server
 * lists, groups them into dictionaries for lookup, and keeps a per-account list of recently used
 * servers on disk. Callers run deserilizeXml and deserilizeCHSJXml first, then SortSectionData and
 * SortData; SortData reads all four parsed lists, so both parsers must have run. Every version
 * number seen while parsing collects in one shared versionList, and SortSectionData sends version
 * 3 to the CHSJ lists. The recent list is read by LoadRecentListState, changed by AddLoginRecord
 * and rewritten in full by SaveRecentListState.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Base;
using UnityEngine;
using System.IO;
using XMLParse;
using AppLogic.MainScene.Passport;
using CppInterface;

namespace Data
{
    public class MyXmlData
    {
        /// <summary>
        /// 最近登录服务器列表文件名
        /// </summary>
        private const string LoginRecordFilename = "RecentList.xml";

        #region Setter/Getter
        // IsAppFirstRun
        private bool _isAppFirstRun = true;

        /// <summary>
        /// 最近列表
        /// </summary>
        public List<RecentLoginServerXmlData> RecentList
        {
            // Creates the list on first read, so callers never get null even before
            // LoadRecentListState has run; the same instance is then cleared and refilled by each
            // load.
            get
            {
                if (_recentList == null)
                {
                    _recentList = new List<RecentLoginServerXmlData>();
                }
                return _recentList;
            }
            private set
            {
                _recentList = value;
            }
        }

        /// <summary>
        /// 程序是否第一次运行
        /// </summary>
        public bool IsAppFirstRun
        {
            get
            {
                return _isAppFirstRun;
            }
            private set
            {
                _isAppFirstRun = value;
            }
        }

        /// <summary>
        /// 最近登录服务器列表是否载入完成
        /// </summary>
        public bool IsRecentListLoadComplete
        { get; private set; }

        /// <summary>
        /// 关卡数据分类
        /// </summary>
        public Dictionary<int, List<MySectionXmlData>> SortedSectionData
        {
            // Returns the stored dictionary itself, not a copy; SortSectionData and SortData both
            // write into it, and deserilizeXml clears it.
            get
            {
                return sortedSectionData;
            }
        }

        /// <summary>
        /// 服务器数据分类
        /// </summary>
        public Dictionary<int, List<MyServerXmlData>> SortedServerData
        {
            // Filled only by SortData, one entry per regular section key; a key can map to null
            // when no server has that parent.
            get
            {
                return sortedServerData;
            }
        }

        /// <summary>
        /// 超神之路服务器数据分类
        /// </summary>
        public Dictionary<int, List<MyServerXmlData>> SortedCHSJServerData
        {
            // Filled only by SortData from the CHSJ lists; GetServersByParentKey reads it when
            // isCHSJ is true.
            get
            {
                return sortedCHSJServerData;
            }
        }
        #endregion

        #region Private and Protected members

        /// <summary>
        /// XML文件中的所有版本号
        /// </summary>
        private List<int> versionList = new List<int>();

        /// <summary>
        /// XML数据分类，按版本号
        /// </summary>
        private Dictionary<int, List<MySectionXmlData>> sortedSectionData = new Dictionary<int, List<MySectionXmlData>>();

        /// <summary>
        /// XML数据分类，按父关卡
        /// </summary>
        private Dictionary<int, List<MyServerXmlData>> sortedServerData = new Dictionary<int, List<MyServerXmlData>>();


        /// <summary>
        /// XML数据分类，按父关卡(超神之路)
        /// </summary>
        private Dictionary<int, List<MyServerXmlData>> sortedCHSJServerData = new Dictionary<int, List<MyServerXmlData>>();

        /// <summary>
        /// 服务器列表XML数据
        /// </summary>
        private List<MyServerXmlData> serverList;

        /// <summary>
        /// 服务器列表XML数据(超神之路)
        /// </summary>
        private List<MyServerXmlData> serverCHSJList;

        /// <summary>
        /// 关卡列表XML数据
        /// </summary>
        private List<MySectionXmlData> sectionList;

        /// <summary>
        /// 关卡列表XML数据(超神之路)
        /// </summary>
        private List<MySectionXmlData> sectionCHSJList;
        #endregion

        #region Paths and tags
        /// <summary>
        /// Root element name, compared case-insensitively by both parsers and by the recent-list
        /// loader, and written as-is by SaveRecentListState.
        /// </summary>
        private string rootTag = "root";

        /// <summary>
        /// One server entry in the server-list XML; the recent-login file reuses this element name
        /// for each of its records.
        /// </summary>
        private string serverTag = "SubTable";
        /// <summary>
        /// Child names for server entries; name, showname and version are also reused as child
        /// names in the recent-login file.
        /// </summary>
        private string serverkeyTag = "key";
        private string serverNameTag = "name";
        private string serverShowNameTag = "showname";
        private string serverparentkeyTag = "parentKey";
        private string ipAddrTag = "ip";
        private string ipAddrTag2 = "ip2";
        private string ipAddrTag3 = "ip3";
        private string serverportTag = "port";
        private string serverdomainTag = "domain";
        private string serveropenDateTag = "openDate";
        private string serverversionTag = "version";

        /// <summary>
        /// One section entry in the server-list XML; its key is what a server's parentKey points
        /// at.
        /// </summary>
        private string maintableTag = "MainTable";
        private string sectionkeyTag = "key";
        private string sectionNameTag = "name";
        private string sectionShowNameTag = "showname";
        private string accountipTag = "accountip";
        private string accountportTag = "accountport";

        /// <summary>
        /// Child names used only by the recent-login file, next to the name, showname and version
        /// tags shared with server entries.
        /// </summary>
        private string recentlistServerPlayerNameTag = "playername";
        private string recentlistServerTimestampTag = "timestamp";
        private string recentlistServerPlayerLookFace = "lookface";
        private string serverSectionTag = "section";
        #endregion

        /// <summary>
        /// 当前检查版本号
        /// </summary>
        public int currentVersionID;

        /// <summary>
        /// 登录过的服务器列表
        /// </summary>
        private List<RecentLoginServerXmlData> _recentList;

        /// <summary>
        /// 最近列表根节点
        /// </summary>
        private XMLTag rootRecentListXmlTag;


        /// <summary>
        /// 将Xml反序列化
        /// </summary>
        public void deserilizeXml(string content)
        {
            // Replaces sectionList and serverList only when the root element matches rootTag; with
            // any other root, the earlier lists and sortedSectionData stay as they were.
            LogModule.LogDebug("Deserilizing Xml");

            XMLTag rootserverlist = XML.parseAsXML(content);

            if (string.Equals(rootserverlist.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                /// 开始从Xml中读取数据

                if (sectionList != null)
                {
                    // The existing list instance is reused, so references taken earlier see the
                    // new contents.
                    sectionList.Clear();
                }
                else
                {
                    sectionList = new List<MySectionXmlData>();
                }

                if (serverList != null)
                {
                    serverList.Clear();
                }
                else
                {
                    serverList = new List<MyServerXmlData>();
                }

                // Only the section buckets are cleared; sortedServerData keeps old keys until
                // SortData writes them again, so the sort methods must be rerun after every parse.
                this.sortedSectionData.Clear();

                //关卡列表
                List<XMLTag> maintables = new List<XMLTag>();
                // Each MainTable element becomes one section; a child tag that is absent leaves
                // its field at the default, 0 for key and null for the strings.
                maintables = rootserverlist.allInside(maintableTag);
                if (maintables.Count > 0)
                {
                    for (int i = 0; i < maintables.Count; i++)
                    {
                        MySectionXmlData section = new MySectionXmlData();
                        XMLTag maintable = maintables[i];

                        XMLTag maintablekcontent = maintable.inside(sectionkeyTag);
                        if (maintablekcontent != null)
                        {
                            // Convert.ToInt32 throws FormatException on non-numeric text, which
                            // stops the parse with the lists already cleared and only partly
                            // refilled.
                            section.key = Convert.ToInt32(maintablekcontent.content);
                        }
                        XMLTag maintablenamecontent = maintable.inside(sectionNameTag);
                        if (maintablenamecontent != null)
                        {
                            section.name = maintablenamecontent.content;
                        }
                        XMLTag maintableshownamecontent = maintable.inside(sectionShowNameTag);
                        if (maintableshownamecontent != null)
                        {
                            section.showname = maintableshownamecontent.content;
                        }
                        XMLTag maintableaccountipcontent = maintable.inside(accountipTag);
                        if (maintableaccountipcontent != null)
                        {
                            section.accountip = maintableaccountipcontent.content;
                        }
                        XMLTag maintableaccountportcontent = maintable.inside(accountportTag);
                        if (maintableaccountportcontent != null)
                        {
                            section.accountport = maintableaccountportcontent.content;
                        }

                        /// 向sectionList中添加关卡信息
                        sectionList.Add(section);
                    }
                }
                //关卡列表结束

                //服务器列表
                List<XMLTag> cataloglist = new List<XMLTag>();
                // Each SubTable element becomes one server record, read the same way as sections,
                // with missing children left at their defaults.
                cataloglist = rootserverlist.allInside(serverTag);
                if (cataloglist.Count > 0)
                {
                    for (int i = 0; i < cataloglist.Count; i++)
                    {
                        MyServerXmlData serverData = new MyServerXmlData();
                        XMLTag catalog = cataloglist[i];

                        XMLTag catalogkcontent = catalog.inside(serverkeyTag);
                        if (catalogkcontent != null)
                        {
                            serverData.key = Convert.ToInt32(catalogkcontent.content);
                        }
                        XMLTag catalognamecontent = catalog.inside(serverNameTag);
                        if (catalognamecontent != null)
                        {
                            serverData.name = catalognamecontent.content;
                        }
                        XMLTag catalogshownamecontent = catalog.inside(serverShowNameTag);
                        if (catalogshownamecontent != null)
                        {
                            serverData.showname = catalogshownamecontent.content;
                        }
                        XMLTag catalogparentkeycontent = catalog.inside(serverparentkeyTag);
                        if (catalogparentkeycontent != null)
                        {
                            // parentKey ties the server to the section with the same key; SortData
                            // and SortSectionData group on this match.
                            serverData.parentKey = Convert.ToInt32(catalogparentkeycontent.content);
                        }
                        XMLTag catalogipcontent = catalog.inside(ipAddrTag);
                        if (catalogipcontent != null)
                        {
                            serverData.ip = catalogipcontent.content;
                        }
                        XMLTag catalogip2content = catalog.inside(ipAddrTag2);
                        if (catalogip2content != null)
                        {
                            serverData.ip2 = catalogip2content.content;
                        }
                        XMLTag catalogip3content = catalog.inside(ipAddrTag3);
                        if (catalogip3content != null)
                        {
                            serverData.ip3 = catalogip3content.content;
                        }
                        XMLTag catalogportcontent = catalog.inside(serverportTag);
                        if (catalogportcontent != null)
                        {
                            // Port is stored as a number, while accountport on sections stays a
                            // string.
                            serverData.port = Convert.ToInt32(catalogportcontent.content);
                        }
                        XMLTag catalogdomaincontent = catalog.inside(serverdomainTag);
                        if (catalogdomaincontent != null)
                        {
                            serverData.domain = catalogdomaincontent.content;
                        }
                        XMLTag opendatecontent = catalog.inside(serveropenDateTag);
                        if (opendatecontent != null)
                        {
                            serverData.openDate = opendatecontent.content;
                        }
                        XMLTag catalogversioncontent = catalog.inside(serverversionTag);
                        if (catalogversioncontent != null)
                        {
                            // Version is the only field that also updates shared state beyond the
                            // server record itself.
                            serverData.version = Convert.ToInt32(catalogversioncontent.content);

                            // Copied to a local so the lambda below compares against this server's
                            // version.
                            int temver = serverData.version;
                            // versionList is never cleared by either parser, so it gathers every
                            // distinct version from all parses in first-seen order; versions 1, 2,
                            // 1 give [1, 2].
                            if (!versionList.Exists(item => item.Equals(temver)))
                            {
                                //添加到列表中，循环后所有服务器的key值会被找到
                                versionList.Add(serverData.version);
                            }
                        }

                        // Servers are appended in document order, which later decides both Find
                        // results and the grouping order in SortData.
                        serverList.Add(serverData);
                    }
                }
            }
        }




        /// <summary>
        /// 处理超神之路XML数据
        /// </summary>
        public void deserilizeCHSJXml(string content)
        {
            // Same field-by-field parse as deserilizeXml, but into sectionCHSJList and
            // serverCHSJList, and it leaves sortedSectionData alone.
            LogModule.LogDebug("Deserilizing CHSJXml");

            XMLTag rootserverlist = XML.parseAsXML(content);

            // Unlike deserilizeXml, both CHSJ lists are reset before the root check, so text with
            // another root leaves them empty instead of holding old data.
            if (sectionCHSJList != null)
            {
                sectionCHSJList.Clear();
            }
            else
            {
                sectionCHSJList = new List<MySectionXmlData>();
            }

            if (serverCHSJList != null)
            {
                serverCHSJList.Clear();
            }
            else
            {
                serverCHSJList = new List<MyServerXmlData>();
            }

            if (string.Equals(rootserverlist.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                /// 开始从Xml中读取数据

                //关卡列表
                List<XMLTag> maintables = new List<XMLTag>();
                maintables = rootserverlist.allInside(maintableTag);
                if (maintables.Count > 0)
                {
                    for (int i = 0; i < maintables.Count; i++)
                    {
                        MySectionXmlData section = new MySectionXmlData();
                        XMLTag maintable = maintables[i];

                        XMLTag maintablekcontent = maintable.inside(sectionkeyTag);
                        if (maintablekcontent != null)
                        {
                            section.key = Convert.ToInt32(maintablekcontent.content);
                        }
                        XMLTag maintablenamecontent = maintable.inside(sectionNameTag);
                        if (maintablenamecontent != null)
                        {
                            section.name = maintablenamecontent.content;
                        }
                        XMLTag maintableshownamecontent = maintable.inside(sectionShowNameTag);
                        if (maintableshownamecontent != null)
                        {
                            section.showname = maintableshownamecontent.content;
                        }
                        XMLTag maintableaccountipcontent = maintable.inside(accountipTag);
                        if (maintableaccountipcontent != null)
                        {
                            section.accountip = maintableaccountipcontent.content;
                        }
                        XMLTag maintableaccountportcontent = maintable.inside(accountportTag);
                        if (maintableaccountportcontent != null)
                        {
                            section.accountport = maintableaccountportcontent.content;
                        }

                        /// 向sectionCHSJList中添加关卡信息
                        sectionCHSJList.Add(section);
                    }
                }
                //关卡列表结束

                //服务器列表
                List<XMLTag> cataloglist = new List<XMLTag>();
                cataloglist = rootserverlist.allInside(serverTag);
                if (cataloglist.Count > 0)
                {
                    for (int i = 0; i < cataloglist.Count; i++)
                    {
                        MyServerXmlData serverData = new MyServerXmlData();
                        XMLTag catalog = cataloglist[i];

                        XMLTag catalogkcontent = catalog.inside(serverkeyTag);
                        if (catalogkcontent != null)
                        {
                            serverData.key = Convert.ToInt32(catalogkcontent.content);
                        }
                        XMLTag catalognamecontent = catalog.inside(serverNameTag);
                        if (catalognamecontent != null)
                        {
                            serverData.name = catalognamecontent.content;
                        }
                        XMLTag catalogshownamecontent = catalog.inside(serverShowNameTag);
                        if (catalogshownamecontent != null)
                        {
                            serverData.showname = catalogshownamecontent.content;
                        }
                        XMLTag catalogparentkeycontent = catalog.inside(serverparentkeyTag);
                        if (catalogparentkeycontent != null)
                        {
                            serverData.parentKey = Convert.ToInt32(catalogparentkeycontent.content);
                        }
                        XMLTag catalogipcontent = catalog.inside(ipAddrTag);
                        if (catalogipcontent != null)
                        {
                            serverData.ip = catalogipcontent.content;
                        }
                        XMLTag catalogip2content = catalog.inside(ipAddrTag2);
                        if (catalogip2content != null)
                        {
                            serverData.ip2 = catalogip2content.content;
                        }
                        XMLTag catalogip3content = catalog.inside(ipAddrTag3);
                        if (catalogip3content != null)
                        {
                            serverData.ip3 = catalogip3content.content;
                        }
                        XMLTag catalogportcontent = catalog.inside(serverportTag);
                        if (catalogportcontent != null)
                        {
                            serverData.port = Convert.ToInt32(catalogportcontent.content);
                        }
                        XMLTag catalogdomaincontent = catalog.inside(serverdomainTag);
                        if (catalogdomaincontent != null)
                        {
                            serverData.domain = catalogdomaincontent.content;
                        }
                        XMLTag opendatecontent = catalog.inside(serveropenDateTag);
                        if (opendatecontent != null)
                        {
                            serverData.openDate = opendatecontent.content;
                        }
                        XMLTag catalogversioncontent = catalog.inside(serverversionTag);
                        if (catalogversioncontent != null)
                        {
                            serverData.version = Convert.ToInt32(catalogversioncontent.content);

                            int temver = serverData.version;
                            // Versions from this file join the same versionList as regular ones;
                            // SortSectionData then reads the CHSJ lists only for version 3.
                            if (!versionList.Exists(item => item.Equals(temver)))
                            {
                                //添加到列表中，循环后所有服务器的key值会被找到
                                versionList.Add(serverData.version);
                            }
                        }

                        serverCHSJList.Add(serverData);
                    }
                }
            }
            /// 读取完成
        }

        /// <summary>
        /// 以关卡服务器数据组织分为登陆服务器信息
        /// </summary>
        /// <param name="pkey">父关卡id</param>
        /// <param name="isCHSJ">是否超神之路</param>
        public List<MyServerXmlData> GetServersByParentKey(int pkey, bool isCHSJ)
        {
            // Returns the stored list, not a copy, or null when pkey has no bucket; a key present
            // from SortData can also map to null if no server matched it.
            List<MyServerXmlData> templist = null;

            // 超神之路数据与正常数据分开处理
            Dictionary<int, List<MyServerXmlData>> sortedData = (isCHSJ ? sortedCHSJServerData : sortedServerData);
            // TryGetValue sets templist to null on a miss, so the caller gets null without an
            // exception.
            sortedData.TryGetValue(pkey, out templist);

            return templist;
        }

        /// <summary>
        /// 根据子关卡信息查找父关卡信息(归属)
        /// </summary>
        /// <param name="pkey">父关卡id</param>
        public MySectionXmlData GetSectionByServerParentKey(int pkey)
        {
            // Looks only at regular sections, never the CHSJ ones, and returns the first section
            // whose key equals pkey, or null.
            MySectionXmlData sdata = null;

            sdata = sectionList.Find(item => item.key.Equals(pkey));

            return sdata;
        }

        /// <summary>
        /// 根据子子关卡服务器id查找服务器信息
        /// </summary>
        public MyServerXmlData GetServerByKey(int pkey)
        {
            // Looks only at regular servers; with duplicate keys the first in XML order wins, and
            // a miss gives null.
            MyServerXmlData sdata = null;

            sdata = serverList.Find(item => item.key.Equals(pkey));

            return sdata;
        }


        /// <summary>
        /// 寻找最近一个登录服务器信息
        /// </summary>
        /// <param name="pname">指定名称</param>
        public RecentLoginServerXmlData GetServerByName(string pname)
        {
            // Exact, case-sensitive match on the record's server name; the first match in list
            // order is returned, which right after LoadRecentListState is the newest one.
            RecentLoginServerXmlData sdata = null;

            sdata = RecentList.Find(item => item.name.Equals(pname));

            return sdata;
        }

        /// <summary>
        /// 为XML数据排序
        /// </summary>
        public void SortSectionData()
        {
            // Builds, for each known version, the list of sections that have at least one server
            // of that version, and stores it under that version in sortedSectionData.
            for (int i = 0; i < versionList.Count; i++)
            {
                // Both lists are made per version, but only one is used: clist for version 3,
                // slist for the rest.
                List<MySectionXmlData> slist = new List<MySectionXmlData>();
                List<MySectionXmlData> clist = new List<MySectionXmlData>();

                int ver = versionList[i];
                // 版本号3为超神之路
                List<MyServerXmlData> things = (ver == 3 ? serverCHSJList.FindAll(item => item.version.Equals(ver)) : serverList.FindAll(item => item.version.Equals(ver)));
                for (int j = 0; j < things.Count; j++)
                {
                    MyServerXmlData serverdata = things[j];

                    int parentkey = serverdata.parentKey;

                    // 根据版本号，将关卡信息添加到指定版本的信息列表中
                    // 避免超神之路显示在常规服务器列表中

                    MySectionXmlData tempSecData = null;
                    if (ver == 3)
                    {
                        // A server whose parent key has no matching section is skipped without
                        // error.
                        tempSecData = sectionCHSJList.Find(item => item.key.Equals(parentkey));
                        if (tempSecData != null)
                        {
                            // Many servers can share one parent, so this check keeps each section
                            // once per version.
                            if (!clist.Exists(item => item.key.Equals(tempSecData.key)))
                            {
                                clist.Add(tempSecData);
                            }
                        }
                    }
                    else
                    {
                        tempSecData = sectionList.Find(item => item.key.Equals(parentkey));
                        if (tempSecData != null)
                        {
                            if (!slist.Exists(item => item.key.Equals(tempSecData.key)))
                            {
                                slist.Add(tempSecData);
                            }
                        }
                    }

                }

                // Version 3 sections keep the order in which their first server appears.
                if (ver == 3)
                {
                    // The indexer replaces any earlier bucket for this version rather than adding
                    // to it.
                    sortedSectionData[ver] = clist;
                }
                else
                {
                    // Comparator gives -1, 0 or 1 by key, so sections come out ascending; parents
                    // 5, 2, 5 give [5] then [2], sorted to [2, 5].
                    slist.Sort(
                        delegate ( MySectionXmlData left, MySectionXmlData right )
                        {
                            int ret = -1;
                            if (left.key > right.key)
                            {
                                ret = 1;
                            }
                            else if (left.key == right.key)
                            {
                                ret = 0;
                            }
                            return ret;
                        }
                    );

                    sortedSectionData[ver] = slist;
                }
            }
        }

        /// <summary>
        /// 为数据排序（先父数据）
        /// </summary>
        public void SortData()
        {
            // Groups servers under each section by parentKey, then files each section that has
            // servers under the version of its first server; the CHSJ lists get the same treatment
            // below.
            for (int i = 0; i < sectionList.Count; i++)
            {
                
                MySectionXmlData sectionData = sectionList[i];
                // Stays null until a first matching server is found, so a section with no servers
                // ends up mapped to null.
                List<MyServerXmlData> findkey = null;
                for (int j = 0; j < serverList.Count; j++)
                {
     
                    MyServerXmlData serverData = serverList[j];
                    // Servers are compared against every section, so a server whose parentKey
                    // matches no section is simply never grouped.
                    if (sectionData.key == serverData.parentKey)
                    {

                        if (findkey == null)
                        {
                            findkey = new List<MyServerXmlData>();
                        }
                        findkey.Add(serverData);
                    }
                    // Written after every server, so after the inner loop the section key holds
                    // its full match list; with an empty serverList no entry is written at all.
                    sortedServerData[sectionData.key] = findkey;
                }

                if (findkey != null)
                {
                    List<MySectionXmlData> tem = null;
                    // Only the first matching server's version is used; servers with versions 2
                    // then 3 under one section file it under 2.
                    if(sortedSectionData.TryGetValue(findkey[0].version, out tem) )
                    {
                        // Appends to an existing bucket, including one already filled by
                        // SortSectionData, instead of replacing it.
                        tem.Add(sectionData);
                    }
                    else
                    {
                        tem = new List<MySectionXmlData>();
                        tem.Add(sectionData);

                        sortedSectionData[findkey[0].version] = tem;
                    }

   
                }

            }


            //超神之路部分字典数据排序
            for (int i = 0; i < sectionCHSJList.Count; i++)
            {

                // Same grouping for the CHSJ lists into sortedCHSJServerData, but sections still
                // land in the shared sortedSectionData buckets.
                MySectionXmlData sectionData = sectionCHSJList[i];
                List<MyServerXmlData> findkey = null;
                for (int j = 0; j < serverCHSJList.Count; j++)
                {

                    MyServerXmlData serverData = serverCHSJList[j];
                    if (sectionData.key == serverData.parentKey)
                    {

                        if (findkey == null)
                        {
                            findkey = new List<MyServerXmlData>();
                        }
                        findkey.Add(serverData);
                    }
                    sortedCHSJServerData[sectionData.key] = findkey;
                }

                if (findkey != null)
                {
                    List<MySectionXmlData> tem = null;
                    if (sortedSectionData.TryGetValue(findkey[0].version, out tem))
                    {
                        tem.Add(sectionData);
                    }
                    else
                    {
                        tem = new List<MySectionXmlData>();
                        tem.Add(sectionData);

                        sortedSectionData[findkey[0].version] = tem;
                    }


                }

            }
        }

        /// <summary>
        /// 载入最近登录服务器列表
        /// </summary>
        public void LoadRecentListState()
        {
            // With no current passport it returns before touching RecentList or either flag.
            if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() == null)
            {
                return;
            }

            string accountname = CppInfoGetter.GetCurrBoxAccount();
            RecentList.Clear();
            IsRecentListLoadComplete = false;

            // Records live per box account and per passport name, at
            // PersistentDataPath/account/passportName/RecentList.xml.
            string thingname = Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName;

            string rootclist = string.Empty;

            if (FileUtils.IsFileExist(PahtUtils.PersistentDataPath() + "/" + accountname + "/" + thingname + "/" + LoginRecordFilename))
            {
                FileStream fs = new FileStream(PahtUtils.PersistentDataPath() + "/" + accountname + "/" + thingname + "/" + LoginRecordFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(fs);
                StringBuilder sb = new StringBuilder();
                // Reads one character at a time until Read returns -1 at end of stream, decoding
                // with StreamReader's default encoding.
                int diskContent = sr.Read();
                while (diskContent != -1)
                {
                    sb.Append(Convert.ToChar(diskContent));
                    diskContent = sr.Read();
                }
                sr.Close();
                fs.Close();
                rootclist = sb.ToString();

                rootRecentListXmlTag = XML.parseAsXML(rootclist);

                // A file whose root is not rootTag counts as a first run, and RecentList stays
                // empty since it was cleared above.
                if (string.Equals(rootRecentListXmlTag.name, rootTag, StringComparison.OrdinalIgnoreCase))
                {
                    /// 开始根据显示名称搜索名称，显示IP

                    List<XMLTag> serverlist = new List<XMLTag>();
                    serverlist = rootRecentListXmlTag.allInside(serverTag);
                    if (serverlist.Count > 0)
                    {
                        for (int i = 0; i < serverlist.Count; i++)
                        {
                            RecentLoginServerXmlData data = new RecentLoginServerXmlData();
                            XMLTag listXmlTag = serverlist[i];

                            XMLTag nameXmlTag = listXmlTag.inside(serverNameTag);
                            if (nameXmlTag != null)
                            {
                                data.name = nameXmlTag.content;
                            }

                            XMLTag playerLookFaceTag = listXmlTag.inside(recentlistServerPlayerLookFace);
                            if (playerLookFaceTag != null)
                            {
                                // Convert.ToUInt32 throws on non-numeric or negative text.
                                data.dwLookFace = Convert.ToUInt32(playerLookFaceTag.content);
                            }

                            XMLTag showNameXmlTag = listXmlTag.inside(serverShowNameTag);
                            if (showNameXmlTag != null)
                            {
                                data.showname = showNameXmlTag.content;
                            }

                            XMLTag playerNameXmlTag = listXmlTag.inside(recentlistServerPlayerNameTag);
                            if (playerNameXmlTag != null)
                            {
                                data.playername = playerNameXmlTag.content;
                            }

                            XMLTag versionTag = listXmlTag.inside(serverversionTag);
                            if (versionTag != null)
                            {
                                // int.Parse throws on null content as well as on non-numeric text,
                                // unlike Convert.ToInt32, which returns 0 for null.
                                data.versionID = int.Parse(versionTag.content);
                            }

                            XMLTag sectionTag = listXmlTag.inside(serverSectionTag);
                            if (sectionTag != null)
                            {
                                data.sectionID = int.Parse(sectionTag.content);
                            }

                            XMLTag timestampXmlTag = listXmlTag.inside(recentlistServerTimestampTag);
                            if (timestampXmlTag != null)
                            {
                                // Timestamps are compared as plain integers, so any unit works as
                                // long as all records use the same one.
                                data.timestamp = Convert.ToInt64(timestampXmlTag.content);
                            }

                            /// 向最近列表中添加服务器信息
                            RecentList.Add(data);
                        }
                    }

                    // Only a parsed file is sorted newest-first; records added later by
                    // AddLoginRecord go to the end without re-sorting.
                    this.SortByTimestamp();
                    IsAppFirstRun = false;
                }
                /// IP读取完成
                else
                {
                    IsAppFirstRun = true;
                }
                // rootserverlist文件格式错误或为空，首次运行
            }
            else
            {
                IsAppFirstRun = true;
            }
            // Set on every path past the passport check, including a missing or malformed file;
            // Reset is the only other writer.
            IsRecentListLoadComplete = true;
        }

        /// <summary>
        /// 最近列表排序，按照时间（最近登录服务器列表）
        /// </summary>
        private void SortByTimestamp()
        {
            // Zero or one record needs no reordering.
            if (RecentList.Count <= 1)
            {
                return;
            }

            RecentList.Sort(
                delegate ( RecentLoginServerXmlData left, RecentLoginServerXmlData right )
                {
                    // Returns -1 when left is newer, which orders the list newest-first:
                    // timestamps 100, 300, 200 become 300, 200, 100.
                    int ret = 1;
                    if (left.timestamp > right.timestamp)
                    {
                        ret = -1;
                    }
                    else if (left.timestamp == right.timestamp)
                    {
                        ret = 0;
                    }
                    return ret;
                }
            );
        }

        /// <summary>
        /// 保存最近登录服务器列表
        /// </summary>
        public void SaveRecentListState()
        {
            // Without a current passport nothing is written and IsAppFirstRun keeps its value.
            if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() == null)
            {
                return;
            }

            // Uses the passport name as the folder part, just as LoadRecentListState does, so save
            // and load use the same file.
            string playername = Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName;

            string accountname = CppInfoGetter.GetCurrBoxAccount();
            FileUtils.CheckTargetDirectory(PahtUtils.PersistentDataPath() + "/" + accountname + "/" + playername);

            // The tree is rebuilt from RecentList on each save, so the file mirrors the whole
            // in-memory list in its current order.
            rootRecentListXmlTag = new XMLTag(rootTag);
            for (int i = 0; i < RecentList.Count; i++)
            {
                XMLTag serverXmlTag = new XMLTag(serverTag);
                rootRecentListXmlTag.insert(serverXmlTag);

                XMLTag nameXmlTag = new XMLTag(serverNameTag, RecentList[i].name);
                serverXmlTag.insert(nameXmlTag);

                // Numbers are written with ToString and read back with Convert or int.Parse in
                // LoadRecentListState.
                XMLTag playerLookFaceTag = new XMLTag(recentlistServerPlayerLookFace, RecentList[i].dwLookFace.ToString());
                serverXmlTag.insert(playerLookFaceTag);

                XMLTag showNameXmlTag = new XMLTag(serverShowNameTag, RecentList[i].showname);
                serverXmlTag.insert(showNameXmlTag);

                XMLTag playerNameXmlTag = new XMLTag(recentlistServerPlayerNameTag, RecentList[i].playername);
                serverXmlTag.insert(playerNameXmlTag);

                XMLTag versionTag = new XMLTag(serverversionTag, RecentList[i].versionID.ToString());
                serverXmlTag.insert(versionTag);

                XMLTag sectionTag = new XMLTag(serverSectionTag, RecentList[i].sectionID.ToString());
                serverXmlTag.insert(sectionTag);

                XMLTag timestampXmlTag = new XMLTag(recentlistServerTimestampTag, RecentList[i].timestamp.ToString());
                serverXmlTag.insert(timestampXmlTag);
            }

            // Writes the whole file in one call, replacing the previous content for this account
            // and passport.
            FileUtils.WriteStringToFile(PahtUtils.PersistentDataPath() + "/" + accountname + "/" + playername + "/" + LoginRecordFilename, rootRecentListXmlTag.ToString());
            LogModule.LogDebug(string.Format("Login Recent List {0} file written.", playername));

            // Any successful save means the next CheckFirstRunByCurrentPassportName call returns
            // false.
            IsAppFirstRun = false;
        }

        /// <summary>
        /// 添加最近登录服务器记录
        /// </summary>
        /// <param name="servername"></param>
        /// <param name="servershowname"></param>
        /// <param name="playername"></param>
        public void AddLoginRecord(string servername, uint dwLookfacePara, string servershowname, string playername, int ver, int section, string timestamp)
        {

            // A record matches only when server name, show name and player name are all equal,
            // case-sensitively.
            RecentLoginServerXmlData serverdata = RecentList.Find(item => item.name.Equals(servername) && item.showname.Equals(servershowname) && item.playername.Equals(playername));
            if (serverdata != null)
            {
                // On a match only the look face and timestamp change; versionID and sectionID keep
                // their stored values.
                serverdata.dwLookFace = dwLookfacePara;
                // Convert.ToInt64 throws FormatException on non-numeric text, and then no save
                // happens.
                serverdata.timestamp = Convert.ToInt64(timestamp);
            }
            else
            {
                // A new record goes to the end of the list, not into timestamp order.
                RecentList.Add(
                    new RecentLoginServerXmlData
                    {
                        name = servername,
                        dwLookFace = dwLookfacePara,
                        showname = servershowname,
                        playername = playername,
                        versionID = ver,
                        sectionID = section,
                        timestamp = Convert.ToInt64(timestamp)
                    }
                );
            }
            // Every call rewrites the whole recent-list file.
            this.SaveRecentListState();
        }

        /// <summary>
        /// 检查登录第一次运行（根据playerName）
        /// </summary>
        public bool CheckFirstRunByCurrentPassportName()
        {
            // Reflects the last load or save; it starts true before either has run.
            return this.IsAppFirstRun;
        }

        /// <summary>
        /// Clears only the load-complete flag; RecentList, IsAppFirstRun and all parsed data stay
        /// as they are.
        /// </summary>
        public void Reset()
        {
            IsRecentListLoadComplete = false;
        }
    }
}
