/*
 * Runs a toggleable debug console. It lists logged command lines, newest first, and sends typed
 * commands as friend-channel chat messages under the hero's name. Up to five recent commands are
 * kept as history, stored in pmcommand.xml under the persistent data path and reloaded in Start.
 * OnBtnPre and OnBtnNext walk that history with m_nIndex. Each send updates history, log and file
 * in one pass, then clears the input.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using Base;
using XMLParse;
using System.Text;

/**
* 콘솔창
*/
public class WndConsole : MonoBehaviour
{
    /// <summary>
    /// Cap on command history, both in memory and in the saved file.
    /// </summary>
    private const int WRITE_LIMIT = 5;      // m_listPMStr 최대 크기

    private const string rootTag = "pmcmds";
    private const string secKeyTag = "command";
    private const string param = "param";

    [SerializeField]
    private Text    m_txtLog;
    [SerializeField]
    private InputField m_inputFieldCommand;

    private List<string> m_listPMStr = new List<string>();      // 입력한 변수 목록. 처음 입력할 경우 입력목록에 추가한다
    /// <summary>
    /// History position. A value equal to m_listPMStr.Count means past the newest entry, so the
    /// first OnBtnPre shows the newest command.
    /// </summary>
    private int m_nIndex;                                       // 현재 몇번째 목록에 있는거나?

    /// <summary>
    /// Shared by every console instance. It holds at most its capacity (50 as created), and
    /// OnBtnSender drops the oldest entry before adding when full.
    /// </summary>
    public static List<string> s_listLog = new List<string>(50);

    public void OnShow()
    {
        gameObject.SetActive(!gameObject.activeSelf);
    }

    public void Start()
    {
        OnInit();
        Flush();
    }

    /// <summary>
    /// 초기화
    /// 저장해온 파일 로드
    /// </summary>
    public void OnInit()
    {
        LoadCommandFromXML();
        m_nIndex = m_listPMStr.Count;
    }

    #region Xml Method
    /// <summary>
    /// 파일로부터 이전에 사용한 pm 목록을 불러온다
    /// </summary>
    private void LoadCommandFromXML()
    {
        m_listPMStr.Clear();
        string strPath = GetPMCmdFilePath();

        string strPMCommand = string.Empty;
        if (FileUtils.IsFileExist(strPath))
        {
            FileStream pFile = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sreader = new StreamReader(pFile);
            StringBuilder strRead = new System.Text.StringBuilder();
            int result = sreader.Read();

            while (result != -1)
            {
                strRead.Append(Convert.ToChar(result));
                result = sreader.Read();
            }

            strPMCommand = Convert.ToString(strRead);
            sreader.Close();
            pFile.Close();

            // The root tag name is compared ignoring case, so PMCMDS also matches; any other root
            // leaves the history empty.
            XMLTag t = XML.parseAsXML(strPMCommand);
            if (string.Equals(t.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                List<XMLTag> xmlListCommand = new List<XMLTag>();
                xmlListCommand = t.allInside(secKeyTag);
                for (int i = 0; i < xmlListCommand.Count; i++ )
                {
                    XMLTag xmlLineCommand = xmlListCommand[i];
                    List<XMLTag> xmlListParam = new List<XMLTag>();
                    xmlListParam = xmlLineCommand.allInside(param);
                    // Rebuilds each command from its parts. name="\"additem\"" with params 100 and
                    // 5 becomes "additem 100 5", which reverses the split done in
                    // WriteCommandToXML.
                    string strSub = xmlLineCommand.attributeValue("name");
                    strSub = strSub.Trim(new char[] { '\"' });

                    for (int nParam = 0; nParam < xmlListParam.Count; nParam++)
                    {
                        XMLTag xmlParam = xmlListParam[nParam];
                        if (xmlParam != null)
                        {
                            strSub += " ";
                            strSub += xmlParam.content;
                            Debug.Log(strSub);
                        }
                    }

                    m_listPMStr.Add(strSub);
                }
            }
        }
    }

    /// <summary>
    /// 입력된 pm cmd을 파일에 저장한다
    /// 최대 5줄까지 저장된다
    /// </summary>
    private void WriteCommandToXML()
    {
        XMLTag rootTag = new XMLTag(WndConsole.rootTag);

        // Entries are written oldest first, in list order, so reloading restores the same order.
        int nMinSize = Math.Min(m_listPMStr.Count, WRITE_LIMIT);
        for (int i = 0; i < nMinSize; ++i) // 순번대로 저장해줌
        {
            if (m_listPMStr[i] != null)
            {
                // The first space-separated word becomes the quoted name attribute and every later
                // word becomes its own param tag.
                string[] splitStrs = m_listPMStr[i].Split(' ');
                int nLength = splitStrs.Length;
                XMLTag secKey = new XMLTag(secKeyTag);
                string strCommand = "\"" + splitStrs[0] + "\"";
                XMLAttribute commandAttribute = new XMLAttribute("name", strCommand);
                secKey.addAttribute(commandAttribute);
                for (int j = 1; j < nLength; j++)
                {
                    XMLTag param = new XMLTag(WndConsole.param, splitStrs[j]);
                    secKey.insert(param);
                }
                rootTag.insert(secKey);
            }
        }
        string strPath = PahtUtils.PersistentDataPath();
        strPath += "/pmcommand.xml";

        FileUtils.WriteStringToFile(strPath, rootTag.ToString());
    }

    /// <summary>
    /// 로드해야할 저장파일 경로
    /// </summary>
    private string GetPMCmdFilePath()
    {
        string backUpPath = PahtUtils.PersistentDataPath();
        backUpPath += "/pmcommand.xml";

        return backUpPath;
    }
    #endregion

    /// <summary>
    /// Rebuilds the whole text by walking s_listLog backwards, so the newest line is on top.
    /// </summary>
    public void Flush(int nType = 0)
    {
        m_txtLog.text = "";

        for(int i = s_listLog.Count - 1; i >= 0; i--)
        {
            m_txtLog.text += s_listLog[i];
            m_txtLog.text += "\n";
        }

    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void OnBtnPre()
    {
        if (m_nIndex > 0)
        {
            m_nIndex--;
            // Stepping back from Count shows the newest command (Count - 1), and further presses
            // walk toward index 0.
            if (m_nIndex < m_listPMStr.Count)
            {
                m_inputFieldCommand.text = m_listPMStr[m_nIndex];
            }
            
        }
    }

    public void OnBtnNext()
    {
        // Stops at the newest entry; Next never returns to the past-the-end position.
        if (m_nIndex < (m_listPMStr.Count - 1))
        {
            m_nIndex++;
            m_inputFieldCommand.text = m_listPMStr[m_nIndex];
        }
    }

    // 초기화
    public void OnBtnClean()
    {
        s_listLog.Clear();
        Flush();
    }

    public void OnBtnSender()
    {
        if (m_inputFieldCommand.text.Length == 0)
        {
            return;
        }

        // Only the first word is checked, with a leading '/' stripped. The full input text is what
        // PmSend sends and what goes into history and log.
        string[] splitStr = m_inputFieldCommand.text.Split(' ');
        string strMethodName = splitStr[0];
        // 만약 method가 없을 경우 return
        if (strMethodName.Length == 0)
        {
            return;
        }

        string strCommand = strMethodName;

        if ('/' == strCommand[0])
        {
            strCommand = strCommand.Remove(0, 1);
        }

        PmSend(strCommand);

        // 같은커맨드가 있을 경우 현재 입력한 커맨드를 맨 마지막으로 이동시킨다
        for(int i = 0; i < m_listPMStr.Count; i++)
        {
            if(m_listPMStr[i] == m_inputFieldCommand.text)
            {
                // 같은 커맨드를 리스트 상에서 제거한다.
                m_listPMStr.RemoveAt(i);
                break;
            }
        }

        // 용량을 넘길 경우 가장 첫번째 꺼 제거해준다.
        if (m_listPMStr.Count == WRITE_LIMIT)
        {
            m_listPMStr.RemoveAt(0);
        }
        // 맨 뒤에 새로 추가한다.
        m_listPMStr.Add(m_inputFieldCommand.text);

        // log 해준다.
        if (s_listLog.Count >= s_listLog.Capacity)
        {
            s_listLog.RemoveAt(0);
        }
        
        s_listLog.Add(m_inputFieldCommand.text);

        // Resets to past-the-end, so OnBtnPre next shows the command just sent.
        m_nIndex = m_listPMStr.Count;

        WriteCommandToXML();
        Flush();
        m_inputFieldCommand.text = "";

    }


    void Update()
    {
        // Releasing Enter sends the current input; empty input returns early in OnBtnSender.
        if (UnityEngine.Input.GetKeyUp(KeyCode.Return))
        {
            OnBtnSender();
        }
    }

    private void PmSend(string strCommand)
    {
        // A command word matching OpenWnd in any case is not sent, although OnBtnSender still adds
        // it to history and log.
        if (string.Compare("OpenWnd", strCommand, true) == 0)
        {
            return;
        }

        // 채팅창으로 PM을 날린다
        Network.StructMsg.MsgTalk.SendMsg((ushort)ChatLogic.GetSvrChannelByClientChannel(ChatLogic.ChannelType.Firend),
            Singleton<GameManager>.Instance.heroDataPool.HeroName, "", m_inputFieldCommand.text);
    }
}
