/*
 * Loads game config tables from DataConfigs assets and answers lookups on them: item category
 * ranges, icon sprites for items, pets and pet tantle icons, pet merge limits, usable item ids,
 * item addition stats, god addition and trump progress values, monster quality names and
 * profession names. Item categories are read only when Init is called; every other table is loaded
 * on the first query that finds its collection empty. The icon getters share GetFramePath, which
 * reads a per-type ini file cached by GetAni and turns an entry into a .png path under
 * Textures/Atlas, with a default sprite when the path or asset is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class MyGameData
{
    /// <summary>
    /// Selects which icon ini file GetAni loads: ItemMinIcon, PetFace or PetTantleIcon.
    /// </summary>
    public enum eAniType
    {
        ITEM_ANI = 0,
        PET_ANI,
        PetTantleIcon_ANI,
    };
    Dictionary<string, List<PAIR>> m_mapItemCategory = new Dictionary<string, List<PAIR>>();

    Dictionary<eAniType, MyAniFile> m_mapAni = new Dictionary<eAniType, MyAniFile>();

    List<MERGE_PET_INFO> m_objMergePetInfo = new List<MERGE_PET_INFO>();
    List<uint> m_ItemList = new List<uint>();

    //itemId+所附加元素+元素值 => 属性
    Dictionary<long, ItemAdditionInfo> m_mapItemAdditional = new Dictionary<long, ItemAdditionInfo>();

    /// <summary>
    /// Must run before IsItemCategory can return true, since the category map is not loaded lazily.
    /// </summary>
    public void Init()
    {
        LoadItemCategory();
    }
    /// <summary>
    /// Inclusive id range read from ItemCategory.bytes: nFirst is the low end, nSecond the high
    /// end.
    /// </summary>
    public struct PAIR
    {
        public int nFirst;
        public int nSecond;
    }
    /// <summary>
    /// Reads a binary table: a 4-byte entry count, then for each entry a 100-byte UTF-8 name field
    /// padded with zero bytes, a 4-byte range count, and that many 8-byte records holding two
    /// 32-bit ints. BitConverter decodes with the machine's byte order. A name appearing twice
    /// makes Dictionary.Add throw.
    /// </summary>
    void LoadItemCategory()
    {
        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/ItemCategory.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            if (ms != null)
            {
                long nLen = ms.Length;
                byte[] byteCount = new byte[4];
                ms.Read(byteCount, 0, byteCount.Length);
                int nCount = BitConverter.ToInt32(byteCount, 0);

                for (int i = 0; i < nCount; ++i)
                {
                    // The buffer is larger than the 100 bytes read, so its tail stays zero.
                    // Cutting at the first '\0' drops that padding from the decoded name.
                    byte[] byteName = new byte[256];
                    ms.Read(byteName, 0, 100);
                    string szName = System.Text.Encoding.UTF8.GetString(byteName);
                    int nStart = szName.IndexOf('\0');
                    if (nStart != -1)
                    {
                        szName = szName.Substring(0, nStart);
                    }
                    byte[] byteCount1 = new byte[4];
                    ms.Read(byteCount1, 0, byteCount1.Length);

                    int nCount1 = BitConverter.ToInt32(byteCount1, 0);
                    List<PAIR> vecPair = new List<PAIR>(nCount1);
                    for (int j = 0; j < nCount1; ++j)
                    {
                        byte[] byteFirst = new byte[8];
                        ms.Read(byteFirst, 0, byteFirst.Length);
                        PAIR pair;
                        pair.nFirst = BitConverter.ToInt32(byteFirst, 0);
                        pair.nSecond = BitConverter.ToInt32(byteFirst, 4);
                        vecPair.Add(pair);
                    }

                    m_mapItemCategory.Add(szName, vecPair);
                }
            }

        }

    }
    /// <summary>
    /// True when idItemType lies in any of the category's ranges, both ends included. For a range
    /// (100, 199), ids 100 and 199 match and 200 does not. An unknown category returns false.
    /// </summary>
    public bool IsItemCategory(string pszItemCategory, uint idItemType)
    {
        List<PAIR> vecPair;
        m_mapItemCategory.TryGetValue(pszItemCategory,out vecPair);
        if (vecPair == null)
        {
            return false;
        }
        for (int i = 0; i < vecPair.Count; ++i)
        {
            PAIR pair = vecPair[i];
            if (idItemType >= pair.nFirst && idItemType <= pair.nSecond)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Caches one MyAniFile per type. When the asset is missing, an empty file is still cached, so
    /// later lookups for that type find no keys and do not reload.
    /// </summary>
    MyAniFile GetAni(eAniType type)
    {
        string strAni="";
        switch (type)
        {
            case eAniType.ITEM_ANI:
                strAni = "ItemMinIcon";
                break;
            case eAniType.PET_ANI:
                strAni = "PetFace";
                break;
            case eAniType.PetTantleIcon_ANI:
                strAni = "PetTantleIcon";
                break;
        }
        MyAniFile file;
        m_mapAni.TryGetValue(type,out file);

        if (file == null)
        {
            file = new MyAniFile();
			UnityEngine.TextAsset ta = ResManager.LoadAsset<UnityEngine.TextAsset>("DataConfigs/" + strAni + ".bytes");
            if (ta)
            {
                MemoryStream ms = new MemoryStream(ta.bytes);
                file.LoadIniFile(ms);
            }

            m_mapAni.Add(type, file);
            return file;
        }

        return m_mapAni[type];
    }

    /// <summary>
    /// Looks the key up in the type's ini file and uses its second value as the path; entries with
    /// fewer than two values give an empty string. Everything from the first '.' is replaced by
    /// .png, so "a/b.tga" becomes "a/b.png". A path without a dot is kept as is.
    /// </summary>
    string GetFramePath(string key,eAniType type)
    {
        MyAniFile file = GetAni(type);
        ArrayList values = (ArrayList)file.hashTable[key];
        if (values != null && values.Count >= 2)
        {
            MyAniFile.IniValue it = (MyAniFile.IniValue)(values[0]);
            Convert.ToInt32(it.value);

            it = (MyAniFile.IniValue)(values[1]);
            string szPath = it.value;

            int nBegin = szPath.IndexOf('.');
            if (nBegin != -1)
            {
                szPath = szPath.Substring(0, nBegin);
                szPath += ".png";
            }
            return szPath;

        }
        return "";
    }

    /// <summary>
    /// bFind stays true when the config has no entry (the result is then null) and when the sprite
    /// loads. It turns false only when the config path exists but the asset does not. In that case
    /// a generic face sprite is returned, and strFilePath still holds the config path for a later
    /// TextureManager lookup.
    /// </summary>
    public Sprite GetPetSpriteEx(uint uPetType, out bool bFind, out string strFilePath)
    {       
        string szName = string.Format("Face{0}", uPetType);
        bFind = true;
        string szPath = GetFramePath(szName, eAniType.PET_ANI);
        strFilePath = szPath;
        if (szPath == "")
        {
            return null;
        }

        szPath = string.Format("Textures/Atlas/{0}", szPath);

        Sprite sp = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (sp != null)
        {
            return sp;
        }

        bFind = false;

        szPath = string.Format("Textures/Atlas/{0}", "data/PetFace/128/FaceNormal.png");
        return ResManager.LoadAssetMulti<Sprite>(szPath);
    }

    /// <summary>
    /// Same lookup as GetPetSpriteEx without the out values, plus one extra attempt before the
    /// generic face.
    /// </summary>
    public Sprite GetPetSprite(uint uPetType)
    {
        string szName = string.Format("Face{0}", uPetType);
        string szPath = GetFramePath(szName, eAniType.PET_ANI);
        if (szPath == "")
        {
            return null;
        }

        szPath = string.Format("Textures/Atlas/{0}", szPath);
        Sprite sp = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (sp != null)
        {
            return sp;
        }


        bool bNeedFind = false;
        // Extra attempt: if the character just before the first '.' is a digit above 0, it is
        // replaced by 0, so a path ending in Face12.png retries as Face10.png. A non-digit makes
        // Convert.ToInt32 throw, and the catch turns that into no retry.
        int nIndex = szPath.IndexOf('.');
        if (nIndex != -1)
        {
            string szSub = szPath.Substring(nIndex - 1, 1);
            try
            {
                int nPos = Convert.ToInt32(szSub);
                if (nPos > 0)
                {
                    bNeedFind = true;
                    nPos = 0;
                    string pszPrefix = szPath.Substring(0, nIndex - 1);
                    string pszSuffix = szPath.Substring(nIndex);
                    szPath = pszPrefix + nPos.ToString() + pszSuffix;
                }

            }
            catch (Exception e)
            {
                bNeedFind = false;
            }

            if (bNeedFind)
            {
                sp = ResManager.LoadAssetMulti<Sprite>(szPath);
                if (sp != null)
                {
                    return sp;
                }
            }
        }

        szPath = string.Format("Textures/Atlas/{0}", "data/PetFace/128/FaceNormal.png");
        return ResManager.LoadAssetMulti<Sprite>(szPath);
    }

    /// <summary>
    /// Like GetPetSpriteEx, except that both the missing-entry and the missing-asset cases return
    /// the ItemDefault sprite. Only the missing-asset case sets bFind to false.
    /// </summary>
    public Sprite GetItemSpriteEx(uint uItemType, out bool bFind, out string strFilePath)
    
    {
        string szName = string.Format("Item{0}", uItemType);
        string szPath = GetFramePath(szName,eAniType.ITEM_ANI);
        bFind = true;
        strFilePath = szPath;
        if (szPath == "")
        {
            return GetItemDefault();
        }
        szPath = string.Format("Textures/Atlas/{0}", szPath);
        Sprite sp = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (sp != null)
        {
            return sp;
        }

        bFind = false;
        return GetItemDefault();
    }

    public Sprite GetItemSprite(uint uItemType)
    {
        string szName = string.Format("Item{0}",uItemType);
        string szPath = GetFramePath(szName, eAniType.ITEM_ANI);
        if (szPath == "")
        {
            return GetItemDefault();
        }
        szPath = string.Format("Textures/Atlas/{0}", szPath);
        Sprite sp  = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (sp != null)
        {
            return sp;
        }
        return GetItemDefault();
    }

    /// <summary>
    /// Resolves the ItemDefault entry of the item ini file. If that entry is absent, the path is
    /// just the Textures/Atlas/ prefix.
    /// </summary>
    public Sprite GetItemDefault()
    {
        string szName = "ItemDefault";
        string szPath = GetFramePath(szName, eAniType.ITEM_ANI);
        szPath = string.Format("Textures/Atlas/{0}", szPath);
        return ResManager.LoadAssetMulti<Sprite>(szPath);
    }

    //-------------------------merge---------------------------
    public struct MERGE_PET_INFO
    {
        public uint idType;
        public int nMaxTimes;
    }

    /// <summary>
    /// Parses lines of the form "idType maxTimes" separated by one space. Empty lines, lines
    /// starting with ',' or //, and any line that does not split into exactly two parts are
    /// skipped.
    /// </summary>
    private void CreateMergeInfo()
    {
        m_objMergePetInfo.Clear();

        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/MergeInfo.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            if (ms != null)
            {
                StreamReader br = new StreamReader(ms);
                while (!br.EndOfStream)
                {
                    string szString = br.ReadLine();
                    int nLen = szString.Length;
                    if (nLen <= 0)
                    {
                        continue;
                    }

                    if (szString[0] == ',')
                    {
                        continue;
                    }

                    if (szString[0] == '/' && szString[1] == '/')
                    {
                        continue;
                    }

                    string[] szSplits = szString.Split(' ');
                    if (szSplits.Length != 2)
                    {
                        continue;
                    }

                    MERGE_PET_INFO info;
                    info.idType = Convert.ToUInt32(szSplits[0]);
                    info.nMaxTimes = Convert.ToInt32(szSplits[1]);
                    m_objMergePetInfo.Add(info);
                }

                br.Close();
                ms.Close();
            }
        }

    }
    /// <summary>
    /// Loads the table on first call. A missing or empty file leaves the list empty, so the load is
    /// tried again on every call. Returns 1500 when no row matches.
    /// </summary>
    public int GetMergeInfo(uint idType)
    {
        if (m_objMergePetInfo.Count <= 0)
        {
            CreateMergeInfo();
        }

        // The thousands digit is normalised: 0 to 5 stay, 9 becomes 1, and 6 to 8 drop by 4 (7
        // becomes 3). For idType 1072345 the digit is 2, and the lookup id is 345/10*10 + 1070000
        // + 2*1000 = 340 + 1072000 = 1072340.
        uint dwFaceType = (idType / 1000) % 10;
        if (dwFaceType > 5)
        {
            if (9 == dwFaceType)
                dwFaceType = 1;
            else
                dwFaceType -= 4;
        }

        //获取要查找的服务器的宠物物种ID
        uint uMergePetId = (idType % 1000) / 10 * 10 + 1070000 + dwFaceType * 1000;

        for (int i = 0; i < m_objMergePetInfo.Count; ++i)
        {
            MERGE_PET_INFO info = m_objMergePetInfo[i];
                   if (info.idType == uMergePetId)
            {
                return info.nMaxTimes;
            }
        }

        return 1500;
    }



    /// <summary>
    /// Reads one item id per line, trimmed, with the same skip rules as CreateMergeInfo. Ids that
    /// fail to convert are logged and skipped, and 0 is never stored.
    /// </summary>
    private void LoadUseItemCategory()
    {
        m_ItemList.Clear();

        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/UseItem.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            if (ms != null)
            {
                StreamReader br = new StreamReader(ms);
                while (!br.EndOfStream)
                {
                    string szString = br.ReadLine();
                    int nLen = szString.Length;
                    if (nLen <= 0)
                    {
                        continue;
                    }

                    if (szString[0] == ',')
                    {
                        continue;
                    }

                    if (szString[0] == '/' && szString[1] == '/')
                    {
                        continue;
                    }

                    string szTemp = szString.Trim();

                    uint idItemType;
                    try
                    {
                        idItemType = Convert.ToUInt32(szTemp);
                        if (idItemType > 0)
                        {
                            m_ItemList.Add(idItemType);
                        }
                    }
                    catch (Exception e)
                    {
                        LogModule.Warn("MyGameData LoadUseItemCategory Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
                        continue;
                    }

                   

                }

                br.Close();
                ms.Close();
            }
        }

    }

    /// <summary>
    /// Loads the list on first use, again on each call while it stays empty, and searches it
    /// linearly.
    /// </summary>
    public bool IsUseItem(uint uIdType)
    {
        if (m_ItemList.Count <= 0)
        {
            LoadUseItemCategory();
        }

        for (int i = 0; i < m_ItemList.Count; ++i)
        {
            if (uIdType == m_ItemList[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads space-separated rows of 13 integers: item id, addition type, addition value, then the
    /// ten stats in ItemAdditionInfo order. Lines starting with ';' and rows with another field
    /// count are skipped. Each row is keyed by (itemId &lt;&lt; 32) + (addType &lt;&lt; 16) +
    /// addValue, so item 410, type 1, value 3 gives 410 * 2^32 + 65536 + 3. Dictionary.Add throws
    /// on a repeated key, so this must not run again once the map holds entries.
    /// </summary>
    public void CreateAdditionalInfo()
    {
        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/ItemAddition.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            if (ms != null)
            {
                StreamReader br = new StreamReader(ms);
                while (!br.EndOfStream)
                {
                    string szString = br.ReadLine();
                    int nLen = szString.Length;
                    if (nLen <= 0)
                    {
                        continue;
                    }

                    if (szString[0] == ';')
                    {
                        continue;
                    }
                    //兵器id,元素类型，元素值，Ysx7，Ysx8，Ysx9，Ysx10，Ysx11，Ysx12，Ysx13，Ysx14，Ysx15，Ysx16

                    string[] szSplits = szString.Split(' ');
                    if (szSplits.Length != 13)
                    {
                        continue;
                    }

                    int itemId = Convert.ToInt32(szSplits[0]);
                    int addType = Convert.ToInt32(szSplits[1]);
                    int addValue = Convert.ToInt32(szSplits[2]);
                    ItemAdditionInfo info = new ItemAdditionInfo();
                    info.nLife = Convert.ToInt32(szSplits[3]);
                    info.nAttackMax = Convert.ToInt32(szSplits[4]);
                    info.nAttackMin = Convert.ToInt32(szSplits[5]);
                    info.nDefense = Convert.ToInt32(szSplits[6]);
                    info.nMAttackMax = Convert.ToInt32(szSplits[7]);
                    info.nMAttackMin = Convert.ToInt32(szSplits[8]);
                    info.nMDef = Convert.ToInt32(szSplits[9]);
                    info.nDexterity = Convert.ToInt32(szSplits[10]);
                    info.nDodge = Convert.ToInt32(szSplits[11]);
                    info.nTrumpEffect = Convert.ToInt32(szSplits[12]);

                    long nKey = itemId;
                    nKey = (nKey << 32) + (addType << 16) + addValue;
                    m_mapItemAdditional.Add(nKey, info);

                }

                br.Close();
                ms.Close();
            }
        }

    }

    /// <summary>
    /// 获取兵器附加属性的对应数值
    /// </summary>
    /// <param name="idType">兵器类型(SrcUi = )</param>
    /// <param name="nGodAddition">神附加属性类型</param>
    /// <param name="nAddition">附加属性类型</param>
    /// <param name="infoAdditional">对应属性的数值</param>
    public bool GetItemAdditionInfo(uint idType, int nGodAddition, int nAddition, out ItemAdditionInfo infoAdditional)
    {
        if (m_mapItemAdditional.Count <= 0)
        {
            CreateAdditionalInfo();
        }

        // Ids are rounded down to a multiple of ten, so 410357 looks up the rows for 410350.
        idType = (idType / 10) * 10;

        bool bGod = nGodAddition > 0;
        int nAdd = 0;
        if (bGod)
        {
            nAdd = nGodAddition;
        }
        else
        {
            nAdd = nAddition;
        }

        // Convert.ToInt32(bool) gives 1 or 0, and that fills the type field of the key. God rows
        // are matched with addition type 1, plain rows with 0, and a positive nGodAddition takes
        // precedence over nAddition.
        int nUseGod = Convert.ToInt32(bGod);
        long nKey = idType;
        nKey = (nKey << 32) + (nUseGod << 16) + nAdd;

        // C# requires the out value on every path, so a miss returns false with a default struct.
        infoAdditional = new ItemAdditionInfo();

        ItemAdditionInfo outInfo;
        if (m_mapItemAdditional.TryGetValue(nKey, out outInfo))
        {
            // ItemAdditionInfo is a struct, so this is a copy, and the sums below never change the
            // stored row.
            infoAdditional = outInfo;
            if (bGod)
            {
                //Godaddition已经处理过了，要处理一下非Godaddition
                nKey = ((long)idType << 32) + nAddition;
                // With a god addition, the plain row (type field 0) is added on top for nine
                // stats, while nTrumpEffect keeps the god row's value. If the god row itself is
                // missing, the method returns false even when a plain row exists.
                if (m_mapItemAdditional.TryGetValue(nKey, out outInfo))
                {
                    infoAdditional.nAttackMax += outInfo.nAttackMax;
                    infoAdditional.nAttackMin += outInfo.nAttackMin;
                    infoAdditional.nDefense += outInfo.nDefense;
                    infoAdditional.nDexterity += outInfo.nDexterity;
                    infoAdditional.nDodge += outInfo.nDodge;
                    infoAdditional.nLife += outInfo.nLife;
                    infoAdditional.nMAttackMax += outInfo.nMAttackMax;
                    infoAdditional.nMAttackMin += outInfo.nMAttackMin;
                    infoAdditional.nMDef += outInfo.nMDef;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Professions 10, 20, 30, 50, 60 and 70 map to fixed string ids. Any other value is offset by
    /// 1000000, so 40 reads string 1000040.
    /// </summary>
    public static string GetProfessionalName(uint uProfession)
    {
        if (uProfession == 10)
        {
            return ND.GET_STR(30214);
        }
        if (uProfession == 20)
        {
            return ND.GET_STR(30215);
        }
        if (uProfession == 30)
        {
            return ND.GET_STR(30216);
        }
        if (uProfession == 50)
        {
            return ND.GET_STR(30217);
        }
        if (uProfession == 60)
        {
            return ND.GET_STR(30218);
        }
        if (uProfession == 70)
        {
            return ND.GET_STR(30219);
        }

        uint uStrID = 1000000 + uProfession;

        return ND.GET_STR(uStrID);
    }


    /// <summary>
    /// Number of levels held in each progress and trump table; file values beyond this count are
    /// ignored.
    /// </summary>
    const int _MAX_ADDITION = 12;
    /// <summary>
    /// Max progress per god addition level, 10000 unless the file overrides it.
    /// </summary>
    List<uint> m_uiGodAdditionMaxProgress = new List<uint>();
    List<uint> m_uiGodAdditionAddProgressEveryTime = new List<uint>();
    /// <summary>
    ///  神器合成 到达此进度出现小概率触发伯乐
    /// </summary>
   public  uint m_uiGodThirdGemAddProgressEveryTime;

    List<uint> m_uiIncrHurtTrumpAdditionExp = new List<uint>();
    List<uint> m_uiDecrHurtTrumpAdditionExp = new List<uint>();
    List<uint> m_uiAddBattleTrumpAdditionExp = new List<uint>();
    /// <summary>
    /// 神器合成 到达此进度触发伯乐
    /// </summary>
   public uint m_uiGodThirdGemMaxProgress;
    /// <summary>
    /// Defaults are set first so a missing file or short list leaves usable values; the file's
    /// GodAdditionExp list gives each god addition level's max progress.
    /// </summary>
    private void CreateGodMaxProgressInfo()
    {
        // The lists are appended to rather than overwritten, so this relies on running only while
        // they are empty. The per-time increments and both third-gem values keep these defaults,
        // because the file is not read for them.
        m_uiGodThirdGemAddProgressEveryTime = 20;
        m_uiGodThirdGemMaxProgress = 6000;
        int i;
        for (i = 0; i < _MAX_ADDITION; ++i)
        {
            m_uiGodAdditionMaxProgress.Add(10000);

            m_uiGodAdditionAddProgressEveryTime.Add(20);
        }

        MyAniFile file = new MyAniFile();
        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/GodAdditionExp.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            file.LoadIniFile(ms);
            ms.Close();
        }

        ArrayList values;


        // Each value of the GodAdditionExp entry, in order, replaces one level's max progress.
        values = (ArrayList)file.hashTable["GodAdditionExp"];
        if (values != null)
        {
            for (i = 0; i < values.Count && i < _MAX_ADDITION; ++i)
            {
                MyAniFile.IniValue it = (MyAniFile.IniValue)values[i];
                m_uiGodAdditionMaxProgress[i] = Convert.ToUInt32(it.value);
            }
        }

    }

    /// <summary>
    /// Fills the tables on first call; indices at or past the list length return 0.
    /// </summary>
    public uint GetGodAdditionMaxProgress(int uiGodAddition)
    {
        if (m_uiGodAdditionMaxProgress.Count <= 0)
        {
            CreateGodMaxProgressInfo();
        }

        if (uiGodAddition >= m_uiGodAdditionMaxProgress.Count)
        {
            return 0;
        }
        return m_uiGodAdditionMaxProgress[uiGodAddition];
    }
    /// <summary>
    /// 兵器祝福 当属性类型为ITEMSORT_TRUMP_INCR_HURT
    /// </summary>
    private void CreateTrumpAdditionExp()
    {
        // Each of the three tables gets 12 zero defaults. The matching entry of
        // GodAdditionExp.bytes then overrides as many levels as it lists, up to 12.
        int i;
        for (i = 0; i < _MAX_ADDITION; ++i)
        {
            m_uiIncrHurtTrumpAdditionExp.Add(0);
            m_uiDecrHurtTrumpAdditionExp.Add(0);
            m_uiAddBattleTrumpAdditionExp.Add(0);
        }

        MyAniFile file = new MyAniFile();
        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/GodAdditionExp.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            file.LoadIniFile(ms);
            ms.Close();
        }

        ArrayList values;

        values = (ArrayList)file.hashTable["IncrHurtTrumpAdditionExp"];
        if (values != null)
        {
            for (i = 0; i < values.Count && i < _MAX_ADDITION; ++i)
            {
                MyAniFile.IniValue it = (MyAniFile.IniValue)values[i];
                m_uiIncrHurtTrumpAdditionExp[i] = Convert.ToUInt32(it.value);
            }
        }

        values = (ArrayList)file.hashTable["DecrHurtTrumpAdditionExp"];
        if (values != null)
        {
            for (i = 0; i < values.Count && i < _MAX_ADDITION; ++i)
            {
                MyAniFile.IniValue it = (MyAniFile.IniValue)values[i];
                m_uiDecrHurtTrumpAdditionExp[i] = Convert.ToUInt32(it.value);
            }
        }

        values = (ArrayList)file.hashTable["AddBattleTrumpAdditionExp"];
        if (values != null)
        {
            for (i = 0; i < values.Count && i < _MAX_ADDITION; ++i)
            {
                MyAniFile.IniValue it = (MyAniFile.IniValue)values[i];
                m_uiAddBattleTrumpAdditionExp[i] = Convert.ToUInt32(it.value);
            }
        }


    }

    /// <summary>
    /// The level range is checked before the lazy load, so out-of-range levels return 0 without
    /// loading anything. Sorts other than the three trump kinds also return 0.
    /// </summary>
    public uint GetTrumpLevExp(eItemSort nSort, int nLev)
    {
        if (nLev < 0 || nLev >= _MAX_ADDITION)
        {
            return 0;
        }

        if (m_uiIncrHurtTrumpAdditionExp.Count <= 0 || m_uiDecrHurtTrumpAdditionExp.Count <= 0 || m_uiAddBattleTrumpAdditionExp.Count <= 0)
        {
            CreateTrumpAdditionExp();
        }

        uint uiValue = 0;
        if (eItemSort.ITEMSORT_TRUMP_INCR_HURT == nSort)
        {
            uiValue = m_uiIncrHurtTrumpAdditionExp[nLev];
        }
        else if (eItemSort.ITEMSORT_TRUMP_DECR_HURT == nSort)
        {
            uiValue = m_uiDecrHurtTrumpAdditionExp[nLev];
        }
        else if (eItemSort.ITEMSORT_TRUMP_ADD_BATTLE == nSort)
        {
            uiValue = m_uiAddBattleTrumpAdditionExp[nLev];
        }
        else
        {
            uiValue = 0;
        }

        return uiValue;
    }

    //-----------------------grade 怪物品阶-------------------------------------------------------
    struct MonsterQuality
    {
        /// <summary>
        /// 品阶名称
        /// </summary>
        public string szQualityLev;
        /// <summary>
        /// 品阶最低等级
        /// </summary>
        public int nMin;
        /// <summary>
        /// 品阶最高等级
        /// </summary>
        public int nMax;
    }
    /// <summary>
    /// Quality rows in file order. GetMonsterQuality returns the first match, so order decides
    /// overlapping ranges.
    /// </summary>
    List<MonsterQuality> m_vecMonsterQuality = new List<MonsterQuality>();
    /// <summary>
    /// Reads gb2312 text lines of the form name=min,max, skipping empty lines and lines starting
    /// with ',' or //. Rows with the wrong number of '=' or ',' parts are skipped, and rows whose
    /// numbers fail to convert are logged and dropped.
    /// </summary>
    private void CreateMonsterQuality()
    {
        TextAsset asset = ResManager.LoadAsset<TextAsset>("DataConfigs/grade.bytes");
        if (asset)
        {
            MemoryStream ms = new MemoryStream(asset.bytes);
            if (ms != null)
            {
                StreamReader br = new StreamReader(ms,Encoding.GetEncoding("gb2312"));
                while (!br.EndOfStream)
                {
                    string szString = br.ReadLine();
                    int nLen = szString.Length;
                    if (nLen <= 0)
                    {
                        continue;
                    }

                    if (szString[0] == ',')
                    {
                        continue;
                    }

                    if (szString[0] == '/' && szString[1] == '/')
                    {
                        continue;
                    }

                    string[] szSplits = szString.Split('=');
                    if (szSplits.Length != 2)
                    {
                        continue;
                    }

                    string[] szSplits1 = szSplits[1].Split(',');
                    if (szSplits1.Length != 2)
                    {
                        continue;
                    }

                    MonsterQuality info;
                    info.szQualityLev = szSplits[0].Trim();
                    try
                    {
                        info.nMin = Convert.ToInt32(szSplits1[0]);
                        info.nMax = Convert.ToInt32(szSplits1[1]);
                        m_vecMonsterQuality.Add(info);
                    }
                    catch (Exception e)
                    {
                        LogModule.Warn("CreateMonsterQuality Except:{0}, StackTrace:{1}",e.ToString(),e.StackTrace);
                        continue;
                    }

                   
                }

                br.Close();
                ms.Close();
            }

        }
        
    }

    /// <summary>
    /// Returns the name of the first row with min &lt;= nLev &lt; max. With rows A=1,10 and
    /// B=10,20, level 10 gives B. No match gives an empty string.
    /// </summary>
    public string GetMonsterQuality(int nLev)
    {
        if (m_vecMonsterQuality.Count <= 0)
        {
            CreateMonsterQuality();
        }

        for (int i = 0; i < m_vecMonsterQuality.Count; ++i )
        {
            MonsterQuality info = m_vecMonsterQuality[i];
            if (nLev >= info.nMin && nLev < info.nMax)
            {
                return m_vecMonsterQuality[i].szQualityLev;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Follows GetPetSpriteEx: it returns null with bFind true when the config lacks the Tantle
    /// entry, and a fixed fallback icon with bFind false when the asset fails to load.
    /// </summary>
    public Sprite GetPetTantleIcon(uint uItemType, out bool bFind, out string strFilePath)
    {
        string szName = string.Format("Tantle{0}", uItemType);

        bFind = true;

        string szPath = GetFramePath(szName, eAniType.PetTantleIcon_ANI);
        strFilePath = szPath;
        if (szPath == "")
        {
            return null;
        }
        szPath = string.Format("Textures/Atlas/{0}", szPath);

        Sprite sp = ResManager.LoadAssetMulti<Sprite>(szPath);
        if (sp != null)
        {
            return sp;
        }

        bFind = false;
        szPath = string.Format("Textures/Atlas/{0}", "data/ItemMinIcon/99999999.png");
        return ResManager.LoadAssetMulti<Sprite>(szPath);
    }
    //-----------------------additional---------------------------
    public struct ItemAdditionInfo
    {
        public int nLife;
        public int nAttackMax;
        public int nAttackMin;
        public int nDefense;
        public int nMAttackMax;
        public int nMAttackMin;
        public int nMDef;
        public int nDexterity;
        public int nDodge;
        public int nTrumpEffect;
    }
}
