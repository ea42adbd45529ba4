using UnityEngine;

public class GameGlobalDefine
{
    /// <summary>
    /// 场景类型 主城[0]  野外[1]  副本[2]
    /// </summary>
    public enum SceneType
    {
        /// <summary>
        /// 客户端上的预制场景类型
        /// </summary>
        ScenetypeClient = -1,
        /// <summary>
        /// 主城类型
        /// </summary>
        ScenetypeMaincity = 0, 
        /// <summary>
        /// 野外类型
        /// </summary>
        ScenetypeWildcity,
        /// <summary>
        /// 副本类型
        /// </summary>
        ScenetypeCopyscene,
        /// <summary>
        /// 场景数量
        /// </summary>
        SceneTypeNum,
       
        
    };

    /// <summary>
    /// 类型
    /// </summary>
    public enum LinkType
    {
        /// <summary>
        /// Invalid is 0, the default of an unset field.
        /// </summary>
        Invalid = 0,

        Item = 1,
        MoveTo = 2,
        PlayerInfo = 3,
    }

    /// <summary>
    /// 阵营类型
    /// </summary>
    public enum FactionType
    {
        /// <summary>
        /// None is 0, so an unset faction field means no faction.
        /// </summary>
        None = 0,
        Left = 1,
        Right = 2,
    }

    /// <summary>
    /// 物件类型
    /// </summary>
    public enum ObjType
    {
        /// <summary>
        /// Values count up from 0 in declaration order, so inserting or reordering members shifts
        /// all later numbers.
        /// </summary>
        Obj = 0,            //物件
        ObjRole,            //角色
        ObjPlayer,          //玩家
        ObjHero,            //主角
        ObjNpc,             //NPC
        ObjPet,             //宠物
        ObjMonster,         //怪物
    }

}
