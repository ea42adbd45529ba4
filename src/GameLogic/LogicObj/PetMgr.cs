/*
 * Validates pets chosen for the monster rebuild, feed and god-soul screens and builds their
 * tooltip text. The requirement values come from two lists held by the shared PetMgr on
 * GameManager and set through SetRebuildCondition. CheckSubState and GetTips read fixed slots from
 * those lists through the eSRC and eSRCGod indices. The static Check methods test one candidate at
 * a time in a fixed order and stop at the first failed rule, showing that rule's message only when
 * bMsg is true. The bFeed out flag marks a failure caused only by a low level. GetTips reruns part
 * of the same tests without stopping and colours each tip line by whether its requirement is met.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using Network;
using Network.StructMsg;
using ProtoBuf;
using GameLogic;

namespace GameLogic.LogicObj
{
    //for rebuild monster. 改造系统
    public class PetMgr
    {
        /// <summary>
        /// Indices into PetRebuildCondition. CheckSubState and GetTips read slots 0 to 3 (SRC_LEV,
        /// SRC_SCORE, SRC_FAMILI, SRC_ATTRIB), so a stored list with fewer than four entries makes
        /// them throw.
        /// </summary>
        public enum eSRC
        {
            SRC_LEV = 0,
            SRC_SCORE,
            SRC_FAMILI,
            SRC_ATTRIB,
            SRC_GROWSCORE,

            SRC_TOTALNUM
        };
        /// <summary>
        /// Indices into GodPetRebuildCondition. The checks read slots 0 to 4. SRC_GOD_LEV_GOD (4)
        /// is read even for non-god checks, so the god list needs at least five entries in every
        /// mode.
        /// </summary>
        public enum eSRCGod
        {
            SRC_LEV_GOD = 0,
            SRC_SCORE_GOD,
            SRC_FAMILI_GOD,
            SRC_ATTRIB_GOD,
            SRC_GOD_LEV_GOD,
            SRC_GOD_GROWSCORE,
            SRC_GROWSCORE_TOTAL_GOD,

            SRC_TOTALNUM_GOD
        };
        public const uint EUD_FEED_MAX_TIMES = 10;
        /// <summary>
        /// Parameters of one merge, feed or skill operation, with operation codes listed on nType.
        /// PetMgr only creates an instance and never reads these fields itself.
        /// </summary>
        public class MonsterMergeData
        {
            //1一阶转换，2二阶转换,3一阶喂养,4二阶喂养，5技能镶嵌,6技能重组,7技能提取
            public uint nType
            {
                get;
                set;
            }
            //base monster's idx.
            public int nPriId
            {
                get;
                set;
            }
            //second monster's idx.
            public int nSecId
            {
                get;
                set;
            }
            public int nData1
            {
                get;
                set;
            }
            //only CMD_MONSTERDEVELOP need it. send change commond by use noormal goods or coin.
            public int nUseGoods
            {
                get;
                set;
            }
            //监测是否加提示保存
            public int nSavaData
            {
                get;
                set;
            }

            /// <summary>
            /// Zeroes the five operation fields so the object can describe a new operation.
            /// nSavaData is not touched and keeps its value.
            /// </summary>
            public void Clear()
            {
                nType = 0;
                nPriId = 0;
                nSecId = 0;
                nData1 = 0;
                nUseGoods = 0;
            }
        }

        /// <summary>
        /// Level at which IsCanFeedMonster refuses feeding. The comparison is exact equality, and
        /// the default is 0 until it is set.
        /// </summary>
        public uint m_unMonsterFullLevel
        {
            get;
            set;
        }

        public uint m_unMonsterFullGodLevel
        {
            get;
            set;
        }
        public uint m_idFeedingTimes
        {
            get;
            set;
        }
        //修真丹可提升等级
        public uint m_usUpLevNum
        {
            get;
            set;
        }
        /// <summary>
        /// Normal rebuild requirements, read by slot through eSRC. SetRebuildCondition replaces the
        /// whole list.
        /// </summary>
        List<long> m_ListPetRebuildCondition = new List<long>();
        public List<long> PetRebuildCondition
        {
            get
            {
                return m_ListPetRebuildCondition;
            }
        }
        /// <summary>
        /// God rebuild requirements, read by slot through eSRCGod. SetRebuildCondition with bGod
        /// true replaces the whole list.
        /// </summary>
        List<long> m_ListGodPetRebuildCondition = new List<long>();
        public List<long> GodPetRebuildCondition
        {
            get
            {
                return m_ListGodPetRebuildCondition;
            }
        }

        /// <summary>
        /// Created once in the constructor, so it is non-null unless a caller assigns null.
        /// </summary>
        public MonsterMergeData m_MonsterMergeData
        {
            get;
            set;
        }

        /// <summary>
        /// Both lists start with six zeros so the slot reads in CheckSubState and GetTips succeed
        /// before real requirements are set. With zeros, the quality and damage-type tests are
        /// switched off, because each skips a 0 condition.
        /// </summary>
        public PetMgr()
        {
            for (int i = 0; i < 6; i++)
            {
                m_ListPetRebuildCondition.Add(0);
                m_ListGodPetRebuildCondition.Add(0);
            }
            m_MonsterMergeData = new MonsterMergeData();
        }
        /// <summary>
        /// Stores the caller's list by reference, so later changes the caller makes to it show
        /// through here. The old list is emptied first, so code still holding the previous
        /// PetRebuildCondition or GodPetRebuildCondition reference sees it become empty.
        /// </summary>
        public void SetRebuildCondition(List<long> vecCondition, bool bGod)
        {
            if (bGod == true)
            {
                m_ListGodPetRebuildCondition.Clear();
                m_ListGodPetRebuildCondition = vecCondition;
            }
            else
            {
                m_ListPetRebuildCondition.Clear();
                m_ListPetRebuildCondition = vecCondition;
            }
        }


        //数据检查
        //1000 红装，500 金装，其他白装
        public static bool CheckMainState(Item pItem, ref bool bFeed, bool bMsg = false, bool bGod = false)
        {
            // Decides whether pItem may be the main pet. The first failed rule returns false, and
            // bFeed ends true only when the pet failed on its level alone.
            bool bRet = true;
            int quality = pItem.QualityLev;
            int level = (int)pItem.MonsterLev;
            // bFeed is cleared up front, so a pass or a non-level failure leaves it false.
            bFeed = false;

            if (pItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30073/*选择宠物的时候可以喂养该守护宠物，但是不能将其他宠物喂养到该守护宠物上*/);
                return bRet;
            }

            if (pItem.IsChildren())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30074/*不能使用幼年精灵*/);
                return bRet;
            }

            if (pItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30075/*通灵宝宝不能用来作为培养和被培养的宠物*/);
                return bRet;
            }

            // In god mode only god monsters qualify. Separately, a pet of god common type is
            // refused in both modes.
            if (bGod == true && pItem.IsGodMonster == false)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30078/*天罡宠物只能素材神兽*/);
                return bRet;
            }

            if (pItem.IsGodMonsterCommonType())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30076/*祥瑞宠物不能素材宠物*/);
                return bRet;
            }

            if (pItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30077/*已经死亡的宠物不能作为宠物培养的主宠进行培养*/);
                return bRet;
            }

            // In normal mode only, GetResisterBeforeTypeID() is matched by monster family against
            // each of the two listed type IDs.
            if (bGod == false)
            {
                //小鸡不能作为主宠。
                if (Item.IsSameMonsterItemType(pItem.GetResisterBeforeTypeID(), 1071070)
                 || Item.IsSameMonsterItemType(pItem.GetResisterBeforeTypeID(), 1071860))
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30153/*小鸡不能作为主宠*/);
                    return bRet;
                }
            }

            // The minimum level depends on the quality band: 1000 and up needs 70, 500 to 999
            // needs 50, and below 500 needs 40. Example: quality 600 at level 45 takes the 500
            // branch, 45 < 50, so the method returns false with bFeed true.
            if (quality >= 1000)
            {
                if (level < 70)
                {
                    bRet = false;
                    bFeed = true;
                    if (bMsg) ND.ShowOk(30070/*红装宠物必须是70级才能改造*/);
                    return bRet;
                }
            }
            else if (quality >= 500)
            {
                if (level < 50)
                {
                    bRet = false;
                    bFeed = true;
                    if (bMsg) ND.ShowOk(30071/*金装以上的宠物必须是50级才能改造*/);
                    return bRet;
                }
            }
            else
            {
                //白装宠物
                if (level < 40)
                {
                    bRet = false;
                    bFeed = true;
                    if (bMsg) ND.ShowOk(30072/*白装宠物必须是40级才能改造*/);
                    return bRet;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Decides whether pSubItem may be consumed into pMainItem. Limits come from the normal
        /// list by default and from the god list when bGod is true. The same tests run in the same
        /// order as GetTips, but this method stops at the first failure.
        /// </summary>
        public static bool CheckSubState(Item pSubItem, Item pMainItem, ref bool bFeed, bool bMsg = false, bool bGod = false)
        {
                GameManager t_GameMgr = Singleton<GameManager>.Instance;
                bFeed = false;

                List<long> vecCondition = t_GameMgr.petMgr.PetRebuildCondition;
                List<long> vecGodCondition = t_GameMgr.petMgr.GodPetRebuildCondition;

                long maxlevel = vecCondition[(int)eSRC.SRC_LEV];
                long maxFaili = vecCondition[(int)eSRC.SRC_FAMILI];
                long nQua = vecCondition[(int)eSRC.SRC_SCORE];
                long nType = vecCondition[(int)eSRC.SRC_ATTRIB];
                // nGodLvl always comes from the god list and is only used in the god branch below.
                long nGodLvl = vecGodCondition[(int)eSRCGod.SRC_GOD_LEV_GOD];
                if (bGod == true)
                {
                    // In god mode the four limits are swapped for their god-list slots.
                    maxlevel = vecGodCondition[(int)eSRCGod.SRC_LEV_GOD];
                    maxFaili = vecGodCondition[(int)eSRCGod.SRC_FAMILI_GOD];
                    nQua = vecGodCondition[(int)eSRCGod.SRC_SCORE_GOD];
                    nType = vecGodCondition[(int)eSRCGod.SRC_ATTRIB_GOD];
                }


                //These status can't be with else monster.
                bool bRet = true;

                if (pSubItem.IsSouldMainPet)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30073/*选择宠物的时候可以喂养该守护宠物，但是不能将其他宠物喂养到该守护宠物上*/);
                    return bRet;
                }

                // A soul pet material is refused here when the main is not a souled main pet.
                // Otherwise it is refused by the plain IsSoulPet test below, so it never passes
                // and only the message differs.
                if (pSubItem.IsSoulPet() && pMainItem.IsSouldMainPet == false)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30114/*通灵宝宝只能放入作为主宠的守护主宠里面*/);
                    return bRet;
                }

                if (pSubItem.IsChildren())
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30074/*不能使用幼年精灵*/);
                    return bRet;
                }

                if (pSubItem.IsSoulPet())
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30079/*守护宠物不能素材宠物*/);
                    return bRet;
                }

                if (pSubItem.IsRawEudemon())
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30080/*灵兽蛋不能参与进化合成和培养*/);
                    return bRet;
                }

                // Binding rules are one-way. A sealed or new-bound material needs a main with the
                // same flag, while an unbound material may go into any main.
                if (pSubItem.IsSealItem() && pMainItem.IsSealItem() == false)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30081/*不能将非绑定宠物放到绑定宠物的培养进化中*/);
                    return bRet;
                }

                if (pSubItem.IsNewBind() && pMainItem.IsNewBind() == false)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30082/*不能将非新绑定红名宠物放到新绑定宠物的培养进化中*/);
                    return bRet;
                }

                if (pSubItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER))
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30152/*掠夺的宠物不能培养*/);
                    return bRet;
                }

                if (pSubItem.MonsterLife <= 0)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30077/*已经死亡的宠物不能作为宠物培养的主宠进行培养*/);
                    return bRet;
                }

                if (IsTopQualityPet(pSubItem))
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30111/*绝品宠物不能参与宠物培养和进化*/);
                    return bRet;
                }

                if (bGod == false && pSubItem.IsGodMonsterCommonType())
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30083/*祥瑞宠物不能素材宠物*/);
                    return bRet;
                }

                if (pSubItem.IsTokemRank())
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30084/*宠物神格排名大于0的宠物不能作为宠物培养的素材*/);
                    return bRet;
                }

                // Normal mode: a common-type material is refused only when the main is also common
                // type, the material's type ID differs from the main's GetResisterBeforeTypeID(),
                // and TestMonsterAlbeMask(2) is false. Any other material must share the main's
                // monster type, unless both pets are necromancers.
                if (bGod == false)
                {
                    if (pSubItem.IsMonsterCommonType())
                    {
                        if (pMainItem.IsMonsterCommonType()
                            && pSubItem.m_idItemType != pMainItem.GetResisterBeforeTypeID()
                            && !pMainItem.TestMonsterAlbeMask(2))
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30085/*神兽是840属性的宠物，不能进化为770属性或780属性的宠物*/);
                            return bRet;
                        }
                    }
                    else
                    {
                        if ((!pSubItem.IsNecromancer() || !pMainItem.IsNecromancer() ) 
                            && (!Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID())))
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30085/*神兽是840属性的宠物，不能进化为770属性或780属性的宠物*/);
                            return bRet;
                        }
                    }
                }
                else
                {
                    // God mode: a god-common material is refused only against a god-common main
                    // with a different ID. Any other material must not be common type, must share
                    // the main's monster type, and must reach god level nGodLvl.
                    if (pSubItem.IsGodMonsterCommonType())
                    {
                        if (pMainItem.IsGodMonsterCommonType()
                            && pSubItem.m_idItemType != pMainItem.GetResisterBeforeTypeID())
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30085/*神兽是840属性的宠物，不能进化为770属性或780属性的宠物*/);
                            return bRet;
                        }
                    }
                    else
                    {
                        if (pSubItem.IsMonsterCommonType())
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30115/*神兽宠物只能素材神兽宠物*/);
                            return bRet;
                        }
                        if (!Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID()))
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30085/*神兽是840属性的宠物，不能进化为770属性或780属性的宠物*/);
                            return bRet;
                        }
                        if (pSubItem.GodMonsterLev < nGodLvl)
                        {
                            bRet = false;
                            if (bMsg) ND.ShowOk(30119/*需要进化等级超过{1}进化等级的神兽宠物才能进行进化*/, nGodLvl);
                            return bRet;
                        }
                    }
                }


                // A zero quality requirement switches this test off.
                if (nQua != 0 && pSubItem.QualityLev < nQua)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30116/*需要颜色超过{1}的珍品宠物才能进行培养*/, nQua);
                    return bRet;
                }





                // Loyalty is always compared; there is no zero exemption as there is for quality
                // and type.
                if (pSubItem.MonsterFidelity < maxFaili)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30118/*需要忠诚度超过{1}的宠物才能进行培养*/, maxFaili);
                    return bRet;
                }




                // The type rule passes when nType is 0 or 5, when the damage types are equal, or
                // when the material is thunder type. Example: nType 2 with a non-thunder material
                // of type 1 fails and reports 2 in the message.
                if (nType != 0 && (int) pSubItem.MonsterDamageType != nType && nType != 5 && pSubItem.MonsterDamageType != EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
                {
                    bRet = false;
                    if (bMsg) ND.ShowOk(30117/*需要类型为{1}的珍品宠物才能进行培养*/, nType);
                    return bRet;
                }


                //in the end
                if (bRet && pSubItem.MonsterLev < maxlevel)
                {
                    // Level is tested last and silently. Reaching here means every other rule
                    // passed, so a low level alone returns false with bFeed true and shows no
                    // message even when bMsg is set.
                    bRet = false;
                    bFeed = true;
                }
            return bRet;
        }

        /// <summary>
        /// Main-pet check for god soul casting. After the shared exclusions it needs god level 15
        /// or more, god rank 1 or more, a soul value below 2000 and below CurrentNeedGodRankSoul,
        /// and monster level 70. Only the last of these failures sets bFeed.
        /// </summary>
        public static bool CheckMainStateByGodSoul(Item pItem, ref bool bFeed, bool bMsg = false)
        {
            bFeed = false;
            bool bRet = true;
            int quality = pItem.QualityLev;
            int level = (int)pItem.MonsterLev;

            if (pItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30073/*选择宠物的时候可以喂养该守护宠物，但是不能将其他宠物喂养到该守护宠物上*/);
                return bRet;
            }

            if (pItem.IsChildren())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30074/*不能使用幼年精灵*/);
                return bRet;
            }

            if (pItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30075/*通灵宝宝不能用来作为培养和被培养的宠物*/);
                return bRet;
            }

            if (pItem.IsGodMonsterCommonType() == true)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30076/*祥瑞宠物不能素材宠物*/);
                return bRet;
            }

            if (pItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30077/*已经死亡的宠物不能作为宠物培养的主宠进行培养*/);
                return bRet;
            }
          
            if (pItem.GodMonsterLev < 15)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30121/*仅对{1}进化等级15级以上的神兽宠物才能进行神格铸魂操作*/, pItem.MonsterName);
                return bRet;
            }

            if (1 > pItem.GodRank)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30122/*只有神格等级1级以上的神兽才能进行神格铸魂*/);
                return bRet;
            }
            // 2000 is the hard cap tested here. The next test then requires CurrentNeedGodRankSoul
            // to still exceed the soul value; for example, need 800 with soul 800 is refused.
            if (pItem.GodRankSoul >= 2000)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30123/*神格及当前最大神格铸魂值已经满级，无需铸魂操作*/);
                return bRet;
            }
            if (pItem.CurrentNeedGodRankSoul <= pItem.GodRankSoul)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30124/*神格铸魂值已满，无需铸魂操作*/);
                return bRet;
            }

            if (level < 70)
            {
                bRet = false;
                bFeed = true;
                if (bMsg) ND.ShowOk(30120/*$神兽宠物必须是70级以上的宠物才能进行神格铸魂操作*/);
                return bRet;
            }
            return bRet;
        }

        /// <summary>
        /// Material check for god soul casting. It ignores the rebuild requirement lists, refuses
        /// god common type in every case and requires IsBeastSoulMonster. It never clears bFeed, so
        /// the caller's value survives every outcome except the under-40 level failure, which sets
        /// it true.
        /// </summary>
        public static bool CheckSubStateByGodSoul(Item pSubItem, Item pMainItem, ref bool bFeed, bool bMsg = false)
        {
            bool bRet = true;

            if (pSubItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30073/*选择宠物的时候可以喂养该守护宠物，但是不能将其他宠物喂养到该守护宠物上*/);
                return bRet;
            }

            if (pSubItem.IsSoulPet() && pMainItem.IsSouldMainPet == false)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30114/*通灵宝宝只能放入作为主宠的守护主宠里面*/);
                return bRet;
            }

            if (pSubItem.IsChildren())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30074/*不能使用幼年精灵*/);
                return bRet;
            }

            if (pSubItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30079/*守护宠物不能素材宠物*/);
                return bRet;
            }

            if (pSubItem.IsRawEudemon())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30080/*灵兽蛋不能参与进化合成和培养*/);
                return bRet;
            }

            if (pSubItem.IsSealItem() && pMainItem.IsSealItem() == false)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30081/*不能将非绑定宠物放到绑定宠物的培养进化中*/);
                return bRet;
            }

            if (pSubItem.IsNewBind() && pMainItem.IsNewBind() == false)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30082/*不能将非新绑定红名宠物放到新绑定宠物的培养进化中*/);
                return bRet;
            }

            if (pSubItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30077/*已经死亡的宠物不能作为宠物培养的主宠进行培养*/);
                return bRet;
            }

            if (IsTopQualityPet(pSubItem))
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30111/*绝品宠物不能参与宠物培养和进化*/);
                return bRet;
            }

            if (pSubItem.IsGodMonsterCommonType())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30083/*祥瑞宠物不能素材宠物*/);
                return bRet;
            }

            if (pSubItem.IsBeastSoulMonster() == false)
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30125/*神格铸魂方面消耗的宠物必须是神兽或通灵宝宝并且达到40级以上*/);
                return bRet;
            }

            if (pSubItem.IsTokemRank())
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30084/*宠物神格排名大于0的宠物不能作为宠物培养的素材*/);
                return bRet;
            }

            if (pSubItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER))
            {
                bRet = false;
                if (bMsg) ND.ShowOk(30152/*掠夺的宠物不能培养*/);
                return bRet;
            }

            // Unlike CheckSubState, the level shortfall here shows a message when bMsg is set.
            if (pSubItem.MonsterLev < 40)
            {
                bRet = false;
                bFeed = true;
                if (bMsg) ND.ShowOk(30126/*神格铸魂方面消耗的宠物必须是神兽或通灵宝宝并且达到40级以上*/);
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// Feeding gate that always shows a message when it refuses. Hero level must be at least
        /// 20, the pet must not be exactly at m_unMonsterFullLevel, and the pet level must stay
        /// below hero level plus 3. Example: a level 30 hero may feed a level 32 pet but not a
        /// level 33 one.
        /// </summary>
        public static bool IsCanFeedMonster(Item pItem)
        {
            int nMinLevel = 20;
            HeroData t_Hero = Singleton<GameManager>.Instance.heroDataPool;
            uint nLevel = t_Hero.HeroUserInfo.ucLevel;
            if (nLevel < nMinLevel)
            {
                ND.ShowOk(30060/*英雄等级20级以上的时候才能进行宠物喂养的操作*/);
                return false;
            }
            if (pItem.MonsterLev == Singleton<GameManager>.Instance.petMgr.m_unMonsterFullLevel)
            {
                ND.ShowOk(30061/*宠物等级已满*/);
                return false;
            }
            if (pItem.MonsterLev >= 3 + nLevel)
            {
                ND.ShowOk(30062/*该宠物只能喂养至{1}级*/,pItem.MonsterName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the hero's pet package whether the pet is top quality, and returns false when that
        /// container is unavailable.
        /// </summary>
        public static bool IsTopQualityPet(Item pItem)
        {
            ItemContainer t_ItemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
            if (t_ItemContainer != null && t_ItemContainer.IsTopQualityPet(pItem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a pet's tooltip as newline-separated lines, each using either a normal or a
        /// red-marked format string depending on whether that requirement is met. pMainItem must be
        /// non-null when describing a material under CHECK_MAIN or CHECK_GOD. Only the shown fields
        /// are judged, so a pet can look acceptable here yet fail CheckSubState on loyalty, god
        /// level, binding or status.
        /// </summary>
        public static string GetTips(Item pItem, bool bMainPet, MonsterMergeDlg.eCheckState eState, Item pMainItem = null)
        {
            // Message IDs for damage type names, indexed by (uint)MonsterDamageType. A type value
            // above 5 indexes past the six entries and throws.
            uint[] TypeTip = new uint[] { 30098, 30099, 30100, 30101, 30102, 30103 };
            int quality = pItem.QualityLev;
            int level = (int)pItem.MonsterLev;

            string szTip = string.Format(ND.GET_STR(30154)/*宠物名称:[00FF00]{1}*/, pItem.MonsterName);
            szTip += "\n";
            if (bMainPet)
            {
                szTip += string.Format(ND.GET_STR(30091)/*宠物名称:{1}*/, pItem.m_ItemInfo.szName);
                szTip += "\n";
                bool bLevStandard = true;
                // The main-pet level colour uses the same quality bands as CheckMainState for
                // CHECK_MAIN and CHECK_GOD, and a flat 70 for CHECK_PET. Any other state leaves
                // the level marked as met.
                switch (eState)
                {
                    case MonsterMergeDlg.eCheckState.CHECK_MAIN:
                    case MonsterMergeDlg.eCheckState.CHECK_GOD:
                        if (quality >= 1000)
                        {
                            if (level < 70)
                            {
                                bLevStandard = false;
                            }
                        }
                        else if (pItem.QualityLev >= 500)
                        {
                            if (level < 50)
                            {
                                bLevStandard = false;
                            }
                        }
                        else
                        {
                            //白装宠物
                            if (level < 40)
                            {
                                bLevStandard = false;
                            }
                        }
                        break;
                    case MonsterMergeDlg.eCheckState.CHECK_PET:
                        if (level < 70)
                        {
                            bLevStandard = false;
                        }
                        break;
                }
              
                if (bLevStandard)
                {
                    szTip += string.Format(ND.GET_STR(30092)/*宠物等级:[00FF00]{1}[-]*/, pItem.MonsterLev);
                }
                else
                {
                    szTip += string.Format(ND.GET_STR(30093)/*宠物等级:[FF0000]{1}[-]*/, pItem.MonsterLev);
                }
                szTip += "\n";

                int Score = Mathf.Max(0, pItem.QualityLev);
                // For the main pet only the level line can turn red. Quality and type always use
                // the normal format.
                szTip += string.Format(ND.GET_STR(30094)/*宠物颜色:[00FF00]{1}[-]*/, pItem.QualityLev);
                szTip += "\n";
               
                szTip += string.Format(ND.GET_STR(30096)/*宠物类型: [00FF00]{1}[-]*/, ND.GET_STR(TypeTip[(uint)pItem.MonsterDamageType]));
            }
            else
            {
                bool bLevStandard = true;
                bool bQuaStandard = true;
                bool bTypeStandard = true;
                bool bTarget = true;
                GameManager t_GameMgr = Singleton<GameManager>.Instance;

                // CHECK_MAIN and CHECK_GOD mirror CheckSubState's type, quality, damage-type and
                // level tests with the same requirement slots. CHECK_PET only requires level 40.
                switch (eState)
                {
                    case MonsterMergeDlg.eCheckState.CHECK_MAIN:
                    case MonsterMergeDlg.eCheckState.CHECK_GOD:
                        List<long> vecCondition = t_GameMgr.petMgr.PetRebuildCondition;
                        List<long> vecGodCondition = t_GameMgr.petMgr.GodPetRebuildCondition;

                        long maxlevel = vecCondition[(int)eSRC.SRC_LEV];
                        long maxFaili = vecCondition[(int)eSRC.SRC_FAMILI];
                        long nQua = vecCondition[(int)eSRC.SRC_SCORE];
                        long nType = vecCondition[(int)eSRC.SRC_ATTRIB];
                        long nGodLvl = vecGodCondition[(int)eSRCGod.SRC_GOD_LEV_GOD];
                        bool bGod = false;
                        if (eState == MonsterMergeDlg.eCheckState.CHECK_GOD)
                        {
                            maxlevel = vecGodCondition[(int)eSRCGod.SRC_LEV_GOD];
                            maxFaili = vecGodCondition[(int)eSRCGod.SRC_FAMILI_GOD];
                            nQua = vecGodCondition[(int)eSRCGod.SRC_SCORE_GOD];
                            nType = vecGodCondition[(int)eSRCGod.SRC_ATTRIB_GOD];
                            bGod = true;
                        }

                        //typle
                        if (bGod == false)
                        {
                            if (pItem.IsMonsterCommonType())
                            {
                                if (pMainItem.IsMonsterCommonType()
                                    && pItem.m_idItemType != pMainItem.m_idItemType)
                                {
                                    bTarget = false;
                                }
                            }
                            else
                            {
                                if ((!pItem.IsNecromancer() || !pMainItem.IsNecromancer() )
                                    && (!Item.IsSameMonsterItemType(pItem.m_idItemType, pMainItem.m_idItemType)))
                                {
                                    bTarget = false;
                                }
                            }
                        }
                        else
                        {
                            if (pItem.IsGodMonsterCommonType())
                            {
                                if (pMainItem.IsGodMonsterCommonType()
                                    && pItem.m_idItemType != pMainItem.m_idItemType)
                                {
                                    bTarget = false;
                                }
                            }
                            else
                            {
                                if (pItem.IsMonsterCommonType())
                                {
                                    bTarget = false;
                                }
                                // Each failure only clears bTarget, so every test still runs.
                                if (!Item.IsSameMonsterItemType(pItem.m_idItemType, pMainItem.m_idItemType))
                                {
                                    bTarget = false;
                                }
                            }
                        }

                        //quality
                        if (nQua != 0 && pItem.QualityLev < nQua)
                        {
                            bQuaStandard = false;
                        }

                        if (nType != 0 && (int) pItem.MonsterDamageType != nType && nType != 5 && pItem.MonsterDamageType != EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
                        {
                            bTypeStandard = false;
                        }

                        //level
                        if (pItem.MonsterLev < maxlevel)
                        {
                            bLevStandard = false;
                        }
                        break;
                    case MonsterMergeDlg.eCheckState.CHECK_PET:

                        if (pItem.MonsterLev < 40)
                        {
                            bLevStandard = false;
                        }
                        break;
                }

                // bTarget colours the name line, bLevStandard the level line, bQuaStandard the
                // quality line and bTypeStandard the type line. The type line ends without a
                // newline.
                if (bTarget)
                {
                    szTip += string.Format(ND.GET_STR(30091)/*宠物名称:{1}*/, pItem.m_ItemInfo.szName);
                }
                else
                {
                    szTip += string.Format(ND.GET_STR(30150)/*宠物名称:[FF0000]{1}[-]*/, pItem.m_ItemInfo.szName);
                }
               
                szTip += "\n";

                if(bLevStandard)
                {
                    szTip += string.Format(ND.GET_STR(30092)/*宠物等级:{1}*/, pItem.MonsterLev);
                }
                else
                {
                    szTip += string.Format(ND.GET_STR(30093)/*宠物等级:[FF0000]{1}[-]*/, pItem.MonsterLev);
                }
                szTip += "\n";
				
                int Score = Mathf.Max(0, pItem.QualityLev);
                if (bQuaStandard)
                {
                    szTip += string.Format(ND.GET_STR(30094)/*宠物颜色:{1}*/, pItem.QualityLev);
                }
                else
                {
                    szTip += string.Format(ND.GET_STR(30095)/*宠物颜色:[FF0000]{1}[-]*/,pItem.QualityLev);
                }
                szTip += "\n";
                if (bTypeStandard)
                {
                    szTip += string.Format(ND.GET_STR(30096)/*宠物类型: {1}*/, ND.GET_STR(TypeTip[(uint)pItem.MonsterDamageType]));
                }
                else
                {
                    szTip += string.Format(ND.GET_STR(30097)/*宠物类型: [FF0000]{1}[-]*/, ND.GET_STR(TypeTip[(uint)pItem.MonsterDamageType]));
                }
                
            }
            return szTip;
        }
     }
}
