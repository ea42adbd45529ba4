/*
 * Parses INI-format text from a byte array into a table keyed by section and key. The table can be
 * read, listed, added to and deleted from, and written back out as INI text. Parsing happens once,
 * in the constructor; the path given there is used only as the default target of SaveSettings.
 * Keys that appear before any section header are stored under the section "ROOT".
 */
using System;
using System.Collections;
using System.IO;

public class IniParser
{
    /// <summary>
    /// Serves as the Hashtable key. Struct equality compares both fields, so a lookup matches when
    /// the section and key strings are equal.
    /// </summary>
    private struct SectionPair
    {
        public String Section;
        public String Key;
    }

    private String m_IniFilePath = null;
    /// <summary>
    /// Each value is a string, or null for a key written without '='.
    /// </summary>
    private Hashtable m_keyPairs = new Hashtable();

    // Public Functions/Methods
    public IniParser(String iniPath, byte[] bytes)
    {
        m_IniFilePath = iniPath;
        LoadByIOData(bytes);
    }

    public String GetSetting(String sectionName, String settingName)
    {
        SectionPair sectionPair;
        sectionPair.Section = sectionName;
        sectionPair.Key = settingName;
        // Returns null when the pair is absent, because the Hashtable indexer yields null for a
        // missing key.
        return (String)m_keyPairs[sectionPair];
    }

    /// <summary>
    /// Keys come back in Hashtable enumeration order, not in file order. An unknown section gives
    /// an empty array.
    /// </summary>
    public String[] EnumSection(String sectionName)
    {
        ArrayList tmpArray = new ArrayList();
        foreach (SectionPair pair in m_keyPairs.Keys)
        {
            if (pair.Section == sectionName)
                tmpArray.Add(pair.Key);
        }
        return (String[])tmpArray.ToArray(typeof(String));
    }

    /// <summary>
    /// Adds or replaces a setting to the table to be saved
    /// </summary>
    /// <param name="sectionName">Section to add under</param>
    /// <param name="settingName">Key name to add</param>
    /// <param name="settingValue">Value of key</param>
    public void AddSetting(String sectionName, String settingName, String settingValue)
    {
        SectionPair sectionPair;
        sectionPair.Section = sectionName;
        sectionPair.Key = settingName;
        // Removing the pair first lets Add replace an existing value, because Hashtable.Add throws
        // on a duplicate key.
        if (m_keyPairs.ContainsKey(sectionPair))
            m_keyPairs.Remove(sectionPair);

        m_keyPairs.Add(sectionPair, settingValue);
    }

    public void AddSetting(String sectionName, String settingName)
    {
        AddSetting(sectionName, settingName, null);
    }

    public void DeleteSetting(String sectionName, String settingName)
    {
        SectionPair sectionPair;
        sectionPair.Section = sectionName;
        sectionPair.Key = settingName;
        if (m_keyPairs.ContainsKey(sectionPair))
            m_keyPairs.Remove(sectionPair);
    }

    /// <summary>
    /// Save settings to new file.
    /// </summary>
    /// <param name="newFilePath">New file path.</param>
    public void SaveSettings(String newFilePath)
    {
        // Sections are collected first so that each is written once, as a header followed by all
        // its keys and then a blank line. Their order follows Hashtable enumeration.
        ArrayList sectionList = new ArrayList();
        String strToSave = "";
        String data = "";

        foreach (SectionPair sectionPair in m_keyPairs.Keys)
        {
            if (!sectionList.Contains(sectionPair.Section))
                sectionList.Add(sectionPair.Section);
        }

        foreach (String section in sectionList)
        {
            data += ("[" + section + "]\r\n");

            foreach (SectionPair sectionPair in m_keyPairs.Keys)
            {
                if (sectionPair.Section == section)
                {
                    strToSave = (string)m_keyPairs[sectionPair];
                    // A null value writes the bare key, so a key loaded without '=' is written
                    // back unchanged.
                    if (strToSave != null)
                        strToSave = "=" + strToSave;
                    data += (sectionPair.Key + strToSave + "\r\n");
                }
            }
            data += ("\r\n");
        }

        try
        {
            TextWriter tw = new StreamWriter(newFilePath);
            tw.Write(data);
            tw.Close();
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void SaveSettings()
    {
        SaveSettings(m_IniFilePath);
    }

    void LoadByIOData(byte[] bytes)
    {
        StreamReader sr = null;
        string line;
        string currentSection = null;

        //截取并保存分块和健基数据
        string[] strTmp = null;
        try
        {
            sr = new StreamReader(new MemoryStream(bytes));
            line = sr.ReadLine();

            while (line != null)
            {
                line = line.Trim();
                if (line != "")
                {
                    // A line counts as a header only if it both starts with '[' and ends with ']';
                    // the brackets are stripped to give the section name.
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        currentSection = line.Substring(1, line.Length - 2);
                    }
                    else
                    {
                        // Splits at the first '=' only, so "a=b=c" gives the key "a" and the value
                        // "b=c". The text on each side of the '=' is not trimmed.
                        strTmp = line.Split(new char[] { '=' }, 2);

                        SectionPair sectionPair;
                        String value = null;

                        if (currentSection == null)
                            currentSection = "ROOT";

                        sectionPair.Section = currentSection;
                        sectionPair.Key = strTmp[0];

                        if (strTmp.Length > 1)
                            value = strTmp[1];
                        // A key repeated within one section makes Add throw. The catch logs the
                        // exception, and the remaining lines are not read.
                        m_keyPairs.Add(sectionPair, value);
                    }
                }
                line = sr.ReadLine();
            }
        }
        catch (Exception e)
        {
            LogModule.Error("IniParser Read File Except:{0} ", e.ToString());
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
        }

        LogModule.LogDebug("IniParser, m_keyPairs Count:{0}", m_keyPairs.Count);
    }
}
