/*
 * Models one inventory entry, either an item or a pet, mount or egg carried as an item, as a copy
 * of its config row plus per-instance state set through setters. Create looks the type id up in
 * the item config and copies that row field by field into m_ItemInfo. Many pet setters then write
 * pet stats into item slots of m_ItemInfo, such as attack, defense, gem, magic and amount, so what
 * those slots mean depends on whether the entry is a pet. The decimal digits of the type id drive
 * classification: ItemGetSort, GetSubType, GetPackageType, GetQuality and the monster-type tests
 * each cut it apart with / and %. InitDeadLineInfo turns a server minute count or packed date into
 * seconds plus a status, and GetDeadLine and GetDeadLineText format that for display.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DataConfig;

/// <summary>
/// A plain class, not a Unity component: it is built with new, which resets the pet counters, and
/// then filled by Create and the setters.
/// </summary>
public class Item
{
    /// <summary>
    /// Values 0 to 3 combine two low bits, 1 for disappear and 2 for monopoly, so 3 means both.
    /// From 4 upward each constant is a single bit, so these values can be ORed into one mask.
    /// </summary>
    public const int _NOT_MONOPOLY_NOT_DISAPPEAR = 0;
    public const int _NOT_MONOPOLY_DISAPPEAR = 1;
    public const int _MONOPOLY_NOT_DISAPPEAR = 2;
    public const int _MONOPOLY_DISAPPEAR = 3;
    public const int _MONOPOLY_DROPCONFIRM = 4;
    public const int _MONOPOLY_SELLCONFIRM = 8;
    public const int _MONOPOLY_NOTDROP = 16;
    public const int _MONOPOLY_NOT_SELL = 32;
    /// <summary>
    /// 0x40 is 64, the single bit between 32 and 128, so it can sit in the same mask as the
    /// neighbouring flags.
    /// </summary>
    public const int _CARRY_WOOD_DISABLE_MASK = 0x40; //最多可携带的木柴数限制

    //丹药相关
    public const int _DIECANTUSE_CONFIRM = 128;

    //不可上架
    public const int _MONOPOLY_CAN_NOT_DROP = 512;

    // 物品属性

    /////////////////// 道具附加信息 /////////////////////
    public const long _NO_OWN_MONOPOLY_TYPE = 0;
    /// <summary>
    /// These long flags are tested against the uint MonopolyType by TestOwnMonopolyType, which
    /// casts them to uint. Every value here fits in 32 bits. Item bits sit in the low byte; the pet
    /// bits lie higher up.
    /// </summary>
    public const long _MONOPOLY_ITEM_SPEC = 1;			// 此装备为专属
    public const long _MONOPOLY_ITEM_ESPEC = 2;			// 此装备为双人专属
    public const long _MONOPOLY_ITEM_CANBEROBBERY = 4; // 物品可以被抢夺
    public const long _MONOPOLY_ITEM_BROOD_TASK = 0x00000010; //孵化任务的道具
    public const long _MONOPOLY_ONLINE_TIME_LIMIT = 0x00000020; //在线时长道具
    public const long _MONOPOLY_PET_SPEC = 0x1000000;					//此宠物为专属
    public const long _MONOPOLY_PET_ESPEC = 0x2000000;				//此宠物为双人专属
    public const long _MONOPOLY_PET_REBUILD = 0x00010000;				///<	重生结果
    public const long _MONOPOLY_PET_BROOD_TASK = 0x10000000;	/// 孵化任务的宠物
    public const long _MONOPOLY_ITEM_CREDIT = 0x00000040;			//6时 天帝的赠礼
    public const long _MONOPOLY_PET_CREDIT = 0x40000000;			//30时 天帝的赠礼


    //	物品deadline
    private const int _MONOPOLY_ITEM_INFO_SELL = 1;	//出售
    /// <summary>
    /// Sequential codes 1 to 11, not bit flags, so they are meant to be compared with ==, not
    /// masked.
    /// </summary>
    private const int _MONOPOLY_ITEM_INFO_PAWN = 2;	//当铺
    private const int _MONOPOLY_ITEM_INFO_PAIMAI = 3;//拍卖
    private const int _MONOPOLY_ITEM_INFO_DROP = 4;	//丢弃
    private const int _MONOPOLY_ITEM_INFO_TRADE = 5;	//交易
    private const int _MONOPOLY_ITEM_INFO_ITEM = 6;	//物品
    private const int _MONOPOLY_ITEM_INFO_PET = 7;	//宠物
    private const int _MONOPOLY_ITEM_INFO_CHSELL = 8;//出先
    private const int _MONOPOLY_ITEM_INFO_SHENGSHOU = 9;//圣兽
    private const int _MONOPOLY_ITEM_INFO_JIFEN = 10;//积分行动的js
    private const int _MONOPOLY_ITEM_INFO_CHEGG = 11;//蛋的js

    /// <summary>
    /// The _THUN type ids are the plain ones plus 8000, for example 1071520 and 1079520.
    /// GetMonsterItemNormalType maps thousands digit 9 back to 1, so both ids normalise to the same
    /// base type.
    /// </summary>
    private const int ITEMTYPE_YEARPET2_FIRST = 1071520;
    private const int ITEMTYPE_YEARPET2_SECOND = 1071521;
    private const int ITEMTYPE_YEARPET2_THIRD = 1071522;
    private const int ITEMTYPE_YEARPET2_FIRST_THUN = 1079520;
    private const int ITEMTYPE_YEARPET2_SECOND_THUN = 1079521;
    private const int ITEMTYPE_YEARPET2_THIRD_THUN = 1079522;
    private const int ITEMTYPE_YEARPET2_EGG = 1081520;
    private const int ITEMTYPE_YEARPET2_GIFT = 729061;

    private const int ITEMTYPE_PW_PROTECT_AWARD = 832001;	//密保奖励
    private const int ITEMTYPE_PHONE_BINDER_AWARD = 832002;	//绑定手机奖励

    /// <summary>
    /// IsGoddessEatItem tests against this pair with &gt;= and &lt;=, so both 1027000 and 1028000
    /// themselves count as goddess-eating items.
    /// </summary>
    private const int ITEMTYPE_GODDESS_EAT_BEGIN = 1027000; //吃掉女神需要此类道具
    private const int ITEMTYPE_GODDESS_EAT_END = 1028000;

    /// <summary>
    /// GetQuality yields these values. 0 to 4 are ordinary tiers and 5 to 9 are god tiers.
    /// GetGodAdditionExp and GetGem3Exp use QUALITY_GOD_LEV_1 as the lowest god tier, and anything
    /// above 9 falls to the default cases of the quality switches.
    /// </summary>
    private const int QUALITY_FANG_PIN = 0;
    private const int QUALITY_LIANG_PIN = 1;
    private const int QUALITY_SHANG_PIN = 2;
    private const int QUALITY_JING_PIN = 3;
    private const int QUALITY_JI_PIN = 4;
    public const int QUALITY_GOD_LEV_1 = 5;
    public const int QUALITY_GOD_LEV_2 = 6;
    public const int QUALITY_GOD_LEV_3 = 7;
    public const int QUALITY_GOD_LEV_4 = 8;
    public const int QUALITY_GOD_LEV_5 = 9;

    /// <summary>
    /// CurrentNeedGodRankSoul multiplies GodRank by 200, so rank 3 needs 600. GetStarLev divides
    /// QualityLev by 100, so 350 gives 3 stars. GOD_RANK_SOUL_MAX equals GOD_RANK_MAX times
    /// GOD_RANK_SOUL_MODULUS.
    /// </summary>
    public const int GOD_RANK_SOUL_MODULUS = 200;		// 神格判断基值
    public const int GOD_RANK_SOUL_STAR_MODULUS = 100;	// 神格星级判断基值
    public const int GOD_RANK_MAX = 10;					// 最高神格
    public const int GOD_RANK_SOUL_MAX = 2000;	  // 最高神格魂魄

    /// <summary>
    /// m_id is the instance id, and zero means an empty slot for IsNullItem. m_idItemType is the
    /// type id set by Create. Several tests read m_idItemType, while GetSort, GetSubType and IsPet
    /// read m_ItemInfo.uID, which only Copy sets.
    /// </summary>
    public uint m_id;
    public uint m_idItemType;
    public uint m_Amount;

    /// <summary>
    /// Holds seconds, either the remaining countdown or an inactive duration, as written by
    /// InitDeadLineInfo. After an already expired packed date it keeps the raw packed value
    /// instead. Only the status matters then, because GetDeadLineText shows a fixed string for
    /// INVALIDATE.
    /// </summary>
    int m_unDeadLineTimes;
    public int m_uMaxDeadLineTime;
    ITEM_DEADLINE_STATUS m_eDeadLineStatus;

    public string m_strForgeName;

    bool m_bSoulMainPet; //比在线礼卷还高的主宠.

    /// <summary>
    /// These are pet stats that have no slot of their own in ItemType. Some reuse names of item
    /// fields: m_dwMagicAttackModify holds pet minimum magic attack and m_dwOriginalAmountLimit
    /// holds pet maximum life.
    /// </summary>
    uint m_dwMagicAttackModify;
    uint m_dwOriginalAmountLimit;
    uint m_ucMagic4;
    uint m_ucMagic5;
    /// <summary>
    /// The packed base stats keep two decimal digit pairs. For example, 1234 gives a minimum or
    /// physical part of 12 and a maximum or magic part of 34; see GetInitMinPhy and the related
    /// getters.
    /// </summary>
    uint m_dwInitPhy;
    uint m_dwInitMagic;
    uint m_dwInitDef;
    uint m_nInitLife;
    uint m_nSecKill;
    uint m_usSagacity;
    uint m_usWisdom;
    uint m_nLNeiDanLev;
    uint m_nLianDanMiracleLev;
    uint m_dwInitPhyOrg;
    uint m_dwInitMagicOrg;
    uint m_dwInitDefOrg;
    uint m_nInitLifeOrg;
    Int64 m_i64MonsterExp;
    uint m_nExpType;
    uint m_nGodExpType;
    /// <summary>
    /// SetEggHatchTime writes these two fields together. One is the availability value passed in,
    /// and the other is the system time at which that value was received.
    /// </summary>
    uint m_dwAvailabeTime;
    uint m_dwReturnHatchTime;
    uint m_uiTrumpCurExp;
    uint m_dwGrow;
    uint m_dwGemAtkType;
    uint m_dwWarGhostExp;
    uint m_ucGem3;
    uint m_uiCurExp3;

    // 装备附加属性
    ITEM_GOD_ADDITION m_sGodAddition = new ITEM_GOD_ADDITION();

    /// <summary>
    /// These four attack slots and the special effect are plain storage, reached only through their
    /// own Set/Get pairs.
    /// </summary>
    uint m_dwEudemonAttack1;
    uint m_dwEudemonAttack2;
    uint m_dwEudemonAttack3;
    uint m_dwEudemonAttack4;

    uint m_dwSpecialEffect;

    /// <summary>
    /// The equipment lock status set here is separate from the pet lock bit 0x8 in
    /// MonsterSpecialFlag that IsMonsterLocked tests.
    /// </summary>
    uint m_dwLocked;

    /// <summary>
    /// An empty string means no custom name, and the MonsterName getter then falls back to the
    /// config name.
    /// </summary>
    string m_MonsterName = "";


    public int GetDeadLineTimes()
    {
        return m_unDeadLineTimes;
    }

    /// <summary>
    /// Overwrites the seconds without touching the status, so callers must keep the two consistent;
    /// GetDeadLineText reads both.
    /// </summary>
    public void SetDeadLineTimes(int unTimes)
    {
        m_unDeadLineTimes = unTimes;
    }

    public ITEM_DEADLINE_STATUS GetDeadLineStatus()
    {
        return m_eDeadLineStatus;
    }

    public void SetDeadLineStatus(ITEM_DEADLINE_STATUS state)
    {
        m_eDeadLineStatus = state;
    }

    /// <summary>
    /// An instance-owned object. Copy assigns into its fields rather than keeping the config row,
    /// so later pet setters that write into it leave the config row unchanged.
    /// </summary>
    public ItemType m_ItemInfo = new ItemType();


    /// <summary>
    /// m_ItemInfo is already allocated by its field initializer here, so the null checks in GetSort
    /// and GetPackageType only matter if someone assigns null to the public field.
    /// </summary>
    public Item()
    {
        InitPet();
    }


    /// <summary>
    /// uID is copied first so that GetPackageType below classifies by the new type. For types in
    /// the pet package, the combat, luck, gem, magic, amount and status fields are skipped, because
    /// pet setters store stats in those slots (level in usAmountLimit, fidelity in usAmount, damage
    /// type in ucGem1). A repeated Copy therefore keeps those pet stats.
    /// </summary>
    public void Copy(ItemType pItem)
    {
        m_ItemInfo.uID = pItem.uID;
        m_ItemInfo.szName = pItem.szName;
        m_ItemInfo.ucRequiredProfession = pItem.ucRequiredProfession;
        m_ItemInfo.ucRequiredWeaponSkill = pItem.ucRequiredWeaponSkill;
        m_ItemInfo.ucRequiredLevel = pItem.ucRequiredLevel;
        m_ItemInfo.ucRequiredSex = pItem.ucRequiredSex;
        m_ItemInfo.usRequiredForce = pItem.usRequiredForce;
        m_ItemInfo.usRequiredSpeed = pItem.usRequiredSpeed;
        m_ItemInfo.usRequiredHealth = pItem.usRequiredHealth;
        m_ItemInfo.usRequiredSoul = pItem.usRequiredSoul;
        m_ItemInfo.ucMonopoly = pItem.ucMonopoly;
        m_ItemInfo.usWeight = pItem.usWeight;
        m_ItemInfo.uPrice = pItem.uPrice;
        // For example, type 1071520 is a consumable with sub type band 70000, so it lands in
        // PACKAGE_PET and the block below is skipped.
        if (GetPackageType() != ItemContainer.Type.PACKAGE_PET)
        {
            m_ItemInfo.dwMaxAttack = pItem.dwMaxAttack;
            m_ItemInfo.dwMinAttack = pItem.dwMinAttack;
            m_ItemInfo.dwMagicAttack = pItem.dwMagicAttack;
            m_ItemInfo.dwMagicDefence = pItem.dwMagicDefence;
            m_ItemInfo.dwDefense = pItem.dwDefense;
            m_ItemInfo.uLuck = pItem.uLuck;
            m_ItemInfo.ucGem1 = pItem.ucGem1;
            m_ItemInfo.ucMagic1 = pItem.ucMagic1;
            m_ItemInfo.ucMagic2 = pItem.ucMagic2;
            m_ItemInfo.ucMagic3 = pItem.ucMagic3;
            m_ItemInfo.usAmountLimit = pItem.usAmountLimit;
            m_ItemInfo.usAmount = pItem.usAmount;
            m_ItemInfo.ucStatus = pItem.ucStatus;
        }
        m_ItemInfo.usDexterity = pItem.usDexterity;
        m_ItemInfo.usDodge = pItem.usDodge;
        m_ItemInfo.sLife = pItem.sLife;
        m_ItemInfo.sMana = pItem.sMana;
        //实际为道具的物理防御力和魔法防御力
        m_ItemInfo.ucGem2 = pItem.ucGem2;
        m_ItemInfo.usRange = pItem.usRange;
        m_ItemInfo.usAttackSpeed = pItem.usAttackSpeed;
        m_ItemInfo.nHitarte = pItem.nHitarte;
        m_ItemInfo.usTarget = pItem.usTarget;
        m_ItemInfo.uEPrice = pItem.uEPrice;
        m_ItemInfo.Official1 = pItem.Official1;
        m_ItemInfo.Official2 = pItem.Official2;
        m_ItemInfo.Official3 = pItem.Official3;
        m_ItemInfo.Official4 = pItem.Official4;
        m_ItemInfo.Official5 = pItem.Official5;
        m_ItemInfo.Official6 = pItem.Official6;
        m_ItemInfo.Official7 = pItem.Official7;
        m_ItemInfo.Official8 = pItem.Official8;
        m_ItemInfo.Official9 = pItem.Official9;
        m_ItemInfo.Official10 = pItem.Official10;
        m_ItemInfo.Official11 = pItem.Official11;
        m_ItemInfo.Official12 = pItem.Official12;
        m_ItemInfo.Official13 = pItem.Official13;
        m_ItemInfo.dwSoulValue = pItem.dwSoulValue;
        m_ItemInfo.nReqGod = pItem.nReqGod;
        m_ItemInfo.ucRequiredGodLevel = pItem.ucRequiredGodLevel;
        m_ItemInfo.dwCanBeOffer = pItem.dwCanBeOffer;
        m_ItemInfo.usDemon = pItem.usDemon;
        m_ItemInfo.dwTimePrice = pItem.dwTimePrice;
        m_ItemInfo.dwFlagBit = pItem.dwFlagBit;
        m_ItemInfo.dwGrowthSec = pItem.dwGrowthSec;
        m_ItemInfo.dwSacrificePoint = pItem.dwSacrificePoint;
        m_ItemInfo.ucEquipType = pItem.ucEquipType;
        m_ItemInfo.ucBagType = pItem.ucBagType;
        m_ItemInfo.bCanCompose = pItem.bCanCompose;
        m_ItemInfo.uCallupID = pItem.uCallupID;
        m_ItemInfo.uMagicType = pItem.uMagicType;
        m_ItemInfo.szGetDesc = pItem.szGetDesc;
        m_ItemInfo.szDesc = pItem.szDesc;
    }


    /// <summary>
    /// Always returns true. m_id and m_idItemType are set even when the type is unknown; in that
    /// case only the name and description are replaced by fallback strings, and the rest of
    /// m_ItemInfo, including uID, keeps its earlier values. Call this before any method that
    /// classifies through m_ItemInfo.uID.
    /// </summary>
    public bool Create(uint id, uint idItemType)
    {
        m_id = id;
        m_idItemType = idItemType;
        DataConfig.ItemType pItemInfo = Singleton<GameContents>.Get().itemConfig.GetItemInfoByTypeId(idItemType);
        if (null == pItemInfo)
        {
            Debug.Log(string.Format("idtype {0}不存在", idItemType));
            m_ItemInfo.szName = ND.GET_STR(30179);
            m_ItemInfo.szDesc = ND.GET_STR(30180);
        }
        else
        {
            Copy(pItemInfo);
        }
        return true;
    }

    /// <summary>
    /// A slot counts as empty by instance id alone; a nonzero m_idItemType with m_id 0 is still
    /// empty.
    /// </summary>
    public bool IsNullItem()
    {
        if (null == m_ItemInfo || m_id == 0)
        {
            return true;
        }
        return false;
    }



    //读取物品限时的信息
    public int InitDeadLineInfo(int unTimes)
    {
        // The return value is 1 when the item needs a live countdown (status ACTIVE), otherwise 0.
        // Online-time items count minutes of play: 0 means expired, and for example 90 gives
        // ACTIVE with 5400 seconds. Other items treat 0 as no deadline and 1 to 99999999 as an
        // unstarted duration in minutes (INACTIVE). Values from 100000000 upward hold a packed
        // expiry date.
        int day_deadline = 0;
        if (TestOwnMonopolyType(_MONOPOLY_ONLINE_TIME_LIMIT))
        {
            //在线时长限制道具
            if (unTimes == 0)
            {
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE;
                m_unDeadLineTimes = 0;
                return day_deadline;
            }
            m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE;
            m_unDeadLineTimes = unTimes * 60;
            day_deadline = 1;//在线时长道具需倒计时显示
        }
        else
        {
            //固定时长的道具
            if (unTimes == 0)
            {
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE;
                m_unDeadLineTimes = 0;
                return day_deadline;
            }
            //分钟数上限为1亿，所以大于1亿的都是固化时间
            if (unTimes > 0 && unTimes < 100000000)
            {
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INACTIVE;
                m_unDeadLineTimes = unTimes * 60;
            }
            //超过亿的时间是固化的物品过期时间
            else if (unTimes >= 100000000)
            {
                // The packed layout reads the decimal digits as YY MM DD hh mm, with the year
                // taken as YY plus 2000. Each line keeps one pair of digits by taking a remainder
                // and then dividing.
                int year = unTimes / 100000000 + 2000;
                int month = (unTimes % 100000000) / 1000000;//取百万与亿之间的部分
                int date = (unTimes % 1000000) / 10000;//取万与百万之间的部分
                int hour = (unTimes % 10000) / 100;//取千与万之间的部分
                int minute = unTimes % 100;//小于1000的部分
                // The current time is built from UTC now, minus the hero data's system time
                // offset, plus a zone term made from the device UTC offset and ServerZone. This
                // puts it on the same clock as the packed target before the comparison.
                long nCurTimeStamp = Base.TimeStamp.GetUtcNowTimeStampLong();
                nCurTimeStamp -= Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(false);
                long zone = -Base.TimeStamp.GetTimeUtcOffset() - Singleton<GameManager>.Instance.heroDataPool.ServerZone;
                nCurTimeStamp += zone; //转换为玩家当前的本地时间戳
                // The DateTime constructor throws if a packed field is out of range, for example a
                // month of 13 or a day of 0, so the packed value has to hold a real calendar time.
                DateTime destinationTime = new DateTime(year, month, date, hour, minute, 0);
                 DateTime curTime = Base.TimeStamp.StampToDateTime(nCurTimeStamp.ToString());

                // Once the target is reached or passed, the item is marked INVALIDATE and the
                // method returns 0. Otherwise the remaining whole seconds are stored, with the int
                // cast dropping any fraction, and it returns 1.
                if (curTime >= destinationTime)
                {
                    m_unDeadLineTimes = unTimes;
                    m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE;
                }
                else
                {
                    m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE;
                    m_unDeadLineTimes = (int)(destinationTime - curTime).TotalSeconds;
                    day_deadline = 1;
                }
            }
        }
        return day_deadline;
    }

    //获取时间天数
    public void GetDeadLine(out int nDays, out int nHours, out int nMinutes, out int nSeconds)
    {
        // Splits the stored seconds into days plus the rest. For example, 93784 seconds gives 1
        // day, 2 hours, 3 minutes and 4 seconds.
        nDays = m_unDeadLineTimes / 86400;
        nHours = (m_unDeadLineTimes % 86400) / 3600;
        nMinutes = (m_unDeadLineTimes % 86400) % 3600 / 60;
        nSeconds = (m_unDeadLineTimes % 86400) % 3600 % 60;
    }
    public void GetDeadLine(out int nHours, out int nMinutes, out int nSeconds)
    {
        // Hours are not capped at 24 here, so 93784 seconds gives 26 hours, 3 minutes and 4
        // seconds. Online-time items use this form.
        nHours = m_unDeadLineTimes / 3600;
        nMinutes = m_unDeadLineTimes % 3600 / 60;
        nSeconds = m_unDeadLineTimes % 3600 % 60;
    }

    /// <summary>
    /// Returns an empty string for status NONE. Online items show red expired text, or an
    /// hours/minutes/seconds countdown in blue. Other items show the largest unit in blue while
    /// INACTIVE, two units in red while ACTIVE, and fixed red text once expired. The argument
    /// counts passed to each ND.GET_STR format must match the placeholders in those strings.
    /// </summary>
    public string GetDeadLineText()
    {
        string strInfo = "";
        string strFormatMsg = "<color=#0080ffff>{0}</color>";
        if (GetDeadLineStatus() != ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE)
        {
            //判断是否为在线时间道具
            if (TestOwnMonopolyType(_MONOPOLY_ONLINE_TIME_LIMIT))
            {
                if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE == GetDeadLineStatus())
                {
                    strFormatMsg = "<color=#ff0000ff>{0}</color>";
                    strInfo = ND.GET_STR(30313);
                    strInfo = string.Format(strFormatMsg, strInfo);
                }
                else
                {
                    // Any online-item status other than INVALIDATE takes this branch.
                    // InitDeadLineInfo only gives online items INVALIDATE or ACTIVE.
                    int nHour, nMinute, nSec;
                    GetDeadLine(out nHour, out nMinute, out nSec);
                    strInfo = string.Format(ND.GET_STR(30314), nHour, nMinute, nSec);
                    strInfo = string.Format(strFormatMsg, strInfo);
                }
            }
            else
            {
                int nDay, nHour, nMinute, nSec;
                GetDeadLine(out nDay, out nHour, out nMinute, out nSec);

                if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INACTIVE == GetDeadLineStatus())
                {
                    // Only the largest nonzero unit is shown. For example, 5400 seconds gives 0
                    // days and 1 hour, so the hour string is used with 1.
                    if (nDay > 0)
                    {
                        strInfo = string.Format(ND.GET_STR(30315), nDay);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                    else if (nHour > 0)
                    {
                        strInfo = string.Format(ND.GET_STR(30316), nHour);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                    else
                    {
                        strInfo = string.Format(ND.GET_STR(30317), nMinute);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                }
                else if (GetDeadLineStatus() == ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE)
                {
                    strFormatMsg = "<color=#ff0000ff>{0}</color>";
                    // Two adjacent units are shown. For example, 93784 seconds uses the day string
                    // with 1 day and 2 hours; under one hour it falls to minutes and seconds.
                    if (nDay > 0)
                    {
                        strInfo = string.Format(ND.GET_STR(30318), nDay, nHour);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                    else if (nHour > 0)
                    {
                        strInfo = string.Format(ND.GET_STR(30319), nHour, nMinute);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                    else
                    {
                        strInfo = string.Format(ND.GET_STR(30320), nMinute, nSec);
                        strInfo = string.Format(strFormatMsg, strInfo);
                    }
                }
                else if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE == GetDeadLineStatus())
                {
                    strFormatMsg = "<color=#ff0000ff>{0}</color>";
                    strInfo = string.Format(ND.GET_STR(30321));
                    strInfo = string.Format(strFormatMsg, strInfo);
                }
            }
        }
        else
        {
            strInfo = "";
        }
        return strInfo;
    }

    /// <summary>
    /// A null config object defaults to the bag. GetSubType returns -1 for sorts it doesn't handle,
    /// but only the consumable sort reaches the band tests, and there the sub type is always id %
    /// 100000.
    /// </summary>
    public ItemContainer.Type GetPackageType()
    {
        if (null == m_ItemInfo)
        {
            return ItemContainer.Type.PACKAGE_BAG;
        }

        // Only the consumable sort (10) holds pets and eggs; the sub type's ten-thousands band 7
        // means pet and 8 means egg. Example type 1071520 has sub type 71520, band 70000, so it
        // goes to the pet package.
        if (GetSort() == eItemSort.ITEMSORT_EXPEND)
        {
            if (GetSubType() / 10000 * 10000 == 70000)
            {
                return ItemContainer.Type.PACKAGE_PET;	 //7元素	宠物
            }

            if (GetSubType() / 10000 * 10000 == 80000)
            {
                return ItemContainer.Type.PACKAGE_EGG;	  //8元素 蛋
            }
            return ItemContainer.Type.PACKAGE_BAG;
        }
        else
        {
            return ItemContainer.Type.PACKAGE_BAG;
        }
    }

    /// <summary>
    /// Classifies by m_ItemInfo.uID, which Copy sets, not by m_idItemType.
    /// </summary>
    public eItemSort GetSort()
    {
        if (null == m_ItemInfo)
        {
            return eItemSort.ITEMSORT_INVALID;
        }
        return ItemGetSort(m_ItemInfo.uID);
    }

    /// <summary>
    /// Reads digits of the type id only, with no config lookup, so it also serves ids that have no
    /// Item instance.
    /// </summary>
    public static eItemSort ItemGetSort(uint idType)
    {
        eItemSort dwSort = eItemSort.ITEMSORT_INVALID;//存储一个物品的类型

        // (id % 10000000) / 100000 keeps the hundred-thousands and millions digits, 0 to 99;
        // digits from ten million up are ignored. For example, 1071520 gives 10, which is the
        // consumable sort. For 115000 the result is 1, and (115000 % 1000000) / 10000 gives 11,
        // which is a helmet.
        switch ((idType % 10000000) / 100000)
        {
            case 1:// 装备类?
                switch ((idType % 1000000) / 10000)
                {
                    case 11: dwSort = eItemSort.ITEMSORT_HELMET; break;
                    case 12: dwSort = eItemSort.ITEMSORT_NECKLACE; break;
                    case 13: dwSort = eItemSort.ITEMSORT_ARMOR; break;
                    case 14: dwSort = eItemSort.ITEMSORT_TREASURE; break;
                    case 15: dwSort = eItemSort.ITEMSORT_RING; break;
                    case 16: dwSort = eItemSort.ITEMSORT_SHOES; break;
                    case 18: dwSort = eItemSort.ITEMSORT_MOUNT; break;
                    case 19: dwSort = eItemSort.ITEMSORT_MANTLE; break;		// 披肩饰品
                    default:
                        dwSort = eItemSort.ITEMSORT_INVALID;
                        break;
                }
                break;
            case 2:
                dwSort = eItemSort.ITEMSORT_CASTLEITEM;
                break;
            case 4:// 单手武器类
                dwSort = eItemSort.ITEMSORT_WEAPON_SINGLE_HAND;
                break;
            case 5:// 双手武器类
                dwSort = eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND;
                break;
            case 6: 	// 坐骑
                dwSort = eItemSort.ITEMSORT_MOUNT;
                break;
            case 7: 	// 其他
                dwSort = eItemSort.ITEMSORT_OTHER;
                break;
            case 8: 	// 增加类
                dwSort = eItemSort.ITEMSORT_INCREMENT;
                break;
            case 9: 	// 盾牌
                dwSort = eItemSort.ITEMSORT_SHIELD;
                break;
            case 10: 	// 消耗类
                dwSort = eItemSort.ITEMSORT_EXPEND;
                break;
            case 11: 	// 法宝
                // Sort 11 needs ten-thousands digit 1 and then a hundreds pair of 0, 1 or 2. For
                // example, 1110100 gives 11, then 1, then 1, which is TRUMP_DECR_HURT. Any other
                // combination stays ITEMSORT_INVALID.
                switch ((idType % 100000) / 10000)
                {
                    case 1:
                        switch ((idType % 10000) / 100)
                        {
                            case 0: dwSort = eItemSort.ITEMSORT_TRUMP_INCR_HURT; break;	// 强攻类
                            case 1: dwSort = eItemSort.ITEMSORT_TRUMP_DECR_HURT; break; 	// 符族
                            case 2: dwSort = eItemSort.ITEMSORT_TRUMP_ADD_BATTLE; break;	// 增益类
                        }
                        break;
                }
                break;
            case 12:
                dwSort = eItemSort.ITEMSORT_WEAPON_SINGLE_HAND;
                break;
            case 13:
            case 14:
                // Sorts 13 and 14 pick the slot from the ten-thousands digit alone. For example,
                // 1330000 gives 133 % 10 = 3, which is armor. Digits without a case stay invalid.
                switch ((idType/10000)%10)
                {
                    case 1: dwSort = eItemSort.ITEMSORT_HELMET; break;
                    case 2: dwSort = eItemSort.ITEMSORT_NECKLACE; break;
                    case 3: dwSort = eItemSort.ITEMSORT_ARMOR; break;
                    case 6: dwSort = eItemSort.ITEMSORT_SHOES; break;
                }
                break;
            case 15: 	// 新坐骑
                dwSort = eItemSort.ITEMSORT_MOUNT_NEW;
                break;
            default:
                dwSort = eItemSort.ITEMSORT_INVALID;
                break;
        }
        return dwSort;
    }

    public int GetSubType()
    {
        // Reads m_ItemInfo.uID with no null check, unlike GetSort.
        return GetSubType(m_ItemInfo.uID);
    }

    /// <summary>
    /// Only sorts 4, 5, 7, 8 and 10 have a sub type, the last five digits; every other sort returns
    /// -1. For example, 1071520 gives 71520.
    /// </summary>
    public static int GetSubType(uint idType)
    {
        int nSubType = -1;
        switch ((idType % 10000000) / 100000)
        {
            case 7://其它    //LinearItemIndex
            case 8://增加类  //物品少于十万个的使用类型
            case 10://消耗类 //
                nSubType = (int)(idType % 100000);
                break;
            case 4: 	// 单手武器类
            case 5: 	// 双手武器类
                nSubType = (int)(idType % 100000);
                break;
            default:
                break;
        }
        return nSubType;
    }

    //检查物品是不是宠物
    public bool IsPet()
    {
        // (uID % 10000000) / 10000 == 107 means sort 10 with ten-thousands digit 7. This is the
        // same condition under which GetPackageType picks PACKAGE_PET; for example, 1071520 gives
        // 107.
        if ((m_ItemInfo.uID % 10000000) / 10000 == 107)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A custom name wins when it is non-empty, and setting "" brings back the config name.
    /// Assigning null makes the getter return null, because null differs from "" in this
    /// comparison.
    /// </summary>
    public string MonsterName
    {
        get
        {
            if (m_MonsterName != "")
            {
                return m_MonsterName;
            }
            else if (null != m_ItemInfo)
            {
                return m_ItemInfo.szName;
            }
            return "null itemtype";
        }
        set { m_MonsterName = value; }
    }

    public void SetMonsterName(string pszName)
    {
        this.MonsterName = pszName;
    }

    public string GetMonsterName()
    {
        return MonsterName;
    }

    /// <summary>
    /// Holds ownership bits from the _MONOPOLY_ITEM_* and _MONOPOLY_PET_* constants.
    /// TestOwnMonopolyType and IsSystemPresent test it for any overlapping bit.
    /// </summary>
    private uint MonopolyType { get; set; }

    public void SetOwnMonopolyType(uint dwType)
    {
        MonopolyType = dwType;
    }

    public uint GetOwnMonopolyType()
    {
        return MonopolyType;
    }

    /// <summary>
    /// These wrap the same m_ItemInfo slots that SetMonsterFidelity and SetMonsterLev write for
    /// pets, so on a pet Amount is its fidelity and AmountLimit is its level.
    /// </summary>
    public uint Amount
    {
        get { return m_ItemInfo.usAmount; }
        set { m_ItemInfo.usAmount = value; }
    }

    public uint AmountLimit
    {
        get { return m_ItemInfo.usAmountLimit; }
        set { m_ItemInfo.usAmountLimit = value; }
    }

    //收获等级宝石 存放经验值
    public uint Data { get; set; }

    /// <summary>
    /// SetMonsterLev writes both this property and usAmountLimit, but GetMonsterLev reads
    /// usAmountLimit. Assigning MonsterLev directly therefore doesn't change what GetMonsterLev
    /// returns.
    /// </summary>
    public uint MonsterLev { get; set; }//当前是第几档基础属性

    public int QualityLev { get; set; }//当前星级

    public EUDEMON_DAMAGE_TYPE MonsterDamageType { get; set; }

    public uint DynamicRank { get; set; }

    public uint MonsterFeedTimes { get; set; }

    public uint GodMonsterFeedTimes { get; set; }

    public uint DemonMonsterFeedTimes { get; set; }

    public uint MonsterFidelity { get; set; }

    public uint MonsterLife { get; set; }

    public uint MonsterCard { get; set; }

    public uint GodMonsterLev { get; set; }

    public bool IsGodMonster { get; set; }

    public uint GodRank { get; set; } //注意:取神格要通过函数GetGodRank(),这个uiGodRank是用来给算神格界面坐骑用的

    /// <summary>
    /// GodRankSoul is stored as set; CurrentNeedGodRankSoul derives its threshold from GodRank
    /// instead.
    /// </summary>
    public uint GodRankSoul { get; set; }
    //寄售的时候用来存放重新计算过的经验和神格

    public uint MonsterReborTimes { get; set; }

    public uint MonsterAddReborTimes { get; set; }

    public uint OrgItemType { get; set; }

    public uint MonsterAbleMask { get; set; }

    public uint MonsterStudyFlag { get; set; }

    /// <summary>
    /// Computed on each read, for example GodRank 3 times 200 gives 600. It is uint arithmetic with
    /// no cap at GOD_RANK_MAX.
    /// </summary>
    public uint CurrentNeedGodRankSoul
    {
        get { return GodRank * GOD_RANK_SOUL_MODULUS; }
    }

    /// <summary>
    /// True if either the stored bool or the EUDFLAG2_Soul bit is set. Setting false only clears
    /// the bool, so the getter can still return true.
    /// </summary>
    public bool IsSouldMainPet
    {
        get { return m_bSoulMainPet || TestSpecialFlag2(eEudFlag2.EUDFLAG2_Soul); }
        set { m_bSoulMainPet = value; }
    }

    public uint MonsterSpecialFlag { get; set; }

    public uint MonsterSpecialFlag2 { get; set; }


    //坐骑属性
    public void SetMonsterMaxAtk(uint dwData)
    {
        // These pet stats live in m_ItemInfo's attack and defense slots. Copy skips those slots
        // for pet-package types, so a later Copy keeps them.
        m_ItemInfo.dwMaxAttack = dwData;
    }

    public uint GetMonsterMaxAtk()
    {
        return m_ItemInfo.dwMaxAttack;
    }

    public void SetMonsterMinAtk(uint dwData)
    {
        m_ItemInfo.dwMinAttack = dwData;
    }

    public uint GetMonsterMinAtk()
    {
        return m_ItemInfo.dwMinAttack;
    }

    public void SetMonsterMagicMaxAtk(uint dwData)
    {
        m_ItemInfo.dwMagicAttack = dwData;
    }

    public uint GetMonsterMagicMaxAtk()
    {
        return m_ItemInfo.dwMagicAttack;
    }

    /// <summary>
    /// Pet minimum magic attack has its own field. By contrast, GetMinMagicAttack for items reads
    /// usDexterity.
    /// </summary>
    public void SetMonsterMagicMinAtk(uint dwData)
    {
        m_dwMagicAttackModify = dwData;
    }

    public uint GetMonsterMagicMinAtk()
    {
        return m_dwMagicAttackModify;
    }

    public void SetMonsterDef(uint dwData)
    {
        m_ItemInfo.dwDefense = dwData;
    }

    public uint GetMonsterDef()
    {
        return m_ItemInfo.dwDefense;
    }

    public void SetMonsterMagicDef(uint dwData)
    {
        m_ItemInfo.dwMagicDefence = dwData;
    }

    public uint GetMonsterMagicDef()
    {
        return m_ItemInfo.dwMagicDefence;
    }

    public void SetMonsterLife(uint dwData)
    {
        MonsterLife = dwData;
    }

    public uint GetMonsterLife()
    {
        return MonsterLife;
    }

    /// <summary>
    /// Pet maximum life goes into m_dwOriginalAmountLimit, while current life goes into the
    /// MonsterLife property.
    /// </summary>
    public void SetMonsterMaxLife(uint dwData)
    {
        m_dwOriginalAmountLimit = dwData;

    }

    public uint GetMonsterMaxLife()
    {
        return m_dwOriginalAmountLimit;
    }

    /// <summary>
    /// Writes fidelity to both usAmount and MonsterFidelity; the getter reads usAmount, so a later
    /// Amount set changes the reported fidelity.
    /// </summary>
    public void SetMonsterFidelity(uint dwData)
    {
        m_ItemInfo.usAmount = dwData;
        MonsterFidelity = dwData;
    }

    public uint GetMonsterFidelity()
    {
        return m_ItemInfo.usAmount;
    }

    public void SetMonsterLev(uint dwData)
    {
        m_ItemInfo.usAmountLimit = dwData;
        MonsterLev = dwData;
    }

    public uint GetMonsterLev()
    {
        return m_ItemInfo.usAmountLimit;
    }

    public void SetMonsterQualityLev(int dwData)
    {
        QualityLev = dwData;
    }

    public int GetMonsterQualityLev()
    {
        return QualityLev;
    }

    public void SetIdCard(uint dwData)
    {
        MonsterCard = dwData;
    }

    public uint GetIdCard()
    {
        return MonsterCard;
    }

    public void SetMonsterRebornTimes(uint dwData)
    {
        MonsterReborTimes = dwData;
    }

    public uint GetMonsterRebornTimes()
    {
        return MonsterReborTimes;
    }

    /// <summary>
    /// Type 0 sets the neidan level, type 1 sets the liandan level, and any other type is ignored
    /// without error.
    /// </summary>
    public void SetMonsterLianDanLev(uint nLev, int nLianDanType)
    {
        if (0 == nLianDanType)
        {
            SetNeiDanLev(nLev);
        }
        else if (1 == nLianDanType)
        {
            SetLianDanLev(nLev);
        }

    }
    // 对外吃坐骑需要使用
    public void SetGodMonster(bool bGod)
    {
        IsGodMonster = bGod;
    }
    // 坐骑神射手级别使用
    public void SetGodMonsterLevel(uint nGodLevel)
    {
        GodMonsterLev = nGodLevel;
    }

    public uint GetGodMonsterLevel()
    {
        return GodMonsterLev;
    }
    // 坐骑神格使用
    public void SetGodRank(uint uiGodRank)
    {
        GodRank = uiGodRank;
    }

    public uint GetGodRank()
    {
        return GodRank;
    }
    // 坐骑神格阶段 魂魄
    public void SetGodRankSoul(uint uiGodRankSoul)
    {
        GodRankSoul = uiGodRankSoul;
    }

    public uint GetGodRankSoul()
    {
        return GodRankSoul;
    }

    /// <summary>
    /// The raw number is stored in ucGem1 and also cast into the enum property. The getter returns
    /// the raw ucGem1, so it also reflects any later SetGem1.
    /// </summary>
    public void SetMonsterDamageType(uint dwData)
    {
        m_ItemInfo.ucGem1 = dwData;
        MonsterDamageType = (EUDEMON_DAMAGE_TYPE)dwData;
    }

    public uint GetMonsterDamageType()
    {
        return m_ItemInfo.ucGem1;
    }

    public void SetMonsterLuck(uint dwData)
    {
        m_ItemInfo.uLuck = dwData;
    }

    public uint GetMonsterLuck()
    {
        return m_ItemInfo.uLuck;
    }
    public void SetMonsterTalent1(uint dwData)
    {
        m_ItemInfo.ucMagic1 = dwData;
    }

    public uint GetMonsterTalent1()
    {
        return m_ItemInfo.ucMagic1;
    }

    public void SetMonsterTalent2(uint dwData)
    {
        m_ItemInfo.ucMagic2 = dwData;
    }

    public uint GetMonsterTalent2()
    {
        return m_ItemInfo.ucMagic2;
    }

    public void SetMonsterTalent3(uint dwData)
    {
        m_ItemInfo.ucMagic3 = dwData;
    }

    public uint GetMonsterTalent3()
    {
        return m_ItemInfo.ucMagic3;
    }

    public void SetMonsterTalent4(uint dwData)
    {
        m_ucMagic4 = dwData;
    }

    public uint GetMonsterTalent4()
    {
        return m_ucMagic4;
    }

    public void SetMonsterTalent5(uint dwData)
    {
        m_ucMagic5 = dwData;
    }

    public uint GetMonsterTalent5()
    {
        return m_ucMagic5;
    }

    public void SetInitPhy(uint dwData)
    {
        m_dwInitPhy = dwData;
    }

    /// <summary>
    /// The minimum is the hundreds-and-thousands pair and the maximum is the last two digits. For
    /// example, 1234 gives 12 and 34; digits above the thousands are dropped.
    /// </summary>
    public uint GetInitMinPhy()
    {
        return (m_dwInitPhy / 100) % 100;
    }

    public uint GetInitMaxPhy()
    {
        return m_dwInitPhy % 100;
    }

    public void SetInitMagic(uint dwData)
    {
        m_dwInitMagic = dwData;
    }

    public uint GetInitMinMagic()
    {
        return (m_dwInitMagic / 100) % 100;
    }

    public uint GetInitMaxMagic()
    {
        return m_dwInitMagic % 100;
    }

    public void SetInitDef(uint dwData)
    {
        m_dwInitDef = dwData;
    }

    /// <summary>
    /// The same packing applies: the upper pair is physical defense and the lower pair is magic
    /// defense, so 807 gives 8 and 7.
    /// </summary>
    public uint GetInitPhyDef()
    {
        return (m_dwInitDef / 100) % 100;
    }

    public uint GetInitMangicDef()
    {
        return m_dwInitDef % 100;
    }

    public void SetInitLife(uint dwData)
    {
        m_nInitLife = dwData;
    }

    public uint GetInitLife()
    {
        return m_nInitLife;
    }

    public void SetSecKill(uint dwData)
    {
        m_nSecKill = dwData;
    }

    public uint GetSecKill()
    {
        return m_nSecKill;
    }

    public void SetSagacity(uint dwData)
    {
        m_usSagacity = dwData;
    }

    public uint GetSagacity()
    {
        return m_usSagacity;
    }

    public void SetWisdom(uint dwData)
    {
        m_usWisdom = dwData;
    }

    public uint GetWisdom()
    {
        return m_usWisdom;
    }

    public void SetNeiDanLev(uint dwData)
    {
        m_nLNeiDanLev = dwData;
    }

    public uint GetNeiDanLev()
    {
        return m_nLNeiDanLev;
    }

    public void SetLianDanLev(uint dwData)
    {
        m_nLianDanMiracleLev = dwData;
    }

    public uint GetLianDanLev()
    {
        return m_nLianDanMiracleLev;
    }

    /// <summary>
    /// The *Org fields use the same two-pair packing as the current base stats; they are kept
    /// separately so both values can be read.
    /// </summary>
    public void SetInitPhyOrg(uint dwData)
    {
        m_dwInitPhyOrg = dwData;
    }

    public uint GetInitMinPhyOrg()
    {
        return (m_dwInitPhyOrg / 100) % 100;
    }

    public uint GetInitMaxPhyOrg()
    {
        return m_dwInitPhyOrg % 100;
    }

    public void SetInitMagicOrg(uint dwData)
    {
        m_dwInitMagicOrg = dwData;
    }

    public uint GetInitMinMagicOrg()
    {
        return (m_dwInitMagicOrg / 100) % 100;
    }

    public uint GetInitMaxMagicOrg()
    {
        return m_dwInitMagicOrg % 100;
    }

    public void SetInitDefOrg(uint dwData)
    {
        m_dwInitDefOrg = dwData;
    }

    public uint GetInitPhyDefOrg()
    {
        return (m_dwInitDefOrg / 100) % 100;
    }

    public uint GetInitMangicDefOrg()
    {
        return m_dwInitDefOrg % 100;
    }

    public void SetInitLifeOrg(uint dwData)
    {
        m_nInitLifeOrg = dwData;
    }

    public uint GetInitLifeOrg()
    {
        return m_nInitLifeOrg;
    }

    public void SetMonsterExp(Int64 dwData)
    {
        m_i64MonsterExp = dwData;
    }

    public Int64 GetMonsterExp()
    {
        return m_i64MonsterExp;
    }

    public void SetExpType(uint dwData)
    {
        m_nExpType = dwData;
    }

    public uint GetExpType()
    {
        return m_nExpType;
    }

    public void SetGodExpType(uint dwData)
    {
        m_nGodExpType = dwData;
    }

    public uint GetGodExpType()
    {
        return m_nGodExpType;
    }

    /// <summary>
    /// Stamps the current system time next to the availability value, so that later code can
    /// measure elapsed time from when this value was received.
    /// </summary>
    public void SetEggHatchTime(uint dwAvailabeTime)
    {
        m_dwReturnHatchTime = Base.TimeStamp.SysTimeGet();
        m_dwAvailabeTime = dwAvailabeTime;
    }

    /// <summary>
    /// The cap is the merge count for the pre-altar type plus extra rebirths. Using
    /// GetResisterBeforeTypeID means altar-linked pets are counted by their original type.
    /// </summary>
    public int GetMaxRebornTimes() 
    { 
        return Singleton<GameManager>.Instance.myGameData.GetMergeInfo(GetResisterBeforeTypeID()) + (int)MonsterAddReborTimes; 
    }

    /// <summary>
    /// Only the constructor calls this. It resets only the counters listed; the other
    /// auto-properties start at their type defaults.
    /// </summary>
    private void InitPet()
    {
        MonsterLev = 0;
        QualityLev = 0;
        MonsterDamageType = EUDEMON_DAMAGE_TYPE.DAMAGE_NORMAL;		// 区分伤害类型 比如是物理伤害 魔法伤害 还是强攻？
        DynamicRank = 0;
        MonsterFeedTimes = 0;
        GodMonsterFeedTimes = 0;
        DemonMonsterFeedTimes = 0;
        MonsterLife = 0;
        MonsterCard = 0;
        GodMonsterLev = 0;
        IsGodMonster = false;
        m_bSoulMainPet = false;
        MonsterReborTimes = 0;
        MonsterAddReborTimes = 0;
        OrgItemType = 0;
        MonsterAbleMask = 0;
    }

    //魔物被强化 对应itemtype第三位是9
    public bool IsDemonItem()
    {
        // Only a usDemon of exactly 1 counts, so any other nonzero value returns false.
        return 1 == m_ItemInfo.usDemon;
    }

    //是否满级经验球 经验球数量是小于三位
    public bool IsFullExpBall()
    {
        // The experience ball's stored experience lives in Data, and 1000000 or more counts as
        // full.
        return IsExpBall() && (this.Data >= 1000000);//100万经验是满级
    }

    //是经验水晶
    public bool IsExpCrystal()
    {
        // Each category test asks myGameData whether m_idItemType belongs to the named category,
        // so membership comes from game data, not from digits of the id.
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Expcrystal", m_idItemType);
    }

    //满级的经验水晶
    public bool IsFullExpCrystal()
    {
        // The comparison is strict, so a crystal with Data of exactly 200 is not full.
        return IsExpCrystal() && Data > 200;
    }

    //是否满级的经验水晶礼包
    public bool IsExpCrystalGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("ExpcrystalGift", m_idItemType);
    }

    public bool IsExpBallGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("ExpBallGift", m_idItemType);
    }

    public bool IsSpecialExpBall()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SpecialExpball", m_idItemType);
    }

    public bool IsSpecialExpBallGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SpecialExpBallGift", m_idItemType);
    }

    //是经验球 经验球的数量范围是小于七位大于五位
    public bool IsExpBall()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Expball", m_idItemType);
    }



    //重建幸运草
    public bool IsRebuildLuckGrass()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("RebuildLuckGrass", m_idItemType);
    }

    //XO module  462- （463 - 466）
    public bool IsXoMonsterCoupons()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("XoMonsterCoupons", m_idItemType);
    }

    //档花
    public bool IsFlower()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Flower", m_idItemType);
    }

    //IP日本项目中 灵药
    public bool IsSoulDrug()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SoulDrug", m_idItemType);
    }

    /// <summary>
    /// 死神界面升级药剂
    /// </summary>
    public bool IsNecromancerJieJieUplev()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("NecromancerJieJieUplev", m_idItemType);
    }

    /// <summary>
    /// 魂器附魔材料
    /// </summary>
    public bool IsSoulAttachMark()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SoulAttachMark", m_idItemType);
    }

    //符文宝玉
    private static int GetMonsterLayerRequied(int nStar)
    {
        if (nStar > 50)
        {
            return 5;
        }
        else if (nStar > 40)
        {
            return 4;
        }
        else if (nStar > 30)
        {
            return 3;
        }
        else if (nStar > 20)
        {
            return 2;
        }
        return 1;
    }

    /// <summary>
    /// 是否原生圣兽
    /// </summary>
    public bool IsRawEudemon()
    {
        // MonsterSpecialFlag bits used in this class: 0x1 raw, 0x2 bind, 0x8 locked and 0x200000
        // necromancer. Each test is a single-bit AND.
        uint dwFlag = MonsterSpecialFlag & 0x00000001;
        return dwFlag != 0;
    }
    /// <summary>
    /// 死神
    /// </summary>
    public bool IsNecromancer()
    {
        uint dwFlag = MonsterSpecialFlag & 0x00200000;
        return dwFlag != 0;
    }
    /// <summary>
    /// 绑定状态 debug
    /// </summary>
    public bool IsMonsterBindDown()
    {
        uint dwFlag = MonsterSpecialFlag & 0x00000002;
        return dwFlag != 0;
    }

    public bool IsMonsterLocked()
    {
        uint dwFlag = MonsterSpecialFlag & 0x00000008;
        return dwFlag != 0;
    }

    public bool IsChildren()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Children);
    }

    public bool IsSoulPet()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Soul_Sacrifice);
    }

    /// <summary>
    /// 封存物品是否显示
    /// </summary>
    public bool IsSealItem()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Seal);
    }

    /// <summary>
    /// 新手绑定
    /// </summary>
    public bool IsNewBind()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_NewBind);
    }

    /// <summary>
    /// 神格魔力调节等级
    /// </summary>
    public bool IsTokemRank()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Totem_Reg);
    }

    /// <summary>
    /// True if any bit of the given value is set, so a combined enum value passes when just one of
    /// its bits is present.
    /// </summary>
    public bool TestSpecialFlag2(eEudFlag2 eFlag2)
    {
        uint dwFlag = MonsterSpecialFlag2 & (uint)eFlag2;
        return dwFlag != 0;
    }

    //2014年新年行圣兽
    public bool IsMonsterCommonType()
    {
        return IsMonsterCommonType(m_idItemType);
    }

    /// <summary>
    /// (id / 10) % 1000 keeps the tens, hundreds and thousands digits. For example, 1071990 gives
    /// 199, a common type; the units digit and everything above the thousands are ignored.
    /// </summary>
    public static bool IsMonsterCommonType(uint idType)
    {
        uint dwSortNum = (idType / 10) % 1000;

        return 199 == dwSortNum || 198 == dwSortNum || 999 == dwSortNum || 998 == dwSortNum;
    }

    //ARPG 对外吃时获取神级接口
    public bool IsGodMonsterCommonType()
    {
        return IsGodMonsterCommonType(m_idItemType);
    }

    /// <summary>
    /// Combines two digit tests: 197 or 997 for one god kind, and 196 or 996 for the other.
    /// </summary>
    public static bool IsGodMonsterCommonType(uint idType)
    {
        return IsGodOMonster(idType) || IsGodXOMonster(idType);
    }

    public static bool IsGodOMonster(uint idType)
    {
        uint dwSortNum = (idType / 10) % 1000;

        return 197 == dwSortNum || 997 == dwSortNum;
    }

    public static bool IsGodXOMonster(uint idType)
    {
        uint dwSortNum = (idType / 10) % 1000;

        return 196 == dwSortNum || 996 == dwSortNum;
    }

    //神兽魂小精灵
    public bool IsBeastSoulMonster()
    {
        return IsBeastSoulMonster(m_idItemType);
    }

    public static bool IsBeastSoulMonster(uint idType)
    {
        uint dwSortNum = (idType / 10) % 1000;

        return 299 == dwSortNum || 699 == dwSortNum;
    }

    /// <summary>
    /// Two ids match when their normalised types agree after dropping the units digit. For example,
    /// 1079521 and 1071520 both normalise to the 107152x group.
    /// </summary>
    public static bool IsSameMonsterItemType(uint idType1, uint idType2)
    {
        return GetMonsterItemNormalType(idType1) / 10 == GetMonsterItemNormalType(idType2) / 10;
    }

    /// <summary>
    /// The thousands digit 9 becomes 1, digits 6 to 8 become 2 to 4, and 0 to 5 stay as they are.
    /// Digits above the thousands are replaced by the 1070000 base. For example, 1077520 gives
    /// 1073520.
    /// </summary>
    public static uint GetMonsterItemNormalType(uint idType)
    {
        uint dwSortNum = (idType % 10000 / 1000);
        if (9 == dwSortNum)
        {
            dwSortNum = 1;
        }
        else if (dwSortNum > 5)
        {
            dwSortNum -= 4;
        }
        return (1070000 + dwSortNum * 1000 + idType % 1000);
    }

    public bool IsMonopolyItem()
    {
        // Only ucMonopoly values of exactly 2 or 3 count, so other values that also carry bit 2
        // return false here.
        if (m_ItemInfo.ucMonopoly == 2 || m_ItemInfo.ucMonopoly == 3)
        {
            return true;
        }
        return false;
    }

    public bool TestMonoplyItem(uint uMonopoly)
    {    // uUnique: _NO_OWN_MONOPOLY_TYPE or _MONOPOLY_ITEM_SPEC, etc
        // A mask of 0 asks whether no monopoly bits are set. Otherwise every requested bit must be
        // present, which is stricter than the any-bit test in TestOwnMonopolyType.
        if (uMonopoly == 0)
        {
            if (m_ItemInfo.ucMonopoly == 0)
            {
                return true;
            }
            return false;
        }
        return (m_ItemInfo.ucMonopoly & uMonopoly) == uMonopoly;
    }

    public bool TestOwnMonopolyType(long dwType)
    {
        // Casts the long mask to uint and returns true on any overlapping bit.
        if ((MonopolyType & (uint)dwType) > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否来自于系统赠送|| 道具ITEM_FLAG_TIMING不可过期 不可抢夺 不可摆摊 不可拍卖 不可回收 不可当铺 回收行为可覆盖 TIME_PRESENT_MASK
    /// </summary>
    public bool IsSystemPresent()
    {
        // True if any one of these seven ownership bits is set; for example, a pet carrying only
        // _MONOPOLY_PET_REBUILD counts.
        return TestOwnMonopolyType(_MONOPOLY_ITEM_SPEC | _MONOPOLY_ITEM_ESPEC | _MONOPOLY_ITEM_BROOD_TASK | _MONOPOLY_PET_REBUILD | _MONOPOLY_PET_SPEC | _MONOPOLY_PET_ESPEC | _MONOPOLY_PET_BROOD_TASK);
    }

    public bool TestStatus(eItemStatus uStatus)
    {
        // Asking for status 0 matches only an item whose status is 0. Any other value matches on
        // any shared bit.
        if (m_ItemInfo.ucStatus == 0 && uStatus == 0)
            return true;
        if ((m_ItemInfo.ucStatus & (uint)uStatus) > 0)
        {
            return true;
        }
        return false;
    }

    public uint GetResisterBeforeTypeID()
    {
        // Altar-linked pets report their stored original type, so lookups such as
        // GetMaxRebornTimes use that type.
        if (TestSpecialFlag2(eEudFlag2.EUDFLAG2_Altar_Cnn))
        {
            return OrgItemType;
        }

        return m_idItemType;
    }

    //举例:数字足够大，进化后成就是魔物，精颖
    public bool TestMonsterAlbeMask(uint dwMask)
    {
        // Follows the same rule as TestStatus: a zero mask matches only a zero mask field, and
        // otherwise any shared bit passes.
        if (MonsterAbleMask == 0 && dwMask == 0)
        {
            return true;
        }
        if ((MonsterAbleMask & dwMask) > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this reads as: sort OTHER, or sort INCREMENT with sub
    /// type 10000 to 29999. Everything else is decided by IsCountAble.
    /// </summary>
    public bool IsNumberAble()
    {
        //魂魄和积分换票道具	
        if (GetSort() == eItemSort.ITEMSORT_OTHER ||
            GetSort() == eItemSort.ITEMSORT_INCREMENT && (GetSubType() / 10000 == 1 || GetSubType() / 10000 == 2)) //积分换票10，魂魄换票20
        {
            return true;
        }
        return IsCountAble();
    }

    public bool IsCountAble()
    {
        // A limit of 1 or less is never countable. Ids 170001 and 170001's neighbour 171001 return
        // true directly; their sort digit is 1 with pair 17, which ItemGetSort maps to INVALID.
        // Other sorts, and OTHER in bands 70000 or 80000, are countable only as INCREMENT in band
        // 10000. OTHER in any remaining band falls through to true.
        uint idType = m_idItemType;

        if (AmountLimit <= 1)
            return false;

        switch (idType)
        {
            case 170001: return true;	//翅膀
            case 171001: return true;	//尾巴
            default:
                if (ItemGetSort(idType) != eItemSort.ITEMSORT_OTHER ||
                    (ItemGetSort(idType) == eItemSort.ITEMSORT_OTHER && GetItemType(idType) == 70000) ||
                    (ItemGetSort(idType) == eItemSort.ITEMSORT_OTHER && GetItemType(idType) == 80000))
                {
                    return ItemGetSort(idType) == eItemSort.ITEMSORT_INCREMENT && GetItemType(idType) == 10000;
                }
                break;
        }
        return true;
    }

    /// <summary>
    /// Weapons, coats and invalid sorts keep the thousands digit; everything else rounds down to
    /// ten thousands. For example, 1071520 is a consumable, so 71520 becomes 70000.
    /// </summary>
    public uint GetItemType(uint idType)
    {
        if (eItemSort.ITEMSORT_WEAPON_SINGLE_HAND == ItemGetSort(idType)
            || eItemSort.ITEMSORT_WEAPON_COAT == ItemGetSort(idType)
            || eItemSort.ITEMSORT_INVALID == ItemGetSort(idType))
        {
            return (((idType % 100000) / 1000) * 1000);
        }

        return (((idType % 100000) / 10000) * 10000);
    }

    //如果为空，则返回已定义的提示
    public string GetItemInfo()
    {
        // Empty text falls back to a fixed string. Up to 10 "[/0x...]" markers are removed. An
        // opening marker with no closing ] leaves the index unchanged, so the loop only ends at
        // the 10-pass cap. Literal backslash-n then becomes a newline, runs of whitespace other
        // than newline shrink to one space, and the result is trimmed.
        string strInfo = m_ItemInfo.szDesc;
        if (string.IsNullOrEmpty(strInfo))
        {
            return ND.GET_STR(30180);
        }
        //处理BUFF信息的亮显
        for (int nSecFirstIdx = strInfo.IndexOf("[/0x"), i = 0; nSecFirstIdx != -1 && i < 10; i++)
        {
            int idx = strInfo.IndexOf("]", nSecFirstIdx);
            if (idx != -1)
            {
                strInfo = strInfo.Remove(nSecFirstIdx, idx - nSecFirstIdx + 1);
                nSecFirstIdx = strInfo.IndexOf("[/0x");
            }
        }
        //处理数据中的回车符号


        string strResultInfo = strInfo.Replace("\\n", "\n");
        //删除连续两个以上的空格
        strResultInfo = System.Text.RegularExpressions.Regex.Replace(strResultInfo, "[^\\S\n]+", " ").Trim();

        return strResultInfo;
    }

    public bool IsEquipment()
    {
        return IsEquipment(GetSort());
    }

    /// <summary>
    /// Exactly 13 sorts count as equipment, including the old mount. MOUNT_NEW and double-hand
    /// weapons are not in the list.
    /// </summary>
    public static bool IsEquipment(eItemSort dwSort)
    {
        return dwSort == eItemSort.ITEMSORT_HELMET
            || dwSort == eItemSort.ITEMSORT_NECKLACE
            || dwSort == eItemSort.ITEMSORT_ARMOR
            || dwSort == eItemSort.ITEMSORT_TREASURE
            || dwSort == eItemSort.ITEMSORT_WEAPON_SINGLE_HAND
            || dwSort == eItemSort.ITEMSORT_SHIELD
            || dwSort == eItemSort.ITEMSORT_RING
            || dwSort == eItemSort.ITEMSORT_SHOES
            || dwSort == eItemSort.ITEMSORT_MANTLE
            || dwSort == eItemSort.ITEMSORT_TRUMP_INCR_HURT
            || dwSort == eItemSort.ITEMSORT_TRUMP_DECR_HURT
            || dwSort == eItemSort.ITEMSORT_TRUMP_ADD_BATTLE
            || dwSort == eItemSort.ITEMSORT_MOUNT;
    }

    public bool IsNewMount()
    {
        return eItemSort.ITEMSORT_MOUNT_NEW == GetSort();
    }

    //获取品质等级
    public uint GetQuality()
    {
        // The billions digit times 10, plus the units digit. For example, 1071523 gives 3; an id
        // of 1000000005 would give 15, which falls into the default cases.
        return (m_idItemType / 1000000000) * 10 + m_idItemType % 10;
    }


    //品质颜色
    public string GetQualityNameColor()
    {
        return GetQualityNameColor(GetQuality());
    }

    /// <summary>
    /// Returns a format string, not a coloured name: callers put the name in {0}. Quality 5 and
    /// above, including the god tiers, use the default yellow.
    /// </summary>
    public static string GetQualityNameColor(uint uiQuality)
    {
        string strPinZhiDeFormat = "{0}";
        switch (uiQuality)
        {
            case QUALITY_FANG_PIN:
                strPinZhiDeFormat = "<color=#ffffffff>{0}</color>";
                break;
            case QUALITY_LIANG_PIN:
                strPinZhiDeFormat = "<color=#00ff00ff>{0}</color>";
                break;
            case QUALITY_SHANG_PIN:
                strPinZhiDeFormat = "<color=#0080ffff>{0}</color>";
                break;
            case QUALITY_JING_PIN:
                strPinZhiDeFormat = "<color=#ff0000ff>{0}</color>";
                break;
            case QUALITY_JI_PIN:
                strPinZhiDeFormat = "<color=#ff8040ff>{0}</color>";
                break;
            default:
                strPinZhiDeFormat = "<color=#ffff00ff>{0}</color>";
                break;
        }
        return strPinZhiDeFormat;
    }

    //名字
    //bGodQuality 神级品质		bGodAddition 神级附加属性等级
    public string GetQualityName(bool bGodQuality = false, bool bGodAddition = false, bool bAddition = false)
    {
        // Non-equipment returns the bare config name at once, so the addition suffixes are never
        // appended for it even when requested. For god tiers, bGodQuality selects a tier-specific
        // prefix instead of one shared god prefix.
        string strPinZhiName = "";//品质级别字符串
        if (!IsEquipment())
        {
            strPinZhiName = m_ItemInfo.szName;
            return strPinZhiName;
        }
        uint uiQualityval = GetQuality();
        switch (uiQualityval)
        {
            case QUALITY_FANG_PIN://GetQuality方品
                strPinZhiName = m_ItemInfo.szName;
                break;
            case QUALITY_LIANG_PIN://良品
                strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30273), m_ItemInfo.szName);
                break;
            case QUALITY_SHANG_PIN://上品
                strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30274), m_ItemInfo.szName);
                break;
            case QUALITY_JING_PIN://精品
                strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30275), m_ItemInfo.szName);
                break;
            case QUALITY_JI_PIN://极品
                strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30276), m_ItemInfo.szName);
                break;
            case QUALITY_GOD_LEV_1:
            case QUALITY_GOD_LEV_2:
            case QUALITY_GOD_LEV_3:
            case QUALITY_GOD_LEV_4:
            case QUALITY_GOD_LEV_5:
                if (bGodQuality)
                {
                    switch (GetQuality())
                    {
                        case QUALITY_GOD_LEV_1:		// 神级一阶
                            strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30277), m_ItemInfo.szName);
                            break;
                        case QUALITY_GOD_LEV_2:		// 神级二阶
                            strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30278), m_ItemInfo.szName);
                            break;
                        case QUALITY_GOD_LEV_3:		// 神级三阶
                            strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30279), m_ItemInfo.szName);
                            break;
                        case QUALITY_GOD_LEV_4:		// 神级四阶
                            strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30280), m_ItemInfo.szName);
                            break;
                        case QUALITY_GOD_LEV_5:		// 神级五阶
                            strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30281), m_ItemInfo.szName);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    strPinZhiName = string.Format("{0}{1}", ND.GET_STR(30282), m_ItemInfo.szName);
                }
                break;
            default:
                strPinZhiName = m_ItemInfo.szName;
                break;
        }

        if (bGodAddition)
        {
            strPinZhiName += GetGodAdditionStr();
        }

        if (bAddition)
        {
            strPinZhiName += GetAdditionStr();
        }

        return strPinZhiName;
    }

    public bool GetEquipType()
    {
        return m_ItemInfo.ucEquipType != 0;
    }

    //0男1女2不限
    public uint GetSexRequired()
    {
        return m_ItemInfo.ucRequiredSex;
    }

    //具体在webdata中
    public uint GetProfessionRequired()
    {
        return m_ItemInfo.ucRequiredProfession;
    }

    //配置表中的等级
    public uint GetLevelRequired()
    {
        return m_ItemInfo.ucRequiredLevel;
    }

    //是否是吃女神道具
    public bool IsGoddessEatItem()
    {
        // Both ends of the range are included.
        if (m_idItemType >= ITEMTYPE_GODDESS_EAT_BEGIN && m_idItemType <= ITEMTYPE_GODDESS_EAT_END)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Copies only nReqGod from another type's config row; an unknown type leaves the current value
    /// unchanged.
    /// </summary>
    public void SetReqGod(uint idItemType)
    {
        DataConfig.ItemType pItemInfo = Singleton<GameContents>.Get().itemConfig.GetItemInfoByTypeId(idItemType);
        if (null != pItemInfo)
        {
            m_ItemInfo.nReqGod = pItemInfo.nReqGod;
        }
    }
    //0-没区别1-神,2-魔
    public uint GetReqGod()
    {
        return m_ItemInfo.nReqGod;
    }

    public uint GetHitarte()
    {
        return m_ItemInfo.nHitarte;
    }

    public uint GetForceRequired()
    {
        return m_ItemInfo.usRequiredForce;
    }

    public uint GetSoulValue()
    {
        return m_ItemInfo.dwSoulValue;
    }

    public uint GetMaxAttack()
    {
        return m_ItemInfo.dwMaxAttack;
    }

    public uint GetMinAttack()
    {
        return m_ItemInfo.dwMinAttack;
    }

    //mask_defense
    public uint GetDefense()
    {
        return m_ItemInfo.dwDefense;
    }

    public uint GetMaxMagicAttack()
    {
        return m_ItemInfo.dwMagicAttack;
    }

    public uint GetMinMagicAttack()
    {
        // For items, minimum magic attack is read from the usDexterity slot.
        return m_ItemInfo.usDexterity;
    }

    public uint GetMagicDefence()
    {
        return m_ItemInfo.dwMagicDefence;
    }

    public uint GetLife()
    {
        return m_ItemInfo.sLife;
    }

    public uint GetMana()
    {
        return m_ItemInfo.sMana;
    }

    public uint GetDodge()
    {
        return m_ItemInfo.usDodge;
    }

    public uint GetAtkRange()
    {
        return m_ItemInfo.usRange;
    }

    public uint GetAttackSpeed()
    {
        return m_ItemInfo.usAttackSpeed;
    }

    public uint GetAmountLimit()
    {
        return m_ItemInfo.usAmountLimit;
    }

    public uint GetAmount()
    {
        return m_ItemInfo.usAmount;
    }

    public bool IsItem(ITEM_TYPE eType)
    {
        return true;
    }

    public string GetItemForgeName()
    {
        return m_strForgeName;
    }

    //是不是婚戒
    public bool IsMarryRingItem()
    {
        return IsMarryMainRing() || IsMarrySubRing();
    }

    public bool IsMarryMainRing()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("MainRing", m_idItemType);
    }

    public bool IsMarrySubRing()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SubRing", m_idItemType);
    }
    ///是否是法宝
    public bool IsTrump()
    {
        return eItemSort.ITEMSORT_TRUMP_INCR_HURT == GetSort()
            || eItemSort.ITEMSORT_TRUMP_DECR_HURT == GetSort()
            || eItemSort.ITEMSORT_TRUMP_ADD_BATTLE == GetSort();
    }

    public bool IsGodAddition()
    {
        return m_sGodAddition.ucGodAddition != 0;
    }

    //获取神级附加属性等级
    public uint GetGodAddition()
    {
        return m_sGodAddition.ucGodAddition;
    }

    /// <summary>
    /// The value is packed as level times 10000 plus experience. For example, 30025 gives god
    /// addition level 3 with 25 experience.
    /// </summary>
    public void SetExtraAdditionInfo(uint nExtraAddi)
    {
        m_sGodAddition.ucGodAddition = nExtraAddi / 10000;
        m_sGodAddition.uiCurExp = nExtraAddi % 10000;
    }

    //获取神 级附加属性文本信息
    public string GetGodAdditionStr()
    {
        // Level 0 gives an empty string. Trumps and other equipment use different format strings
        // with the same level argument.
        string strGodAddition = "";
        if (GetGodAddition() == 0)
        {
            return "";
        }

        if (IsTrump())
        {
            strGodAddition = string.Format(ND.GET_STR(30247), GetGodAddition());
        }
        else
        {
            strGodAddition = string.Format(ND.GET_STR(30248), GetGodAddition());
        }


        return strGodAddition;
    }

    //获取附加属性文本信息
    public string GetAdditionStr()
    {
        string strAddition = "";
        if (GetAddition() == 0)
        {
            return "";
        }

        strAddition = string.Format(ND.GET_STR(30283), GetAddition());

        return strAddition;
    }

    public void SetTrumpAdditionCurExp(uint dwData)
    {
        m_uiTrumpCurExp = dwData;
    }
    //获取法宝附加属性经验内容
    public bool GetTrumpAdditionExp(out uint uiCurExp, out uint uiTotalExp)
    {
        // Both outputs are zero and false is returned if the item is not a trump, or if myGameData
        // has no entry for the next addition level. Otherwise the total comes from the trump level
        // table for the current level.
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsTrump())
        {
            return false;
        }

        MyGameData.ItemAdditionInfo sAdd;

        if (!Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, 0, (int)GetAddition() + 1, out sAdd))
        {
            return false;
        }

        uiCurExp = m_uiTrumpCurExp; ;
        uiTotalExp = Singleton<GameManager>.Instance.myGameData.GetTrumpLevExp(GetSort(), (int)GetAddition());

        return true;
    }

    //获取装备神级附加属性经验内容
    public bool GetGodAdditionExp(out uint uiCurExp, out uint uiTotalExp)
    {
        // Requires equipment of god quality, 5 or above, and a next god addition level present in
        // myGameData. The total is the maximum progress for the current level.
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsEquipment())
        {
            return false;
        }

        if (GetQuality() < QUALITY_GOD_LEV_1)
        {
            return false;
        }

        MyGameData.ItemAdditionInfo sAdd;

        if (!Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition() + 1, (int)GetAddition(), out sAdd))
        {
            return false;
        }

        uiCurExp = m_sGodAddition.uiCurExp;
        uiTotalExp = Singleton<GameManager>.Instance.myGameData.GetGodAdditionMaxProgress((int)m_sGodAddition.ucGodAddition);

        return true;
    }

    public void SetMonsterGrow(uint dwData)
    {
        m_dwGrow = dwData;
    }

    public uint GetMonsterGrow()
    {
        return m_dwGrow;
    }

    public uint GetGemAtkType()
    {
        return m_dwGemAtkType;
    }
    public void SetGemAtkType(uint dwGemAtkType)
    {
        m_dwGemAtkType = dwGemAtkType;
    }

    public void SetWarGhostExp(uint dwWarGhostExp)
    {
        m_dwWarGhostExp = dwWarGhostExp;
    }

    public uint GetWarGhostExp()
    {
        return m_dwWarGhostExp;
    }

    public void SetStatus(uint ucStatus)
    {
        m_ItemInfo.ucStatus = ucStatus;
    }

    public uint GetStatus()
    {
        return m_ItemInfo.ucStatus;
    }

    public void SetStudyFlag(uint value)
    {
        MonsterStudyFlag = value;
    }

    public uint GetStudyFlag()
    {
        return MonsterStudyFlag;
    }

    public void SetGem1(uint ucGem)
    {
        m_ItemInfo.ucGem1 = ucGem;
    }

    public void SetGem2(uint ucGem)
    {
        m_ItemInfo.ucGem2 = ucGem;
    }

    /// <summary>
    /// Experience is kept only while gem slot 3 is empty. For example, (0, 1200) stores 1200, while
    /// (5, 1200) stores 0.
    /// </summary>
    public void SetGem3Info(uint ucGem, uint uiCurExp)
    {
        m_ucGem3 = ucGem;
        m_uiCurExp3 = uiCurExp;
        if (ucGem != 0)
        {
            m_uiCurExp3 = 0;
        }
    }

    public uint GetGem1()
    {
        return m_ItemInfo.ucGem1;
    }

    public uint GetGem2()
    {
        return m_ItemInfo.ucGem2;
    }

    public uint GetGem3()
    {
        return m_ucGem3;
    }

    public void SetMagic1(uint ucMagic1)
    {
        m_ItemInfo.ucMagic1 = ucMagic1;
    }

    public void SetMagic2(uint ucMagic2)
    {
        m_ItemInfo.ucMagic2 = ucMagic2;
    }

    public void SetMagic3(uint ucMagic3)
    {
        m_ItemInfo.ucMagic3 = ucMagic3;
    }

    public uint GetMagic1()
    {
        return m_ItemInfo.ucMagic1;
    }

    /// <summary>
    /// GetLucky and GetAddition read ucMagic2 and ucMagic3, the same slots SetMonsterTalent2 and
    /// SetMonsterTalent3 write for pets.
    /// </summary>
    public uint GetLucky()
    {
        return m_ItemInfo.ucMagic2;
    }

    public uint GetAddition()
    {
        return m_ItemInfo.ucMagic3;
    }
    //获取装备的经验值
    public bool GetGem3Exp(out uint uiCurExp, out uint uiTotalExp)
    {
        // Reports progress only for god-quality equipment with gem slot 2 filled and slot 3 still
        // empty. The total is a fixed 60000.
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsEquipment()) { return false; }

        if (GetQuality() < QUALITY_GOD_LEV_1) { return false; }

        if (GetGem2() == 0)
        {
            return false;
        }

        if (GetGem3() != 0)
        {
            return false;
        }

        uiCurExp = m_uiCurExp3;
        uiTotalExp = 60000;

        return true;
    }
    //留个借口用来给可能用于宝石孔里的经验备份
    public uint GetGem(int nIndex)
    {
        // Indexes 1 to 3 select a gem slot; any other index returns 0.
        uint uiGem = 0;
        switch (nIndex)
        {
            case 1: uiGem = GetGem1(); break;
            case 2: uiGem = GetGem2(); break;
            case 3: uiGem = GetGem3(); break;
        }

        return uiGem;
    }

    public void SetEquipmentLockedStatus(uint dwFlag)
    {
        m_dwLocked = dwFlag;
    }

    ///设置物品附加属性 
    public void SetItemEudmonAttack1(uint dwAttack)
    {
        m_dwEudemonAttack1 = dwAttack;
    }

    public void SetItemEudmonAttack2(uint dwAttack)
    {
        m_dwEudemonAttack2 = dwAttack;
    }

    public void SetItemEudmonAttack3(uint dwAttack)
    {
        m_dwEudemonAttack3 = dwAttack;
    }

    public void SetItemEudmonAttack4(uint dwAttack)
    {
        m_dwEudemonAttack4 = dwAttack;
    }

    public void SetItemSpecialEffect(uint dwSEffect)
    {
        m_dwSpecialEffect = dwSEffect;
    }

    public uint GetEquipmentLockedStatus()
    {
        return m_dwLocked;
    }

    ///获取物品附加属性
    public uint GetItemEudmonAttack1()
    {
        return m_dwEudemonAttack1;
    }

    public uint GetItemEudmonAttack2()
    {
        return m_dwEudemonAttack2;
    }

    public uint GetItemEudmonAttack3()
    {
        return m_dwEudemonAttack3;
    }

    public uint GetItemEudmonAttack4()
    {
        return m_dwEudemonAttack4;
    }

    public uint GetItemSpecialEffect()
    {
        return m_dwSpecialEffect;
    }

    public string GetMonsterQualityLevName()
    {
        string strMits = QualityLev.ToString();
        if (m_idItemType % 10 == 0 && MonsterReborTimes == 0)
        {
            strMits = ND.GET_STR(30291);
        }
        else
        {
            if (QualityLev >= GOD_RANK_SOUL_STAR_MODULUS)
            {
                strMits = string.Format(ND.GET_STR(30290), QualityLev / GOD_RANK_SOUL_STAR_MODULUS);
            }
            else
            {
                return Singleton<GameManager>.Instance.myGameData.GetMonsterQuality(QualityLev);
            }
        }
        return strMits; ;
    }

    public int GetStarLev()
    {
        // Uses the same condition as GetMonsterQualityLevName, which forces 0. Otherwise the
        // result is QualityLev divided by 100, so 250 gives 2 and 99 gives 0.
        int starLev = QualityLev / GOD_RANK_SOUL_STAR_MODULUS;
        if (m_idItemType % 10 == 0 && MonsterReborTimes == 0)
        {
            return 0;
        }
        else
        {
            return starLev;
        }
    }
}
