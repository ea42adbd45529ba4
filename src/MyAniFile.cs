/*
 * Parses INI-style text from a stream into a Hashtable that maps each section name to an ArrayList
 * of IniValue name/value pairs. LoadIniFile clears the table and reads the text line by line. A
 * bracketed line switches the current section, and a key=value line is appended to the current
 * section's list. Lines before any section go under the empty-string key, and bLoad becomes true
 * once loading ends.
 */
using System;
using System.IO;
using System.Collections;

class MyAniFile
{
    //以键值对（key,value）的形式存储
    Hashtable m_hashTable;
    /// <summary>
    /// Set true after every LoadIniFile call, even one given a null stream.
    /// </summary>
    bool m_bLoad;

    /// <summary>
    /// name is the text before the first '=' and value the text after it, neither of them trimmed.
    /// </summary>
    public struct IniValue
    {
        //对应后面类的内容
        public string name;
        public string value; //value
    };

    //因为我发现很多的ini文件里面的value保存的是动画帧图片名，这类都是从0开始自动增长，
    //因此我返回一ArrayList类（数组）让我们使用者根据索引直接访问也方便
    //如果你想让这个ArrayList按照你的动画帧的顺序排序需要结合代码自己写一个按通配符排序的算法
    //典型的ini文件类容如下  
    //Standby 
    //Dir0 = 000.bmp //有时存储的值可能为Dir0 = 0 
    //Dir1 = 000.bmp //因此这时得到是的value就是 0
    //第二个参数也是为了一些特殊的ini文件设置的，因为在有时候他的section的名称为‘’，这样key就对应值为‘’
    //但是想把key=那个名称的value读出来，所以提供一个参数让我来设置这个值，使调用函数的都统一起来
    public bool bLoad
    {
        get { return m_bLoad; }
    } 

    public Hashtable hashTable
    {
        get { return m_hashTable; }
    }

    public MyAniFile()
    {  
        m_hashTable = new Hashtable();
        m_bLoad = false;
    }
    //不再传递文件名过来，因为那样会造成打开文件一多 报file busy的错误，是因为这样子的话打开的打开的时候不关的话，下次再打开这个文件
    //就会失败，所以那样的话很有可能会造成这样的问题
    public void LoadIniFile(MemoryStream fStream)
    { 
        m_hashTable.Clear(); //每次载入一个我们清空一下上一个的遗留内容 
        if (null != fStream)
        {
            // Disposing the reader also closes fStream, so the caller cannot reuse that stream
            // afterwards.
            using (StreamReader sr = new StreamReader(fStream))
            {
                int index = 0;
                bool bfindSection = false; //确保以[开始的子节点加入                
                string strsectionname = ""; //保存的是PartName
                string tempText;
                ArrayList listvalue = new ArrayList();

                while ((tempText = sr.ReadLine()) != null)
                {
                    index = tempText.IndexOf('[');
                    // Any line holding '[' with a later ']' is treated as a section header, even
                    // if it also contains '='; "[Standby]" gives the section "Standby".
                    if (-1 != index && -1 != tempText.IndexOf(']', index))
                    {
                        bfindSection = true;

                        int nameLastPos = tempText.IndexOf(']', index);
                        //到这里的时候strsectionname就是我们的层级节点，或PartName如‘A’
                        strsectionname = tempText.Substring(index + 1, nameLastPos - index - 1);
                        //添加到hashtable容器

                        if (null == m_hashTable[strsectionname])
                        {
                            ArrayList list = new ArrayList();
                            //之所以这样添加是因为key=非键值 意义也为了后面从hashtable访问方便
                            m_hashTable.Add(strsectionname, list); //给容器添加这个节点，
                        }
                        else
                        {
                            // A repeated section keeps its first list, and keys read after the
                            // repeat are appended to that list.
                            string tempText2 = string.Format("{0}重复了", strsectionname);
                            Console.WriteLine(tempText2);
                        }
                    }
                    else
                    {
                        //设置一些节点属于一个总节点，有些动画Ini文件，有些内容是不属于任何一个节点的，但是又想把它读出来
                        //就添加一个空节点，

                        index = tempText.IndexOf('=');
                        // Lines with no '=' that are not headers, blank lines included, are
                        // skipped.
                        if (-1 != index)
                        {
                            IniValue ns;
                            //name与value
                            ns.name = tempText.Substring(0, index);
                            // Example: "Dir0 = 000.bmp" gives name "Dir0 " and value " 000.bmp",
                            // with the spaces kept.
                            ns.value = tempText.Substring(index + 1);
                            //注意每次添加key与value是hashtable[strsectionname],它相当于key=你添加的key，而不是你想看到的key
                            listvalue = (ArrayList)m_hashTable[strsectionname] ?? listvalue;
                            listvalue.Add(ns);
                            m_hashTable[strsectionname] = listvalue; //更新这个容器 
                            //这样一来key=相同值为[]的hashtable[]中的ArrayList会有value来更新
                        }
                    }
                }

                if (false == bfindSection && listvalue.Count > 0)//空节点情况
                    m_hashTable[""] = listvalue;
            }
        }
        m_bLoad = true;
    }
}
