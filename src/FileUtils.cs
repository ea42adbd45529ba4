/*
 * Static helpers for the local file system and small text utilities. The directory helpers turn
 * backslashes into forward slashes and create missing folders, and the copy helpers call them
 * before copying so that destinations exist. The text helpers read or write whole files, and on
 * failure they log through LogModule and return false instead of throwing. GetIntNumber,
 * GetTimeDiffFormatString and MySplit do pure digit, time and field-splitting work.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using UnityEngine;

public class FileUtils
{
    public static bool IsFileExist(string strFilePath)
    {
        return File.Exists(strFilePath);
    }

    /// <summary>
    /// 检查目标路径是否存在，不存在则创建
    /// </summary>
    public static void CheckTargetPath(string targetPath)
    {
        targetPath = targetPath.Replace('\\', '/');
        //如果包名中含有.bundle则去除
        int index = targetPath.LastIndexOf('.');
        int index1 = targetPath.LastIndexOf('/');
        // When the last '.' follows the last '/', the final segment is taken as a file name and
        // dropped, so "a/b/c.bundle" becomes "a/b".
        if (index > 0 && index1 < index)
        {
            targetPath = targetPath.Substring(0, index1);
        }

        if (!Directory.Exists(targetPath))
        {
            // Each prefix is built up one segment at a time, "a/", then "a/b/" and so on, and is
            // created if missing.
            string[] temp = targetPath.Split('/');
            string targetDir = string.Empty;
            int length = temp.Length;
            for (int i = 0; i < length; i++)
            {
                targetDir += temp[i] + '/';
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }
            }
        }
    }

    /// <summary>
    /// 检查目标路径是否存在，不存在则创建
    /// </summary>
    public static void CheckTargetDirectory(string targetPath)
    {
        // Unlike CheckTargetPath, this treats the whole path as a directory, even when its last
        // segment contains a dot.
        targetPath = targetPath.Replace('\\', '/');
        if (!Directory.Exists(targetPath))
        {
            string[] temp = targetPath.Split('/');
            string targetDir = string.Empty;
            int length = temp.Length;
            for (int i = 0; i < length; i++)
            {
                targetDir += temp[i] + '/';
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }
            }
        }
    }

    public static void EnsureDirectoryExists(string filePath)
    {
        //确保所有的下载目录存在
        filePath = filePath.Replace('\\', '/');
        // Only the part before the last '/' is created, so "x/y/z.txt" yields the folder "x/y".
        int pos = filePath.LastIndexOf('/');
        string dir = filePath.Substring(0, pos);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }

    /// <summary>
    /// Copies only the top-level files of srcPath and overwrites existing ones. Subdirectories are
    /// not copied, and a missing srcPath does nothing.
    /// </summary>
    public static void CopyPathFile(string srcPath, string distPath)
    {
        if (Directory.Exists(srcPath))
        {
            //检查目标路径是否存在，不存在则创建
            CheckTargetDirectory(distPath);

            string[] strFiles = Directory.GetFiles(srcPath);
            foreach (string s in strFiles)
            {
                // 复制此文件
                File.Copy(s, distPath + "/" + Path.GetFileName(s), true);
            }
        }
    }

    /// <summary>
    /// Does nothing when the source file is missing. Otherwise it creates the destination's parent
    /// folder and overwrites any existing file.
    /// </summary>
    public static void CopyFile(string srcPath, string distPath)
    {
        if (File.Exists(srcPath))
        {
            EnsureDirectoryExists(distPath);
            File.Copy(srcPath, distPath, true);
        }
    }

    public static void DeleteFile(string path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Empties a directory bottom-up: its files first, then each subdirectory recursively, and
    /// finally the directory itself, which Directory.Delete requires to be empty.
    /// </summary>
    public static void DeleteFolder(string path)
    {
        if (Directory.Exists(path))
        {
            //删除文件
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                File.Delete(file);
            }

            //删除目录
            string[] dirs = Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                DeleteFolder(dir);
            }

            Directory.Delete(path);
        }
    }

    /// <summary>
    /// Reads the whole file as one integer. int.TryParse with default settings accepts surrounding
    /// whitespace, such as a trailing newline. retInt is 0 whenever the method returns false.
    /// </summary>
    public static bool GetFileInt(string path, out int retInt)
    {
        try
        {
            if (!File.Exists(path))
            {
                retInt = 0;
                return false;
            }
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);
            var str = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            if (!int.TryParse(str, out retInt))
            {
                LogModule.Error("parse int error path:" + path);
                return false;
            }
            return true;
        }
        catch (Exception e)
        {
            LogModule.Error(e.ToString());
            retInt = 0;
            return false;
        }
    }

    /// <summary>
    /// Extracts len decimal digits of src, starting at digit position start, where position 0 is
    /// the ones place. For src 12345, start 1 and len 2: i=0 gives 12345/10%10 = 4, and i=1 gives
    /// 12345/100%10 = 3, times 10, so the result is 34. A start outside 0..9 or a len below 1 gives
    /// -1.
    /// </summary>
    public static int GetIntNumber(int src, int start, int len)
    {
        //start base 0
        if (start < 0 || start > 9)
        {
            return -1;
        }
        if (len < 1)
        {
            return -1;
        }
        int result = 0;
        for (int i = 0; i < len; i++)
        {
            result += src / (int)Mathf.Pow(10, (start + i)) % 10 * (int)Mathf.Pow(10, i);
        }
        return result;
    }
    /// <summary>
    /// 获取时间差显示字符串(详细) 00:00:00
    /// </summary>
    /// <param name="timeDiff"></param>
    /// <returns></returns>
    public static string GetTimeDiffFormatString(int timeDiff)
    {
        // Zero or negative durations show as all zeros; 3725 seconds formats as 01:02:05.
        if (timeDiff <= 0)
            return "00:00:00";
        return String.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}", timeDiff / 3600, timeDiff % 3600 / 60, timeDiff % 60);
    }
    /// <summary>
    /// Splits str into one slot per nTypeList entry. An empty field gets "--" unless its entry's
    /// type is "string", in which case it gets an empty string. After each separator the scan
    /// resumes one character later. For "a,,3" with the types string, int, int, the result is "a",
    /// "--", "3". Empty or null input returns null.
    /// </summary>
    public static string[] MySplit(string str, string[] nTypeList, string regix)
    {
        if(string.IsNullOrEmpty(str))
        {
            return null;
        }
        string[] arrInfos = new string[nTypeList.Length];
        int nIndex;
        int nCount = 0;
        // The bound is <= so that a separator at the very end still produces a final empty field,
        // which follows the same "--" rule.
        for(int i = 0; i <= str.Length;)
        {
            nIndex = str.IndexOf(regix, i);
            if(nIndex < 0)
            {
                string ss = str.Substring(i);
                if(string.IsNullOrEmpty(ss) && nTypeList[nCount].ToLower() != "string")
                {
                    arrInfos[nCount++] = "--";
                    return arrInfos;
                }
                arrInfos[nCount++] = ss;
                return arrInfos;
            }

            //把为空的数据使用“--”表示出
            if(i == nIndex)
            {
                if(nTypeList[nCount].ToLower() != "string")
                {
                    arrInfos[nCount++] = "--";
                }
                else
                {
                    arrInfos[nCount++] = string.Empty;
                }
            }
            else
            {
                arrInfos[nCount++] = str.Substring(i, nIndex - i);
            }
            i = nIndex + 1;
        }
        return arrInfos;
    }

    /// <summary>
    /// FileMode.Create replaces any existing file, and WriteLine adds a line terminator after the
    /// text.
    /// </summary>
    public static bool WriteStringToFile(string path, string text)
    {
        try
        {
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(text);
            sw.Close();
            fs.Close();
            return true;
        }
        catch (Exception e)
        {
            LogModule.Error(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// arrInfos is replaced with a new list before the file is opened, so on failure the caller
    /// gets an empty or partly filled list. Each line is added without its terminator, and both
    /// streams are closed in finally on every path.
    /// </summary>
    public static bool ReadStringFromFile(string path, ref ArrayList arrInfos)
    {
        FileStream fs = null;
        StreamReader sr = null;
        try
        {
            arrInfos = new ArrayList();
            fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            sr = new StreamReader(fs);
            while (!sr.EndOfStream)
            {
                arrInfos.Add(sr.ReadLine());
            }
            return true;
        }
        catch (Exception e)
        {
            LogModule.Error(e.ToString());
            return false;
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
            if (fs != null)
            {
                fs.Close();
            }
        }
    }
    /// <summary>
    /// FileMode.Append creates the file when it is absent and otherwise writes after the existing
    /// content.
    /// </summary>
    public static bool AppendStringToFile(string path, string text)
    {
        try
        {
            FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(text);
            sw.Close();
            fs.Close();
            return true;
        }
        catch (Exception e)
        {
            LogModule.Error(e.ToString());
            return false;
        }
    }
    public delegate string WriteHandle(int nIndex);
    /// <summary>
    /// Writes nCout lines, asking writeHandle for the text of each index from 0 to nCout-1. A zero
    /// or negative count leaves an empty file.
    /// </summary>
    public static bool WriteListToTextFile(string path, int nCout, WriteHandle writeHandle)
    {
        try
        {
            FileStream fs = new FileStream(path, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            for (int i = 0; i < nCout; i++)
            {
                sw.WriteLine(writeHandle(i));
            }
            sw.Close();
            fs.Close();
            return true;
        }
        catch (Exception e)
        {
            LogModule.Error(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// 根据prefab中的路径（相对于PersistentDataPath）得到文件的内容，全部放到string，尽量不要使用中文
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string ReadContentFromPersistantFilepath(string path)
    {
        // The path is resolved under the persistent data directory, and characters are appended
        // one at a time until Read returns -1. Errors are logged as warnings and produce an empty
        // string.
        StringBuilder strBuf = new StringBuilder();
        try
        {
            FileStream fs = new FileStream(Base.PahtUtils.PersistentDataPath() + '/' + path, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);
            int i = sr.Read();
            while (i != -1)      //-1表示读到流的末尾
            {
                strBuf.Append(Convert.ToChar(i));
                i = sr.Read();
            }
            sr.Close();
            fs.Close();
        }
        catch (Exception e)
        {
            LogModule.Warn(e.ToString());
            return "";
        }
        return strBuf.ToString();
    }
    /// <summary>
    /// Drops the last segment of Application.dataPath, so "/proj/Assets" gives "/proj".
    /// </summary>
    public static string GetApplicationProjectPath()
    {
        int index = Application.dataPath.LastIndexOf("/");
        return Application.dataPath.Substring(0, index);
    }
}
