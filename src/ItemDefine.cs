// 物品相关定义. Only EUDEMON_DAMAGE_TYPE has values fixed by the files (see there); the other
// values are plain numbers (bit masks for the flag sets tested with &).

public class ItemDefine
{
    /// <summary>
    /// Position of an item (CppMsgItemInfo.ucPosition).
    /// </summary>
    public enum ePosition
    {
        POSITION_BAG = 0,
        POSITION_EUDEMONBAG = 1,
    }
}

/// <summary>
/// 物品大类, worked out from the type id by Item.ItemGetSort.
/// </summary>
public enum eItemSort
{
    ITEMSORT_INVALID = 0,
    ITEMSORT_HELMET,
    ITEMSORT_NECKLACE,
    ITEMSORT_ARMOR,
    ITEMSORT_TREASURE,
    ITEMSORT_RING,
    ITEMSORT_SHOES,
    ITEMSORT_MOUNT,
    ITEMSORT_MANTLE,
    ITEMSORT_CASTLEITEM,
    ITEMSORT_WEAPON_SINGLE_HAND,
    ITEMSORT_WEAPON_DOUBLE_HAND,
    ITEMSORT_WEAPON_COAT,
    ITEMSORT_OTHER,
    ITEMSORT_INCREMENT,
    ITEMSORT_SHIELD,
    ITEMSORT_EXPEND,
    ITEMSORT_TRUMP_INCR_HURT,
    ITEMSORT_TRUMP_DECR_HURT,
    ITEMSORT_TRUMP_ADD_BATTLE,
    ITEMSORT_MOUNT_NEW,
}

/// <summary>
/// 物品状态位 (ucStatus), tested with Item.TestStatus.
/// </summary>
public enum eItemStatus
{
    _ITEM_STATUS_NOT_IDENT = 0x01,
    _ITEM_STATUS_NEVER_DAMAGE = 0x02,
    _ITEM_STATUS_PLUNDER = 0x04,
}

/// <summary>
/// 宠物特殊标记2 (MonsterSpecialFlag2), tested with Item.TestSpecialFlag2.
/// </summary>
public enum eEudFlag2
{
    EUDFLAG2_Soul = 0x01,
    EUDFLAG2_Children = 0x02,
    EUDFLAG2_Soul_Sacrifice = 0x04,
    EUDFLAG2_Seal = 0x08,
    EUDFLAG2_NewBind = 0x10,
    EUDFLAG2_Totem_Reg = 0x20,
    EUDFLAG2_Altar_Cnn = 0x40,
}

/// <summary>
/// 物品限时状态. NONE is the default of an item without a deadline.
/// </summary>
public enum ITEM_DEADLINE_STATUS
{
    DEADLINE_STATUS_NONE = 0,
    DEADLINE_STATUS_INACTIVE,
    DEADLINE_STATUS_ACTIVE,
    DEADLINE_STATUS_INVALIDATE,
}

public enum ITEM_TYPE
{
    ITEM_SHOW_FORGE_NAME = 0,
}

/// <summary>
/// 宠物伤害类型 (ucGem1 of a pet). Fixed by the files: 0 is the default, PetMgr's TypeTip has six
/// entries, and type 5 turns a pet's type id into its thunder form; earth to wind follow the
/// order of the five type images (WndXiangxing, MonsterMergeDlg).
/// </summary>
public enum EUDEMON_DAMAGE_TYPE
{
    DAMAGE_NORMAL = 0,
    DAMAGE_EARTH = 1,
    DAMAGE_WATER = 2,
    DAMAGE_FIRE = 3,
    DAMAGE_WIND = 4,
    DAMAGE_THUNDER = 5,
}

/// <summary>
/// 装备神级附加属性: level and experience, unpacked by Item.SetExtraAdditionInfo.
/// </summary>
public class ITEM_GOD_ADDITION
{
    public uint ucGodAddition;
    public uint uiCurExp;
}
