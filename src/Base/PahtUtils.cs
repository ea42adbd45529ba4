/*
 * Resolves and caches a writable temporary-cache path and persistent-data path, trying several
 * locations in turn. Each candidate is accepted only if it is non-empty and CheckWriteable can
 * create or find a tagged subdirectory under it. If every candidate fails, the cached value
 * becomes an empty string and an error box is shown.
 */
using System;
using System.IO;

namespace Base
{
    public class PahtUtils
    {
        /// <summary>
        /// Null means not yet resolved. Once set, even to "", the value is returned as-is.
        /// </summary>
        static string strTemporaryCachePath;
        static string strPersistentDataPath;

        public static string TemporaryCachePath()
        {
            // Only null triggers resolution, so a cached failure "" is returned on later calls
            // without retrying or showing the box again.
            if (strTemporaryCachePath != null)
            {
                return strTemporaryCachePath;
            }
            
            // The fallback order is Unity temp cache, Unity persistent data, external cache, cache
            // dir, then the files dir.
            strTemporaryCachePath = UnityEngine.Application.temporaryCachePath;
            if (!string.IsNullOrEmpty(strTemporaryCachePath) && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }
            strTemporaryCachePath = UnityEngine.Application.persistentDataPath;
            if (!string.IsNullOrEmpty(strTemporaryCachePath) && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }
            strTemporaryCachePath = PlatFormFunc.GetExternalCacheDir();
            if (!string.IsNullOrEmpty(strTemporaryCachePath) && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }
            strTemporaryCachePath = PlatFormFunc.GetCacheDir();
            if (!string.IsNullOrEmpty(strTemporaryCachePath) && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }
            strTemporaryCachePath = PlatFormFunc.GetFileDir();
            if (!string.IsNullOrEmpty(strTemporaryCachePath) && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }
            strTemporaryCachePath = "";
            PlatFormFunc.MessageBox("Error", "Can not Get Writeable Path For TemporaryCachePath");
            return strTemporaryCachePath;
        }

        public static string PersistentDataPath()
        {
            if (strPersistentDataPath != null)
            {
                return strPersistentDataPath;
            }
            // This order differs from the temp path: persistent data, files dir, external cache,
            // then cache dir. The Unity temp cache path is never tried here.
            strPersistentDataPath = UnityEngine.Application.persistentDataPath;
            if (!string.IsNullOrEmpty(strPersistentDataPath) && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }
            strPersistentDataPath = PlatFormFunc.GetFileDir();
            if (!string.IsNullOrEmpty(strPersistentDataPath) && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }
            strPersistentDataPath = PlatFormFunc.GetExternalCacheDir();
            if (!string.IsNullOrEmpty(strPersistentDataPath) && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }
            strPersistentDataPath = PlatFormFunc.GetCacheDir();
            if (!string.IsNullOrEmpty(strPersistentDataPath) && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }
            strPersistentDataPath = "";
            PlatFormFunc.MessageBox("Error", "Can not Get Writeable Path For PersistentDataPath");
            return strPersistentDataPath;
        }

        /// <summary>
        /// Treats a path as writable when the "&lt;path&gt;/&lt;tag&gt;" directory already exists
        /// or can be created; no file is written.
        /// </summary>
        public static bool CheckWriteable(string strPath, string strTag)
        {
            string strCheckDir = strPath + "/" + strTag;
            try
            {
                if (!Directory.Exists(strCheckDir))
                {
                    Directory.CreateDirectory(strCheckDir);
                }
                // An existing directory returns true without any further check.
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
