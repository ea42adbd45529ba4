/*
 * Builds and writes a small in-memory tag tree and parses text back into it. XMLTag holds a name,
 * text content, attributes and child tags in insertion order, and ToString writes the tree back
 * depth-first. While writing, reserved characters and characters XML cannot carry become
 * references. XML.parseAsXML drives a private recursive-descent Parser that walks the text with
 * one position index passed by ref through every step. It reads a single root tag with its
 * descendants and decodes the references that Escape writes, so written content reads back the
 * same. Any failure while parsing is turned into an empty, unnamed tag instead of an exception.
 */
using System.Collections.Generic;
using System.Text;

// 简单的XML标签树: 读写本地的xml文件(通行证, 登录记录, 安全体检, 服务器列表, pm命令)
namespace XMLParse
{
    /// <summary>
    /// A plain name and value pair; the value may be null, which Escape writes as an empty
    /// attribute value.
    /// </summary>
    public class XMLAttribute
    {
        public string name;
        public string value;

        public XMLAttribute(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class XMLTag
    {
        public string name;
        public string content;

        /// <summary>
        /// Both lists keep insertion order and allow duplicate names; the lookups below return the
        /// first match, so a later duplicate is only reachable through allInside.
        /// </summary>
        private readonly List<XMLAttribute> m_Attributes = new List<XMLAttribute>();
        private readonly List<XMLTag> m_Children = new List<XMLTag>();

        public XMLTag(string name)
            : this(name, string.Empty, null)
        {
        }

        public XMLTag(string name, string content)
            : this(name, content, null)
        {
        }

        public XMLTag(string name, string content, List<XMLAttribute> attributes)
        {
            this.name = name;
            this.content = content;
            // A null list means no attributes; otherwise its items are copied into this tag's own
            // list, so later changes to the caller's list do not reach the tag.
            if (attributes != null)
            {
                m_Attributes.AddRange(attributes);
            }
        }

        public void insert(XMLTag tag)
        {
            m_Children.Add(tag);
        }

        public void addAttribute(XMLAttribute attribute)
        {
            m_Attributes.Add(attribute);
        }

        // 第一个同名子标签, 没有时为null
        public XMLTag inside(string tagName)
        {
            // Linear scan over direct children only; grandchildren are never searched.
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Children[i].name == tagName)
                {
                    return m_Children[i];
                }
            }
            return null;
        }

        // 所有同名子标签
        public List<XMLTag> allInside(string tagName)
        {
            // Always returns a new list, empty when nothing matches, unlike inside, which returns
            // null.
            List<XMLTag> list = new List<XMLTag>();
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Children[i].name == tagName)
                {
                    list.Add(m_Children[i]);
                }
            }
            return list;
        }

        public string attributeValue(string attributeName)
        {
            // Returns null both when the attribute is missing and when it is present with a null
            // value.
            for (int i = 0; i < m_Attributes.Count; i++)
            {
                if (m_Attributes[i].name == attributeName)
                {
                    return m_Attributes[i].value;
                }
            }
            return null;
        }

        /// <summary>
        /// No XML declaration is written, and a tag without content or children is written as a
        /// start and end pair rather than self-closing; the parser accepts both forms.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Content is always written before the children, so text that sat between child tags when
        /// parsed comes back grouped in front of them.
        /// </summary>
        private void Write(StringBuilder sb)
        {
            // Tag and attribute names are written without escaping, so they must not contain the
            // characters ReadName stops at, or the output will not parse back to the same tree.
            sb.Append('<').Append(name);
            for (int i = 0; i < m_Attributes.Count; i++)
            {
                sb.Append(' ').Append(m_Attributes[i].name).Append("=\"");
                Escape(sb, m_Attributes[i].value);
                sb.Append('"');
            }
            sb.Append('>');
            Escape(sb, content);
            for (int i = 0; i < m_Children.Count; i++)
            {
                m_Children[i].Write(sb);
            }
            sb.Append("</").Append(name).Append('>');
        }

        // 内容可以是任意字符(通行证数据是打包成UTF-16的二进制), xml放不下的字符写成字符引用
        private static void Escape(StringBuilder sb, string text)
        {
            if (text == null)
            {
                return;
            }
            foreach (char c in text)
            {
                // The apostrophe needs no reference because attribute values are always written in
                // double quotes.
                switch (c)
                {
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '&': sb.Append("&amp;"); break;
                    case '"': sb.Append("&quot;"); break;
                    default:
                        // Control characters below 0x20 (tab and newline included), each surrogate
                        // half on its own, and 0xFFFE and 0xFFFF become hex references. A newline
                        // becomes &#xA;, and a surrogate pair becomes two references that
                        // AppendCode turns back into two chars.
                        if (c < 0x20 || (c >= 0xD800 && c <= 0xDFFF) || c >= 0xFFFE)
                        {
                            sb.Append("&#x").Append(((int)c).ToString("X")).Append(';');
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
        }
    }

    public static class XML
    {
        // 解析失败时返回一个无名的空标签, 调用者比较根标签名时自然跳过
        public static XMLTag parseAsXML(string text)
        {
            // pos starts at zero and every Parser step advances it. Text after the root's end tag
            // is never looked at.
            try
            {
                int pos = 0;
                return new Parser(text).ReadRoot(ref pos);
            }
            catch (System.Exception e)
            {
                // Reached for the Parser's own FormatException and for any other exception from
                // malformed, truncated or null input. The caller never sees the exception.
                LogModule.Warn("XML.parseAsXML failed: {0}", e.Message);
                // The empty tag has no children or attributes, so inside returns null and
                // attributeValue returns null on it.
                return new XMLTag(string.Empty);
            }
        }

        // 标签名不按xml的规则检查: 通行证文件用"0","1"这样的序号作标签名
        private class Parser
        {
            /// <summary>
            /// The whole input; the Parser keeps no position of its own, which is why every method
            /// takes pos by ref.
            /// </summary>
            private readonly string m_Text;

            public Parser(string text)
            {
                m_Text = text;
            }

            public XMLTag ReadRoot(ref int pos)
            {
                // Only the prolog before the root is skipped; the root must then start with '<'.
                SkipMarkup(ref pos);
                return ReadTag(ref pos);
            }

            // 跳过空白, <?xml ...?>, <!-- --> 和 <!DOCTYPE ...>
            private void SkipMarkup(ref int pos)
            {
                while (true)
                {
                    while (pos < m_Text.Length && char.IsWhiteSpace(m_Text[pos]))
                    {
                        pos++;
                    }
                    if (At(pos, "<?"))
                    {
                        // IndexOf throws when the terminator is missing, so an unterminated
                        // declaration or comment aborts the parse instead of skipping to the end.
                        pos = IndexOf(pos, "?>") + 2;
                    }
                    else if (At(pos, "<!--"))
                    {
                        pos = IndexOf(pos, "-->") + 3;
                    }
                    else if (At(pos, "<!") && !At(pos, "<![CDATA["))
                    {
                        pos = IndexOf(pos, ">") + 1;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            private XMLTag ReadTag(ref int pos)
            {
                // The start tag ends in either '/>', which returns at once with empty content and
                // no children, or '>', which goes on to read content.
                Expect(ref pos, '<');
                XMLTag tag = new XMLTag(ReadName(ref pos));
                while (true)
                {
                    SkipSpace(ref pos);
                    if (At(pos, "/>"))
                    {
                        pos += 2;
                        return tag;
                    }
                    if (At(pos, ">"))
                    {
                        pos++;
                        break;
                    }
                    string attrName = ReadName(ref pos);
                    SkipSpace(ref pos);
                    Expect(ref pos, '=');
                    SkipSpace(ref pos);
                    // Either quote is accepted, and the value runs to the next copy of the same
                    // quote, so the other quote character may appear inside it unescaped.
                    char quote = m_Text[pos];
                    if (quote != '"' && quote != '\'')
                    {
                        throw new System.FormatException("attribute value without quotes at " + pos);
                    }
                    int end = IndexOf(pos + 1, quote.ToString());
                    // The raw value is decoded, so a='x&amp;y' stores x&y.
                    tag.addAttribute(new XMLAttribute(attrName, Decode(m_Text.Substring(pos + 1, end - pos - 1))));
                    pos = end + 1;
                }

                StringBuilder text = new StringBuilder();
                bool hasChild = false;
                while (true)
                {
                    // Each pass takes the text up to the next '<' and then one piece of markup: an
                    // end tag, a CDATA section, a comment or a child tag. The end tag's name is
                    // not compared with the start tag, so any '</...>' closes the current element.
                    int lt = IndexOf(pos, "<");
                    text.Append(Decode(m_Text.Substring(pos, lt - pos)));
                    pos = lt;
                    if (At(pos, "</"))
                    {
                        pos = IndexOf(pos, ">") + 1;
                        break;
                    }
                    if (At(pos, "<![CDATA["))
                    {
                        int end = IndexOf(pos, "]]>");
                        // CDATA text is appended as is, without Decode; 9 is the length of
                        // "<![CDATA[".
                        text.Append(m_Text, pos + 9, end - pos - 9);
                        pos = end + 3;
                    }
                    else if (At(pos, "<!--"))
                    {
                        // Comments inside an element are dropped and add nothing to content.
                        pos = IndexOf(pos, "-->") + 3;
                    }
                    else
                    {
                        tag.insert(ReadTag(ref pos));
                        hasChild = true;
                    }
                }
                // 子标签之间的缩进不算内容
                string content = text.ToString();
                // Example: <a> newline, two spaces, <b/>, newline, </a> gives a.content empty
                // because a has a child. <a>  </a> keeps its two spaces because there is no child.
                tag.content = (hasChild && content.Trim().Length == 0) ? string.Empty : content;
                return tag;
            }

            private string ReadName(ref int pos)
            {
                int start = pos;
                // Any run of characters other than whitespace and the listed delimiters is a name,
                // so names made only of digits pass.
                while (pos < m_Text.Length && !char.IsWhiteSpace(m_Text[pos]) && "<>/=\"'".IndexOf(m_Text[pos]) < 0)
                {
                    pos++;
                }
                // An empty name, as in "<>" or "< a>", ends the parse.
                if (pos == start)
                {
                    throw new System.FormatException("name expected at " + pos);
                }
                return m_Text.Substring(start, pos - start);
            }

            private void SkipSpace(ref int pos)
            {
                while (pos < m_Text.Length && char.IsWhiteSpace(m_Text[pos]))
                {
                    pos++;
                }
            }

            private void Expect(ref int pos, char c)
            {
                if (pos >= m_Text.Length || m_Text[pos] != c)
                {
                    throw new System.FormatException("'" + c + "' expected at " + pos);
                }
                pos++;
            }

            private bool At(int pos, string s)
            {
                return string.CompareOrdinal(m_Text, pos, s, 0, s.Length) == 0;
            }

            private int IndexOf(int pos, string s)
            {
                // Ordinal search, so culture settings cannot change matching; callers rely on the
                // throw and never see -1.
                int index = m_Text.IndexOf(s, pos, System.StringComparison.Ordinal);
                if (index < 0)
                {
                    throw new System.FormatException("'" + s + "' not found after " + pos);
                }
                return index;
            }

            // 实体和字符引用
            private static string Decode(string s)
            {
                // Fast path: text with no '&' is returned unchanged, without a copy.
                if (s.IndexOf('&') < 0)
                {
                    return s;
                }
                StringBuilder sb = new StringBuilder(s.Length);
                int i = 0;
                while (i < s.Length)
                {
                    // A character other than '&', or an '&' with no later ';', is copied
                    // literally.
                    int semi = s[i] == '&' ? s.IndexOf(';', i) : -1;
                    if (semi < 0)
                    {
                        sb.Append(s[i]);
                        i++;
                        continue;
                    }
                    // Example "&#60;" gives entity "#60", decimal 60, which appends '<'.
                    string entity = s.Substring(i + 1, semi - i - 1);
                    switch (entity)
                    {
                        case "lt": sb.Append('<'); break;
                        case "gt": sb.Append('>'); break;
                        case "amp": sb.Append('&'); break;
                        case "quot": sb.Append('"'); break;
                        case "apos": sb.Append('\''); break;
                        default:
                            if (entity.StartsWith("#x") || entity.StartsWith("#X"))
                            {
                                // Invalid digits make Convert.ToInt32 throw, which aborts the
                                // whole parse through parseAsXML.
                                AppendCode(sb, System.Convert.ToInt32(entity.Substring(2), 16));
                            }
                            else if (entity.StartsWith("#"))
                            {
                                AppendCode(sb, System.Convert.ToInt32(entity.Substring(1), 10));
                            }
                            else
                            {
                                // Unknown names such as &nbsp; are kept with both the '&' and the
                                // ';'.
                                sb.Append(s, i, semi - i + 1);
                            }
                            break;
                    }
                    // The search for ';' is not bounded, so in "a & b; c" the text " b" is taken
                    // as a name and copied back unchanged.
                    i = semi + 1;
                }
                return sb.ToString();
            }

            // 单独的代理项也原样还原(通行证数据)
            private static void AppendCode(StringBuilder sb, int code)
            {
                // Codes above 0xFFFF become a surrogate pair; ConvertFromUtf32 throws for values
                // above 0x10FFFF, which again aborts the parse.
                if (code > 0xFFFF)
                {
                    sb.Append(char.ConvertFromUtf32(code));
                }
                else
                {
                    sb.Append((char)code);
                }
            }
        }
    }
}
