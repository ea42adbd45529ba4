/*
 * Applies server updates of eudemon attributes to the matching item in the hero's data pool.
 * RegisterHandler binds HandleStructMsg to the EUDEMONATTRIB message id on the shared
 * CppMsgReceiver, so each incoming CppMsgEudemonAttrib is routed there. The handler looks up the
 * item by idEudemon and walks the attribute list once, in order. It dispatches each entry by its
 * type code to a setter or property on the item, and a few codes also rebuild the item under a new
 * item type. Experience arrives split across two entries and is joined in a local before it is
 * stored, and once all entries are applied two UI refresh notices go out.
 */
namespace Network.StructMsg
{
    using CppInterface;
    using CppMsg;

    public class MsgEudemonAttrib
    {
        /// <summary>
        /// Numeric attribute codes as they appear in each entry's dwType. The handler casts dwType
        /// straight to this enum, so the values must stay as they are. Codes with no matching case
        /// in HandleStructMsg are read and skipped without effect.
        /// </summary>
        public enum eEUDATTR
        {
            EUDATTR_ABLEMASK = 0x13,
            EUDATTR_ATK_MAX = 0,
            EUDATTR_ATK_MIN = 1,
            EUDATTR_BEAST_SOUL = 0x48,
            EUDATTR_CINNABAR = 0x39,
            EUDATTR_CARDID = 0x16,
            EUDATTR_CNNALTAR_TYPE = 0x61,
            EUDATTR_DAMAGE_TYPE = 12,
            EUDATTR_DEF = 4,
            EUDATTR_DES_SOUL_EUD_TIME = 0x55,
            EUDATTR_EXP = 9,
            EUDATTR_EXP2 = 0x37,
            EUDATTR_EXP_TYPE = 0x17,
            EUDATTR_FETCH_REBORN_AWARD = 0x38,
            EUDATTR_FIDELITY = 8,
            EUDATTR_GHOSTCONTRACTTIME = 0x35,
            EUDATTR_GOD_EXPTYPE = 0x3f,
            EUDATTR_GOD_GOD = 0x3e,
            EUDATTR_GOD_LEV = 0x3d,
            EUDATTR_GOD_MAJOR_ATTR = 0x40,
            EUDATTR_GOD_MAJOR_ATTR_INC = 0x43,
            EUDATTR_GOD_MINOR_ATTR1 = 0x41,
            EUDATTR_GOD_MINOR_ATTR1_INC = 0x44,
            EUDATTR_GOD_MINOR_ATTR2 = 0x42,
            EUDATTR_GOD_MINOR_ATTR2_INC = 0x45,
            EUDATTR_GOD_STEP = 0x47,
            EUDATTR_GOD_STRENGTH = 0x3b,
            EUDATTR_GOD_STRENGTH2 = 60,
            EUDATTR_GROW = 11,
            EUDATTR_INIT_DEF = 0x1b,
            EUDATTR_INIT_DEF_ORG = 0x58,
            EUDATTR_INIT_LIFE = 0x1c,
            EUDATTR_INIT_LIFE_INC = 0x31,
            EUDATTR_INIT_LIFE_ORG = 0x59,
            EUDATTR_INIT_MAXMGCATK_INC = 0x2e,
            EUDATTR_INIT_MAXPHYATK_INC = 0x2c,
            EUDATTR_INIT_MGC = 0x1a,
            EUDATTR_INIT_MGCDEF_INC = 0x30,
            EUDATTR_INIT_MGC_ORG = 0x57,
            EUDATTR_INIT_MINMGCATK_INC = 0x2d,
            EUDATTR_INIT_MINPHYATK_INC = 0x2b,
            EUDATTR_INIT_PHY = 0x19,
            EUDATTR_INIT_PHY_ORG = 0x56,
            EUDATTR_INIT_PHYDEF_INC = 0x2f,
            EUDATTR_LAST = 0x62,
            EUDATTR_LEVEL = 10,
            EUDATTR_LIFE = 6,
            EUDATTR_LIFE_GROW = 0x24,
            EUDATTR_LIFE_GROW_INC = 0x1d,
            EUDATTR_LUCK = 13,
            EUDATTR_MAGICATK_MAX = 2,
            EUDATTR_MAGICATK_MIN = 3,
            EUDATTR_MAGICDEF = 5,
            EUDATTR_MAXLIFE = 7,
            EUDATTR_META_LEV = 0x33,
            EUDATTR_MGCATK_MAX_GROW = 40,
            EUDATTR_MGCATK_MAX_GROW_INC = 0x22,
            EUDATTR_MGCATK_MIN_GROW = 0x27,
            EUDATTR_MGCATK_MIN_GROW_INC = 0x21,
            EUDATTR_MGCDEF_GROW = 0x2a,
            EUDATTR_MGCDEF_GROW_INC = 0x23,
            EUDATTR_PANACEA = 0x46,
            EUDATTR_PHYATK_MAX_GROW = 0x26,
            EUDATTR_PHYATK_MAX_GROW_INC = 0x1f,
            EUDATTR_PHYATK_MIN_GROW = 0x25,
            EUDATTR_PHYATK_MIN_GROW_INC = 30,
            EUDATTR_PHYDEF_GROW = 0x29,
            EUDATTR_PHYDEF_GROW_INC = 0x20,
            EUDATTR_REBORN_LIMIT_ADD = 0x36,
            EUDATTR_REBORN_TIMES = 20,
            EUDATTR_SKILL_LIMIT_NUMBER = 0x15,
            EUDATTR_SOUL_EUD = 0x54,
            EUDATTR_SPECIAL_FLAG = 50,
            EUDATTR_SPECIAL_FLG2 = 0x49,
            EUDATTR_STAR_LEV = 0x18,
            EUDATTR_STUDY_FLAG = 0x51,
            EUDATTR_STUDY_TIMES = 80,
            EUDATTR_SYNDICATE_ID = 0x34,
            EUDATTR_TALENT1 = 14,
            EUDATTR_TALENT2 = 15,
            EUDATTR_TALENT3 = 0x10,
            EUDATTR_TALENT4 = 0x11,
            EUDATTR_TALENT5 = 0x12,
            EUDATTR_WING_LEVEL = 0x3a
        }

        /// <summary>
        /// Query kind. HandleStructMsg tests idUser against the literal 1, the same value as
        /// EUDATTRI_QUERY_SELF, rather than against this member.
        /// </summary>
        public enum eEUDATTRI_QUERY
        {
            EUDATTRI_QUERY_SELF = 1
        }

        /// <summary>
        /// Must run before the message arrives; until then nothing routes EUDEMONATTRIB messages to
        /// HandleStructMsg.
        /// </summary>
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgEudemonAttrib>((int)CppInterface.CppMsgId._CppMsg_GameServer_EUDEMONATTRIB, new HandleMsgDelegate<CppMsgEudemonAttrib>(MsgEudemonAttrib.HandleStructMsg));
        }

        public static void SendMsg()
        {
        }

        /// <summary>
        /// Entries are applied one at a time in list order, so a later entry of the same type
        /// overwrites an earlier one. EXP must come before EXP2 for the two halves to join. Only
        /// the CNNALTAR_TYPE case can end the handler early.
        /// </summary>
        private static void HandleStructMsg(CppMsgEudemonAttrib msg)
        {
            GameManager manager = Singleton<GameManager>.Instance;
            Item item = null;
            // Holds the low 32 bits of experience from an EXP entry until the matching EXP2 entry
            // arrives, so it lives across loop iterations.
            long num = 0L;
            int index = 0;
            // Only idUser 1 leads to a lookup. Any other value leaves item null, so the whole
            // message is ignored and no refresh notice is sent.
            if (msg.idUser == 1)
            {
                item = manager.heroDataPool.GetItem(msg.idEudemon);
            }
            // Also covers an idEudemon the pool does not know: nothing is applied and no broadcast
            // happens.
            if (item != null)
            {
                // dwAttributeNum sets how many entries of setEudemonAttrib are read; zero skips
                // straight to the broadcasts.
                while (index < msg.dwAttributeNum)
                {
                    switch (((eEUDATTR) msg.setEudemonAttrib[index].dwType))
                    {
                        case eEUDATTR.EUDATTR_ATK_MAX:
                            item.SetMonsterMaxAtk(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_ATK_MIN:
                            item.SetMonsterMinAtk(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_MAGICATK_MAX:
                            item.SetMonsterMagicMaxAtk(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_MAGICATK_MIN:
                            item.SetMonsterMagicMinAtk(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_DEF:
                            item.SetMonsterDef(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_MAGICDEF:
                            item.SetMonsterMagicDef(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_LIFE:
                            item.SetMonsterLife(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_MAXLIFE:
                            item.SetMonsterMaxLife(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_FIDELITY:
                            item.SetMonsterFidelity(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_LEVEL:
                            item.SetMonsterLev(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_DAMAGE_TYPE:
                        {
                            // The value is stored twice, once as the enum property and once
                            // through the setter, before the item type may be rebuilt below.
                            item.MonsterDamageType = (EUDEMON_DAMAGE_TYPE) msg.setEudemonAttrib[index].dwData;
                            item.SetMonsterDamageType(msg.setEudemonAttrib[index].dwData);
                            // Only damage type 5 goes on to remap the item type; every other value
                            // stops here.
                            if (5 != msg.setEudemonAttrib[index].dwData)
                            {
                                break;
                            }
                            uint idItemType = item.m_idItemType;
                            // Takes the thousands digit of the current item type, e.g. 1023120 /
                            // 1000 = 1023, and 1023 % 10 = 3.
                            uint num7 = (idItemType / 1000) % 10;
                            // Digits 5 to 9 leave the type unchanged; only 0 to 4 are remapped.
                            if (num7 >= 5)
                            {
                                break;
                            }
                            // The remap is 1 → 9, and 0, 2, 3, 4 → 4, 6, 7, 8.
                            if (1 == num7)
                            {
                                num7 = 9;
                            }
                            else
                            {
                                num7 += 4;
                            }
                            // Keeps the last three digits and rebuilds around base 1070000. For
                            // 1023120 the digit 3 becomes 7, giving 1070000 + 120 + 7000 =
                            // 1077120. For 1021345 the digit 1 becomes 9, giving 1079345.
                            uint dwItemType = (1070000 + (idItemType % 1000)) + (num7 * 1000);
                            // Rebuilds the item with the same id under the new type. Unlike the
                            // CNNALTAR_TYPE case, the result of Create is not checked, and the
                            // loop continues either way.
                            item.Create(item.m_id, dwItemType);
                            break;
                        }
                        case eEUDATTR.EUDATTR_LUCK:
                            item.SetMonsterLuck(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_TALENT1:
                            item.SetMonsterTalent1(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_TALENT2:
                            item.SetMonsterTalent2(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_TALENT3:
                            item.SetMonsterTalent3(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_TALENT4:
                            item.SetMonsterTalent4(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_TALENT5:
                            item.SetMonsterTalent5(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_PHY:
                            item.SetInitPhy(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_MGC:
                            item.SetInitMagic(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_DEF:
                            item.SetInitDef(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_LIFE:
                            item.SetInitLife(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_STAR_LEV:
                            // STAR_LEV goes into QualityLev through an int cast.
                            item.QualityLev = (int) msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_CARDID:
                            item.MonsterCard = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_GOD_LEV:
                            item.GodMonsterLev = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_GOD_GOD:
                            // Any nonzero value counts as true; the same rule holds for SOUL_EUD
                            // below.
                            item.IsGodMonster = msg.setEudemonAttrib[index].dwData != 0;
                            break;

                        case eEUDATTR.EUDATTR_SPECIAL_FLAG:
                            item.MonsterSpecialFlag = msg.setEudemonAttrib[index].dwData;
                            item.IsRawEudemon();
                            break;

                        case eEUDATTR.EUDATTR_SPECIAL_FLG2:
                            item.MonsterSpecialFlag2 = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_SOUL_EUD:
                            item.IsSouldMainPet = msg.setEudemonAttrib[index].dwData != 0;
                            break;

                        case eEUDATTR.EUDATTR_GOD_STEP:
                            item.GodRank = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_BEAST_SOUL:
                            item.GodRankSoul = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_REBORN_LIMIT_ADD:
                            item.MonsterAddReborTimes = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_REBORN_TIMES:
                            item.MonsterReborTimes = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_CNNALTAR_TYPE:
                        {
                            // Zero means no change: the item keeps its current type and
                            // OrgItemType is not touched.
                            if (msg.setEudemonAttrib[index].dwData == 0)
                            {
                                break;
                            }
                            // The type before any rebuild is captured here so it can be kept in
                            // OrgItemType.
                            uint num5 = item.m_idItemType;
                            // When the new type equals the current one, Create is skipped. When it
                            // differs and Create fails, the handler returns at once, so later
                            // entries are not applied and no refresh notice is sent.
                            if ((msg.setEudemonAttrib[index].dwData != num5) && !item.Create(item.m_id, msg.setEudemonAttrib[index].dwData))
                            {
                                return;
                            }
                            // Reached after a successful rebuild or when the type was already
                            // equal. For example, a current type of 1077120 with data 1079345 that
                            // Create accepts leaves OrgItemType at 1077120.
                            item.OrgItemType = num5;
                            break;
                        }
                        case eEUDATTR.EUDATTR_ABLEMASK:
                            item.MonsterAbleMask = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_GOD_MAJOR_ATTR:
                            item.SetSecKill(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_GOD_MINOR_ATTR1:
                            item.SetSagacity(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_GOD_MINOR_ATTR2:
                            item.SetWisdom(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_CINNABAR:
                            item.SetNeiDanLev(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_PANACEA:
                            item.SetLianDanLev(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_PHY_ORG:
                            item.SetInitPhyOrg(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_MGC_ORG:
                            item.SetInitMagicOrg(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_DEF_ORG:
                            item.SetInitDefOrg(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_INIT_LIFE_ORG:
                            item.SetInitLifeOrg(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_EXP:
                            // Only stored here, not applied; experience reaches the item solely
                            // when EXP2 arrives. A second EXP before EXP2 replaces the first.
                            num = msg.setEudemonAttrib[index].dwData;
                            break;

                        case eEUDATTR.EUDATTR_EXP2:
                        {
                            // Shifts the high word left 32 bits and ORs in the low word. For
                            // example, EXP 5 then EXP2 1 gives (1 << 32) | 5 = 4294967301. Without
                            // an earlier EXP in the same message, num is still 0 and only the high
                            // part is kept.
                            long num11 = msg.setEudemonAttrib[index].dwData;
                            num11 = num11 << 0x20;
                            num = num11 | num;
                            // The combined 64-bit value in num is passed to SetMonsterExp.
                            item.SetMonsterExp(num);
                            break;
                        }
                        case eEUDATTR.EUDATTR_EXP_TYPE:
                            item.SetExpType(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_GOD_EXPTYPE:
                            item.SetGodExpType(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_STUDY_FLAG:
                            item.SetStudyFlag(msg.setEudemonAttrib[index].dwData);
                            break;

                        case eEUDATTR.EUDATTR_DES_SOUL_EUD_TIME:
                            // Writes a pool-wide value rather than one on the item, yet still runs
                            // only when the item lookup succeeded.
                            Singleton<GameManager>.Get().heroDataPool.DetoryTime = msg.setEudemonAttrib[index].dwData;
                            break;
                    }
                    index++;
                }
                // Sent once after the whole list is applied, so views refresh against the final
                // state rather than after each entry.
                MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo {
                    nType = MonsterMergeDlg.FlushType.Flush_PetPackage
                };
                MessageHelper.Broadcast(MessageName.MonsterMergeEx, info);
                GameMonsterPackageMain.NoticeInfo info2 = new GameMonsterPackageMain.NoticeInfo {
                    nType = GameMonsterPackageMain.FlushType.Flush_PetPackage
                };
                // A second notice carries the same Flush_PetPackage kind to the package view.
                MessageHelper.Broadcast(MessageName.MonsterPackage, info2);
            }
        }
    }
}
