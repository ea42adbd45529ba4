/// <summary>
/// Plain field holders for server-list data: a server's ids, names, addresses and ordering values;
/// a version's id and name; and a section's id, version id and name. GameServerData groups one
/// record of each kind.
/// </summary>
public class ServerXmlData
{
    public int serverID;
    public int serverSectionID;
    public string serverName;
    public string ipAddr;
    public string serverShowName;
    public string accSvrIp;
    public string gameSvrIp;
    public string gameSvrIp2;
    public string gameSvrHost;
    public string serverTitleID;
    public string newServerDate;
    public int serverOrder;
    public int seltenorServerID;
    /// <summary>
    /// Writes the field values to the Unity console, one value per log entry.
    /// </summary>
    public void PrintData()
    {
        UnityEngine.Debug.Log(serverID);
        UnityEngine.Debug.Log(serverName);
        UnityEngine.Debug.Log(ipAddr);
        UnityEngine.Debug.Log(serverShowName);
        UnityEngine.Debug.Log(accSvrIp);
        UnityEngine.Debug.Log(gameSvrIp);
        UnityEngine.Debug.Log(gameSvrIp2);
        UnityEngine.Debug.Log(gameSvrHost);
        UnityEngine.Debug.Log(serverTitleID);
        UnityEngine.Debug.Log(newServerDate);
        UnityEngine.Debug.Log(serverOrder);
        UnityEngine.Debug.Log(seltenorServerID);
    }
}
public class VersionXmlData
{
    public int versionID;
    public string versionName;
}
public class SectionXmlData
{
    public int sectionID;
    public int sectionVersionID;
    public string sectionName;
}
namespace Data
{
    /// <summary>
    /// Groups one version, one section and one server record; all three start null.
    /// </summary>
    class GameServerData
    {
        public VersionXmlData versionData;
        public SectionXmlData sectionData;
        public ServerXmlData serverXmlData;
    }
}
