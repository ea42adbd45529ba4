/*
 * Holds one chat message (sender, receiver, channel, raw text) and turns it into display text with
 * marked spans. ParseText builds ChatInfo from ContentText. It prefixes a speaker header and
 * replaces item tokens and rank tokens with readable text. Each name, item or title it places is
 * recorded as a span whose offsets point into the new string. TransToTextRich then walks those
 * spans and inserts anchor and color tags into a copy of the text. It tracks how far earlier
 * inserts have shifted later offsets. ParseText must run first, because the spans only make sense
 * against the string it produced.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class ChatHistoryItem
{
    /// <summary>
    /// Base record for a marked span; startIndexPos is an offset into the text ParseText returned,
    /// not into the raw ContentText.
    /// </summary>
    public class SpecialTextIndexInfo : System.Object
    {
        public int startIndexPos;
    };

    /// <summary>
    /// A span that TransToTextRich wraps in an anchor. endIndexPos is exclusive. For player links
    /// longData is the guid and stringData the real name. For item links longData is the second
    /// number of the token. isPreFlagLink is set only on the sender and receiver names in the
    /// header.
    /// </summary>
    public class LinkIndexInfo : SpecialTextIndexInfo
    {
        public int endIndexPos;
        public GameGlobalDefine.LinkType lineType;
        public string stringData = string.Empty;
        public long longData;
        public bool isPreFlagLink;
    };

    /// <summary>
    /// Built from a pigeon token; itemtype, unItemId and strItemName come from regex groups 1, 3
    /// and 4, and strOwner is the message's sender.
    /// </summary>
    public class LinkIndexInfo_Item : LinkIndexInfo
    {
        public short itemtype;                         //道具类型
        public string strOwner;                        //发送者名称
        public uint unItemId;                          //道具id
        public string strItemName;                     //道具名称
    }

    public class EmotionIndexInfo : SpecialTextIndexInfo
    {
        public string emotionName;
    }

    /// <summary>
    /// Span of a resolved rank title; TransToTextRich does not wrap it, since it only acts on
    /// LinkIndexInfo spans.
    /// </summary>
    public class SynrankTitleInfo : SpecialTextIndexInfo
    {
        public int endIndexPos;
        public string synrankTitleName;
    };

    /// <summary>
    /// Pairs a regex match with its kind. An empty instance also serves as the comparer, so matches
    /// from the separate regexes can be sorted into one left-to-right sequence.
    /// </summary>
    public class MatchCompare : IComparer<MatchCompare>
    {
        public MacthType type;
        public Match match;

        public int Compare(MatchCompare a, MatchCompare b)
        {
            // Orders by match position only; two matches at the same index compare equal, and
            // List.Sort is not stable, so their relative order is not fixed.
            return a.match.Index.CompareTo(b.match.Index);
        }

        public enum MacthType
        {
            link = 0,
            pigeon,
            emotion,
            synrank,					// /rank10
        };
    }

    /// <summary>
    /// Selects the header layout in ParseText and the player link color in the styled
    /// TransToTextRich overload.
    /// </summary>
    public enum DisplayContentStyleType
    {
        worldChannelItemContent = 0,
        normalChannelItemContent,
        privatePlayerItemContent,
        MainViewNormalChannelItemContent,
        MainViewWorldChannelItemContent,
    };

    /// <summary>
    /// 玩家账号下角色名称
    /// </summary>
    private string m_AccountPlayerName = string.Empty;
    public string AccountPlayerName
    {
        get { return m_AccountPlayerName; }
        set { m_AccountPlayerName = value; }
    }

    private ChatLogic.ChannelType m_ChannelType;
    public ChatLogic.ChannelType ChannelType
    {
        get { return m_ChannelType; }
        set { m_ChannelType = value; }
    }
    private ulong m_SenderGuid;
    public ulong SenderGuid
    {
        get { return m_SenderGuid; }
        set { m_SenderGuid = value; }
    }

    private string m_SenderName = string.Empty;
    public string SenderName
    {
        get { return m_SenderName; }
        // Null becomes empty and the server name "SYSTEM" is stored as "系统", so the stored name
        // can differ from what the server sent; IsMeSend compares against this stored form.
        set { if (value == null)
            {
                m_SenderName = string.Empty;
            }
            else
            {
                m_SenderName = TranslateSenderName(value);
            }
        }
    }

    private ulong m_ReceiverGuid;
    public ulong ReceiverGuid
    {
        get { return m_ReceiverGuid; }
        set { m_ReceiverGuid = value; }
    }

    private string m_ReceiverName = string.Empty;
    public string ReceiverName
    {
        get { return m_ReceiverName; }
        // Null becomes empty and "ALLUSERS" is stored as "所有人".
        set { if(value == null)
                m_ReceiverName = string.Empty;
            else
                m_ReceiverName = TranslateRecvName(value); 
        }
    }

    public string contentSource;

    /// <summary>
    /// Display text produced by ParseText; the offsets in SpecialTextIndexInfos refer to this
    /// string.
    /// </summary>
    private string m_ChatInfo;
    public string ChatInfo
    {
        get { return m_ChatInfo; }
        set { m_ChatInfo = value; }
    }

    /// <summary>
    /// Raw message text as received; input to ParseText, which leaves it unchanged.
    /// </summary>
    private string m_ContentText;
    public string ContentText
    {
        get { return m_ContentText; }
        set { m_ContentText = value; }
    }
    
    private uint m_TimeTick;
    public uint TimeTick
    {
        get { return m_TimeTick; }
        set { m_TimeTick = value; }
    }

    /// <summary>
    /// ParseText records spans in ascending start order: header names first, then tokens in text
    /// order. TransToTextRich depends on this order, because its shift counter only accounts for
    /// inserts made before the current span.
    /// </summary>
    private List<SpecialTextIndexInfo> m_SpecialTextIndexInfos = new List<SpecialTextIndexInfo>();
    private int m_Cost;
    public int Cost
    {
        get { return m_Cost; }
        set { m_Cost = value; }
    }

    private bool m_IsUnPost;
    public bool IsUnPost
    {
        get { return m_IsUnPost; }
        set { m_IsUnPost = value; }
    }

    /// <summary>
    /// 是否为自己发的
    /// </summary>
    public bool IsMeSend
    {
        get
        {
            // Plain string equality with the current hero's name; ChatHistory relies on this to
            // decide whether the partner is the receiver or the sender.
            if (Singleton<GameManager>.Instance.heroDataPool.HeroName == m_SenderName)
            {
                return true;
            }
            return false;
        }
    }

    private bool m_IsOffLineMsg = false;
    /// <summary>
    /// 离线过来的留言
    /// </summary>
    public bool IsOffLineMsg
    {
        get { return m_IsOffLineMsg; }
        set { m_IsOffLineMsg = value; }
    }

    public List<SpecialTextIndexInfo> SpecialTextIndexInfos
    {
        get { return m_SpecialTextIndexInfos; }
        set { m_SpecialTextIndexInfos = value; }
    }

    private uint m_LookFace;

    public uint LookFace
    {
        get
        {
            return m_LookFace;
        }
        set
        {
            m_LookFace = value;
        }
    }

    /// <summary>
    /// Only the span list is emptied; ChatInfo and ContentText keep their values.
    /// </summary>
    public void Clear()
    {
        m_SpecialTextIndexInfos.Clear();
    }

    /// <summary>
    /// Example: ChatInfo "Bob说:hi" with a PlayerInfo span 0..3 and linkStartIndex 5. The begin tag
    /// "&lt;a href=5&gt;&lt;color=#3399FF&gt;" (25 chars) goes in at 0, so addIndex becomes 25. The
    /// end tag "&lt;/color&gt;&lt;/a&gt;" then goes in at 25+3=28, just after "Bob". Result: "&lt;a
    /// href=5&gt;&lt;color=#3399FF&gt;Bob&lt;/color&gt;&lt;/a&gt;说:hi".
    /// </summary>
    public void TransToTextRich(NdTextRich ctrlText, int linkStartIndex, int fontSize, int nEmotionSize)
    {
 
        nEmotionSize = 32;
        string content = ChatInfo;
        int addIndex = 0;
        string strHoldplace = ChatHistoryItem.GetPlaceholdString(fontSize, nEmotionSize);
  
        for (int i = 0; i < m_SpecialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo textIndex = m_SpecialTextIndexInfos[i];
            if (textIndex is LinkIndexInfo)
            {
                //添加链接
                LinkIndexInfo linkIndex = ObjectEx.CastTo<LinkIndexInfo>(textIndex);
                // The k-th link span in the list (counting from 0) gets href linkStartIndex+k;
                // non-link spans do not consume a number.
                string begin = "<a href=" + linkStartIndex + ">";
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    begin += "<color=#3399FF>";
                }
                // addIndex is the total length already inserted, which converts the span's
                // original offset into an offset in the growing string.
                content = content.Insert(addIndex + linkIndex.startIndexPos, begin);
                addIndex += begin.Length;

                string end = string.Empty;
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    end += "</color>";
                }
                end += "</a>";
                // addIndex now also counts the begin tag, so this lands right after the span's
                // last character.
                content = content.Insert(addIndex + linkIndex.endIndexPos, end);
                addIndex += end.Length;

                linkStartIndex++;
            }
        }
        ctrlText.text = content;
    }

    private static void InsertEmotionPlacehold(NdTextRich ctrlText, EmotionIndexInfo emotionIndexInfo, string strHoldplace, int nEmotionSize, ref int addIndex, ref string resultText)
    {
        // Inserts the placeholder at the span's shifted position and registers an emotion entry in
        // the control at that same index. It then advances addIndex by the placeholder length so
        // later spans stay aligned.
        string emotionPlacehold = strHoldplace;
        
        //往原始文本插入先留上占位符
        resultText = resultText.Insert(addIndex + emotionIndexInfo.startIndexPos, emotionPlacehold);
        NdTextRich.TextEmotionIndexInfo2 textEmotionIndex2 = new NdTextRich.TextEmotionIndexInfo2();
        textEmotionIndex2.placeholdIndex = addIndex + emotionIndexInfo.startIndexPos;
        textEmotionIndex2.emotionName = emotionIndexInfo.emotionName;
        textEmotionIndex2.emotionSize = nEmotionSize;
        ctrlText.EmotionInfos2.Add(textEmotionIndex2);
        ctrlText.AddEmotionImg();
        addIndex = addIndex + emotionPlacehold.Length;
    }

    //获取“空格”文本占位
    private static string GetPlaceholdString(int fontSize, int nEmotionSize)
    {
        // Without a TextStandard instance, two full-width spaces are used as the placeholder.
        if (MyGUI.Chat.TextStandard.Instance == null)
        {
            return "　　";
        }
        else
        {
            return MyGUI.Chat.TextStandard.Instance.GetSbcCase();
        }

    }

    /// <summary>
    /// Same tagging as the instance method, but on caller-supplied text and spans. The spans must
    /// be in ascending start order and must refer to this exact text.
    /// </summary>
    public static void TransToTextRich(NdTextRich ctrlText, string text, int linkStartIndex, int fontSize, int nEmotionSize, List<SpecialTextIndexInfo> specialTextIndexInfos)
    {
        nEmotionSize = 32;
        string content = text;
        int addIndex = 0;
        string strHoldplace = ChatHistoryItem.GetPlaceholdString(fontSize, nEmotionSize);

        for (int i = 0; i < specialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo textIndex = specialTextIndexInfos[i];
            if (textIndex is LinkIndexInfo)
            {
                //添加链接
                LinkIndexInfo linkIndex = ObjectEx.CastTo<LinkIndexInfo>(textIndex);
                string begin = "<a href=" + linkStartIndex + ">";
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    begin += "<color=#3399FF>";
                }
                content = content.Insert(addIndex + linkIndex.startIndexPos, begin);
                addIndex += begin.Length;

                string end = string.Empty;
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    end += "</color>";
                }
                end += "</a>";
                content = content.Insert(addIndex + linkIndex.endIndexPos, end);
                addIndex += end.Length;

                linkStartIndex++;
            }
        }
        ctrlText.text = content;
    }

    /// <summary>
    /// Differs from the overload above only in player link color: green for the two main-view
    /// styles, blue for the rest.
    /// </summary>
    public static void TransToTextRich(NdTextRich ctrlText, string text, int linkStartIndex, int fontSize, int nEmotionSize, List<SpecialTextIndexInfo> specialTextIndexInfos, DisplayContentStyleType styleType)
    {
        nEmotionSize = 32;
        string content = text;
        int addIndex = 0;
        string strHoldplace = ChatHistoryItem.GetPlaceholdString(fontSize, nEmotionSize);

        for (int i = 0; i < specialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo textIndex = specialTextIndexInfos[i];
            if (textIndex is LinkIndexInfo)
            {
                //添加链接
                LinkIndexInfo linkIndex = ObjectEx.CastTo<LinkIndexInfo>(textIndex);
                string begin = "<a href=" + linkStartIndex + ">";
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    if (styleType == DisplayContentStyleType.MainViewNormalChannelItemContent || styleType == DisplayContentStyleType.MainViewWorldChannelItemContent)
                    {
                        begin += "<color=#4EFF00>";
                    }
                    else
                    {
                        begin += "<color=#3399FF>";
                    }                    
                }
                content = content.Insert(addIndex + linkIndex.startIndexPos, begin);
                addIndex += begin.Length;

                string end = string.Empty;
                if (linkIndex.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    end += "</color>";
                }
                end += "</a>";
                content = content.Insert(addIndex + linkIndex.endIndexPos, end);
                addIndex += end.Length;

                linkStartIndex++;
            }
        }

        ctrlText.text = content;
    }
	
    /// <summary>
    /// On any exception the text built so far is logged, reported and returned, and
    /// specialTextIndex may already hold spans for it. A null ContentText makes Regex.Matches
    /// throw, so only the header comes back.
    /// </summary>
    public static string ParseText(DisplayContentStyleType styleType,
                                  ChatHistoryItem historyItem,
                                  ref List<SpecialTextIndexInfo> specialTextIndex,
                                  string data = "")
    {
        if (historyItem == null) return string.Empty;
        string content = historyItem.ContentText;
        string result = "";
        try
        {

        // System channel messages get no speaker header.
        if (historyItem.ChannelType != ChatLogic.ChannelType.System)
        {
            // These four styles are every style except privatePlayerItemContent, which also gets
            // no header.
            if ((styleType == DisplayContentStyleType.worldChannelItemContent)
                  || styleType == DisplayContentStyleType.normalChannelItemContent
                  || styleType == DisplayContentStyleType.MainViewNormalChannelItemContent
                  || styleType == DisplayContentStyleType.MainViewWorldChannelItemContent)
            {
                // Only the world list style puts the caller's data string before the sender, and
                // the sender span starts after it.
                if (styleType == DisplayContentStyleType.worldChannelItemContent)
                    result += data;
                //添加链接
                LinkIndexInfo linkIndexInfo = new LinkIndexInfo();
                linkIndexInfo.isPreFlagLink = true;
                linkIndexInfo.startIndexPos = result.Length;
                //显示发送者
                string preStr = historyItem.SenderName;
                if (historyItem.IsMeSend)
                {
                    // When the hero sent the message, the span covers "我", but stringData and
                    // longData still carry the real sender name and guid.
                    preStr = "我";
                }
                linkIndexInfo.endIndexPos = result.Length + preStr.Length;
                linkIndexInfo.lineType = GameGlobalDefine.LinkType.PlayerInfo;
                linkIndexInfo.longData = (long)historyItem.SenderGuid;
                linkIndexInfo.stringData = historyItem.SenderName;
                specialTextIndex.Add(linkIndexInfo);
                result += preStr;

                //显示接收者
                if (!string.IsNullOrEmpty(historyItem.ReceiverName)
                    && historyItem.ChannelType != ChatLogic.ChannelType.World)
                {
                    // In a received private message the receiver is the hero, so the "对 receiver"
                    // part is shown only for private messages the hero sent, or for other
                    // channels.
                    if ((historyItem.ChannelType == ChatLogic.ChannelType.Private && historyItem.IsMeSend)
                        || historyItem.ChannelType != ChatLogic.ChannelType.Private)
                    {
                        //添加连接符“对”
                        result += "对";
                        LinkIndexInfo receiverLinkIndexInfo = new LinkIndexInfo();
                        receiverLinkIndexInfo.isPreFlagLink = true;
                        receiverLinkIndexInfo.startIndexPos = result.Length;
                        receiverLinkIndexInfo.endIndexPos = result.Length + historyItem.ReceiverName.Length;
                        receiverLinkIndexInfo.lineType = GameGlobalDefine.LinkType.PlayerInfo;
                        receiverLinkIndexInfo.longData = (long)historyItem.ReceiverGuid;
                        receiverLinkIndexInfo.stringData = historyItem.ReceiverName;
                        specialTextIndex.Add(receiverLinkIndexInfo);
                        result += historyItem.ReceiverName;
                    }
                }

                result += "说:";
                // Only the two list styles break to a new line after the header; the main-view
                // styles keep the message on one line.
                if ((styleType == DisplayContentStyleType.worldChannelItemContent) || styleType == DisplayContentStyleType.normalChannelItemContent)
                    result += Environment.NewLine;
            }
        }

        // Example with main-view style and sender Bob: content "buy [/3/1001=Sword] now". The
        // header "Bob说:" is 6 chars. The link match at 4 appends "buy " (length 10), then
        // "[Sword]" as span 10..17 with longData 1001. index becomes 4+15=19. The tail " now" is
        // appended last.
        List<MatchCompare> linkList = new List<MatchCompare>();
        MatchCollection pigeonMatches1 = s_pigeonRegex.Matches(content);
        for (int i = 0; i < pigeonMatches1.Count; ++i)
        {
            MatchCompare pigeonMatch = new MatchCompare();
            pigeonMatch.match = pigeonMatches1[i];
            pigeonMatch.type = MatchCompare.MacthType.pigeon;
            linkList.Add(pigeonMatch);
        }

        MatchCollection linkMatches = s_linkRegex.Matches(content);
        for (int i = 0; i < linkMatches.Count; ++i)
        {
            MatchCompare linkMatch = new MatchCompare();
            linkMatch.match = linkMatches[i];
            linkMatch.type = MatchCompare.MacthType.link;
            linkList.Add(linkMatch);
        }
        //解析军团头衔格式 (/rank1)
        MatchCollection synrankMatches = s_synrankRegex.Matches(content);
        for (int i = 0; i < synrankMatches.Count; ++i)
        {
            MatchCompare synrankMatch = new MatchCompare();
            synrankMatch.match = synrankMatches[i];
            synrankMatch.type = MatchCompare.MacthType.synrank;
            linkList.Add(synrankMatch);
        }

        // After sorting, tokens from all three patterns are handled left to right in a single
        // pass.
        linkList.Sort(new MatchCompare());

        int index = 0;
        string temp = string.Empty;
        for (int j = 0; j < linkList.Count; ++j)
        {
            MatchCompare matchCompare = linkList[j];
            if (matchCompare == null)
                continue;

            temp = string.Empty;
            Match match = matchCompare.match;
            // A match that starts inside text already consumed is skipped. For example, a "/rank5"
            // inside a link's item name is not turned into a title.
            if (match.Index >= index)
            {
                if (matchCompare.type == MatchCompare.MacthType.link)
                {
                    if (match.Groups.Count > 3)
                    {
                        // Appends the raw text between the previous token and this one, then the
                        // bracketed item name.
                        result += content.Substring(index, match.Index - index);
                        temp = "[" + match.Groups[3].ToString() + "]";

                        LinkIndexInfo item = new LinkIndexInfo()
                        {
                            startIndexPos = result.Length,
                            endIndexPos = result.Length + temp.Length,
                            lineType = GameGlobalDefine.LinkType.Item,
                            longData = Convert.ToInt32(match.Groups[2].Value),
                        };
                        specialTextIndex.Add(item);
                        result += temp;
                        index = match.Index + match.Length;
                    }
                    else
                    {
                        LogModule.Warn("MatchCompare.MacthType.link Except:{0}",content);
                    }
                }
                if (matchCompare.type == MatchCompare.MacthType.pigeon)
                {
                    if (match.Groups.Count > 4)
                    {
                        // Groups follow the regex: 1 itemtype, 2 the number stored in longData, 3
                        // item id, 4 item name.
                        result += content.Substring(index, match.Index - index);
                        temp = "[" + match.Groups[4].ToString() + "]";

                        short tempr = 0;
                        uint tempr2 = 0;
                        LinkIndexInfo_Item item = new LinkIndexInfo_Item()
                        {
                            startIndexPos = result.Length,
                            endIndexPos = result.Length + temp.Length,
                            lineType = GameGlobalDefine.LinkType.Item,
                            longData = Convert.ToInt32(match.Groups[2].Value),
                            itemtype = short.TryParse(match.Groups[1].ToString(), out tempr) ? tempr : (short)0,
                            strOwner = historyItem.SenderName,
                            unItemId = uint.TryParse(match.Groups[3].ToString(), out tempr2) ? tempr2 : 0,
                            strItemName = match.Groups[4].ToString(),
                        };
                        specialTextIndex.Add(item);
                        result += temp;
                        index = match.Index + match.Length;
                    }
                    else
                    {
                        LogModule.Warn("MatchCompare.MacthType.pigeon Except:{0}", content);
                    }
                }
                if (matchCompare.type == MatchCompare.MacthType.emotion)
                {
                    if (match.Groups.Count > 0)
                    {
                        // Unlike links, the emotion text itself is not appended; only a zero-width
                        // span is recorded at the current end of the result.
                        result += content.Substring(index, match.Index - index);
                        //添加原始表情文本
                        EmotionIndexInfo emotionIndexInfo = new EmotionIndexInfo();
                        emotionIndexInfo.startIndexPos = result.Length;
                        emotionIndexInfo.emotionName = match.Groups[0].Value;
                        specialTextIndex.Add(emotionIndexInfo);
                        index = match.Index + match.Length;
                    }
                    else
                    {
                        LogModule.Warn("MatchCompare.MacthType.pigeon emotion:{0}", content);
                    }
                   
                }

                if (matchCompare.type == MatchCompare.MacthType.synrank)
                {
                    if (match.Groups.Count > 2)
                    {
                        result += content.Substring(index, match.Index - index);
                        int synrankValue = 0;
                        int unTypeValue = 0;
                        // The member title type comes from the hero's syndicate data and is 0 when
                        // none is loaded.
                        if (Singleton<GameManager>.Instance.syndicateData != null && Singleton<GameManager>.Instance.syndicateData.synAttrInfo != null)
                        unTypeValue = Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle;
                        // The digits after "/rank" pick the title; "unknown" is shown only when
                        // they don't fit in an int.
                        temp = int.TryParse(match.Groups[2].ToString(), out synrankValue) ? SynMemberTitleResource.GetInstance().GetTitle(unTypeValue, synrankValue) : "unknown";

                        SynrankTitleInfo synrankTitleInfo = new SynrankTitleInfo()
                        {
                            startIndexPos = result.Length,
                            endIndexPos = result.Length + temp.Length,
                        };
                        specialTextIndex.Add(synrankTitleInfo);
                        result += temp;
                        index = match.Index + match.Length;
                    }
                    else
                    {
                        LogModule.Warn("MatchCompare.MacthType.pigeon synrank:{0}", content);
                    }
                }
            }
        }
        // Appends everything after the last consumed token, or the whole content when nothing
        // matched.
        result += content.Substring(index);
        }
        catch (Exception e)
        {
            string str = string.Format("ChatHistoryItem.ParseText Exception:{0}, StackTrace:{1}",e.ToString(),e.StackTrace);
            LogModule.Warn(str);
            Base.RemoteLog.RemoteLog.Report(str);
        }
        return result;
    }

    public void ParseText(string content)
    {       
        // Sets the raw text and replaces both ChatInfo and the span list. The normal list style
        // means the stored ChatInfo includes the header and a line break.
        m_ContentText = content;
        Clear();
        var specialTextIndex = new List<SpecialTextIndexInfo>();
        ChatInfo = ChatHistoryItem.ParseText(DisplayContentStyleType.normalChannelItemContent, this, ref specialTextIndex);
        SpecialTextIndexInfos = specialTextIndex;
    }

    /// <summary>
    /// Matches "$[a b c name]$": three integers, each optionally negative, separated by single
    /// spaces, then a lazily matched name ending at the first "]$".
    /// </summary>
    private static readonly Regex s_pigeonRegex = new Regex(@"\$\[([-]?\d+) ([-]?\d+) ([-]?\d+) ([\w\s\S]+?)\]\$"); //itemtype playerid itemid itemname
    /// <summary>
    /// Matches "[/n/m=name]"; the name is matched lazily up to the first "]".
    /// </summary>
    private static readonly Regex s_linkRegex = new Regex(@"\[/(\d+)/(\d+)=([\w\s\S]+?)\]");
    private static readonly Regex s_emotionRegex = new Regex(@"#\d\d");
    //匹配帮派头衔
    private static readonly Regex s_synrankRegex = new Regex(@"(/rank)(\d+)");

    private string TranslateSenderName(string strSendName)
    {
        // Case-sensitive exact match; any other name is kept as given.
        if(strSendName == "SYSTEM")
        {
            return "系统";
        }
        return strSendName;
    }

    private string TranslateRecvName(string strRecvName)
    {
        if (strRecvName == "ALLUSERS")
        {
            return "所有人";
        }
        return strRecvName;
    }
}
