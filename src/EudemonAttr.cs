/// <summary>
/// 宠物炼丹类型, the nLianDanType of Item.SetMonsterLianDanLev: 0 sets the cinnabar (内丹) level,
/// 1 the panacea (炼丹) level, as MsgEudemonAttrib does for EUDATTR_CINNABAR and EUDATTR_PANACEA.
/// </summary>
public enum EudemonAttr
{
    Cinnabar = 0,
    Panacea = 1,
}
