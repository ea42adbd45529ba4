/*
 * Fills an equipment tooltip window from an Item: the name, a long block of colored rich-text
 * lines for requirements, stats, durability, additions, gems and special effects, and then the
 * item's own description. FlushItem builds the text from the item and from the hero in
 * GameManager's heroDataPool. It then sets the countdown text and resizes and repositions the
 * panel to fit. After that, Update re-reads the deadline text about once a second for as long as
 * an item is held. FlushItem(uint) only looks the item up by id and hands it to FlushItem(Item). A
 * click on the window, or OnClose, hides it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndEquipTip : MonoBehaviour, IPointerClickHandler
{
    public Text m_TxtName;

    public Text m_TxtInfo;

    public Text m_Time;

    public WndEquipQuality m_Quality;
    public RectTransform m_Panel;

    public RectTransform m_BtnReturn;
    public ImageLoading m_ImgItem;
    public Slider m_Process;
    public Text m_TxtValue;
    /// <summary>
    /// The item currently shown. Update polls it for the deadline text, and it is null when nothing
    /// is shown, which stops those refreshes.
    /// </summary>
    private Item m_pItem;
    /// <summary>
    /// Seconds gathered since the last deadline-text refresh; Update resets it to 0 once it reaches
    /// 1.
    /// </summary>
    float lastTime = 0;

    private float m_DefaultY;
    void Awake()
    {
        m_DefaultY = m_Panel.anchoredPosition.y;
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
        
    }
    /// <summary>
    /// The height is the info text's offset below the panel top (its anchored y, negated), plus the
    /// text's preferred height for the current string, plus the time row. The time row counts in
    /// full when it is visible and at half height when it is hidden. Because this reads
    /// m_TxtInfo.preferredHeight and m_Time's active state, it must run after both have been set.
    /// </summary>
    void FlushSize()
    {
        RectTransform trans = transform as RectTransform;
        RectTransform rtTime = m_Time.GetComponent<RectTransform>();
        RectTransform rtInfo = m_TxtInfo.GetComponent<RectTransform>();
        float height = -rtInfo.anchoredPosition.y;
        height += m_TxtInfo.preferredHeight;
        if (m_Time.gameObject.activeSelf)
        {
            height += rtTime.sizeDelta.y;
        }
        else
        {
            height += rtTime.sizeDelta.y / 2;
        }
        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, height);
        // Spare space is the window height minus the return button's y minus the panel height; a
        // third of it becomes the panel's y, clamped to at most 0. Example: window 1000, button
        // 100, panel 600 gives (900-600)/3 = 100, clamped to 0, so the panel stays put. A
        // 1200-high panel gives (900-1200)/3 = -100, which moves it down 100.
        float left = (trans.rect.height - m_BtnReturn.anchoredPosition.y) - height;
        left = left / 3;
        left = Mathf.Min(0, left);
        m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x, left);
    }
    void FlushTime()
    {
        m_Time.text = m_pItem.GetDeadLineText();
    }
    /// <summary>
    /// Refreshes the deadline text at most once per accumulated second. The timer resets to 0
    /// instead of subtracting 1, so any overshoot is dropped and refreshes come about once a second
    /// or a little slower.
    /// </summary>
    void Update()
    {
        if (null == m_pItem)
            return;

        lastTime += Time.deltaTime;
        if (lastTime >= 1)
            lastTime = 0;
        else
            return;

        FlushTime();
    }
    public void FlushItem( Item pItem )
    {
        // Resetting the timer here means the next refresh from Update comes a full second after
        // the one done at the end of this method.
        lastTime = 0;
        // Stored before the null check, so a null item also clears the reference and stops
        // Update's refreshes.
        m_pItem = pItem;
        if (null == pItem)
        {
            gameObject.SetActive(false);
            return;
        }

        if (false == gameObject.activeSelf)
            gameObject.SetActive(true);

        m_ImgItem.SetItemImage(pItem.m_idItemType);

        // b0 is a one-slot format that wraps each line in a rich-text color tag; it is set again
        // before each use, so the most recent assignment decides a line's color.
        string b0 = "{0}";
        string str = "";

        //装备
        if (pItem.IsEquipment() || pItem.IsNewMount())
        {
            string s = "";
            // Unidentified items show only their plain configured name. Identified ones use the
            // quality name, formatted with the format string returned by GetQualityNameColor, and
            // the call's third argument is true when the item has a nonzero addition.
            if (pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT))
            {
                s = string.Format("{0}", pItem.m_ItemInfo.szName);
            }
            else
            {
                s = string.Format(pItem.GetQualityNameColor(), pItem.GetQualityName(false, false, pItem.GetAddition() != 0));
            }
            // The same suffix string is appended when either flag of the first pair or either flag
            // of the second pair tests true.
            if (pItem.TestOwnMonopolyType(1L) 
                || pItem.TestOwnMonopolyType(16777216L))
            {
                s += ND.GET_STR(30139);
            }
            else if (pItem.TestOwnMonopolyType(2L)
                || pItem.TestOwnMonopolyType(33554432L))
            {
                s += ND.GET_STR(30139);
            }
            m_TxtName.text = s;

            // Adds a red slot label for the item's sort. For helmet, necklace, armor and both
            // weapon sorts, GetEquipType chooses between two label strings. Sorts that are not
            // listed add nothing here.
            switch (pItem.GetSort())
            {
                case eItemSort.ITEMSORT_HELMET:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    if (pItem.GetEquipType())
                    {
                        str += string.Format(b0, ND.GET_STR(30202));
                    }
                    else
                    {
                        str += string.Format(b0, ND.GET_STR(30190));
                    }
                    break;
                case eItemSort.ITEMSORT_NECKLACE:
                   b0 = "<color=#ff0000ff>{0}</color>";
                    if (pItem.GetEquipType())
                    {
                        str += string.Format(b0, ND.GET_STR(30205));
                    }
                    else
                    {
                        str += string.Format(b0, ND.GET_STR(30191));
                    }
                    break;
                case eItemSort.ITEMSORT_ARMOR:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    if (pItem.GetEquipType())
                    {
                        str += string.Format(b0, ND.GET_STR(30201));
                    }
                    else
                    {
                        str += string.Format(b0, ND.GET_STR(30192));
                    }
                    break;
                case eItemSort.ITEMSORT_WEAPON_SINGLE_HAND:
                case eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    if (pItem.GetEquipType())
                    {
                        str += string.Format(b0, ND.GET_STR(30203));
                    }
                    else
                    {
                        str += string.Format(b0, ND.GET_STR(30193));
                    }
                    break;
                case eItemSort.ITEMSORT_SHIELD:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30194));
                    break;
                case eItemSort.ITEMSORT_TREASURE:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30196));
                    break;
                case eItemSort.ITEMSORT_SHOES:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30197));
                    break;
                case eItemSort.ITEMSORT_MOUNT_NEW:
                   b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30206));
                    
                    break;
               case eItemSort.ITEMSORT_MOUNT:
                   b0 = "<color=#ff0000ff>{0}</color>";
                   str += string.Format(b0, ND.GET_STR(30198));
                    break;
                case eItemSort.ITEMSORT_MANTLE:
                    b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30200));
                    break;
            }
        }

        // Still on the first line: the three trump sorts get a white label, and an item for which
        // IsNewBind is true gets a yellow one after it. The newline at the end closes this line
        // only for equipment and new mounts.
        if (pItem.IsEquipment() || pItem.IsNewMount())
        {
            b0 = "<color=#ffffffff>{0}</color>";
            if (pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_INCR_HURT)
            {
                str += string.Format(b0, ND.GET_STR(30208));
            }
            else if (pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_DECR_HURT)
            {
                str += string.Format(b0, ND.GET_STR(30209));

            }
            else if (pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_ADD_BATTLE)
            {
                str += string.Format(b0, ND.GET_STR(30210));

            }

            if (pItem.IsNewBind())
            {
                b0 = "<color=#ffff00ff>{0}</color>";
                str += string.Format(b0, ND.GET_STR(30207));
            }
            str += "\n";
        }

        if (pItem.IsNewMount())
        {
            b0 = "<color=#ffff00ff>{0}</color>";
            str += string.Format(ND.GET_STR(30244), pItem.m_ItemInfo.usWeight);
            str += "\n";
        }


        HeroData pHero = Singleton<GameManager>.Instance.heroDataPool;
        // A profession requirement turns the line red when the hero's profession differs. If a sex
        // requirement is also set, a sex mismatch also turns it red. A sex requirement of 1
        // appends one suffix string and any other value appends the other.
        if (pItem.GetProfessionRequired() > 0)
        {
            if( pItem.GetSexRequired() > 0 )
            {
                if (pHero.m_nSex != pItem.GetSexRequired() || pHero.HeroUserInfo.ucProfession != pItem.GetProfessionRequired())
                {
                    b0 = "<color=#ff0000ff>{0}</color>";
                }
                else
                {
                    b0 = "<color=#ffffffff>{0}</color>";
                }
                if (pItem.GetSexRequired() == 1)
                {
                    string prof_need = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName(pItem.GetProfessionRequired()));
                    prof_need += ND.GET_STR(30211);
                    str += string.Format(b0, prof_need);
                }
                else
                {
                    string prof_need = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName(pItem.GetProfessionRequired()));
                    prof_need += ND.GET_STR(30212);
                    str += string.Format(b0, prof_need);
                }

            }
            else
            {
                if (pHero.HeroUserInfo.ucProfession != pItem.GetProfessionRequired())
                {
                    b0 = "<color=#ff0000ff>{0}</color>";
                }
                else
                {
                    b0 = "<color=#ffffffff>{0}</color>";
                }
                string prof_need = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName(pItem.GetProfessionRequired()));
                str += string.Format(b0, prof_need);
            }

            str += "\n";
        }
        else if (pItem.GetSexRequired() > 0)
        {
            if (!pItem.IsGoddessEatItem())
            {
                if (pHero.m_nSex != pItem.GetSexRequired())
                {
                    b0 = "<color=#ff0000ff>{0}</color>";
                }
                else
                {
                    b0 = "<color=#ffffffff>{0}</color>";
                }
                uint sex_id = 0;
                if (pItem.GetSexRequired() == 1)
                {
                    sex_id = 30211;
                }
                else if (pItem.GetSexRequired() == 2)
                {
                    sex_id = 30212;
                }
                string sex_need = string.Format(ND.GET_STR(30220), ND.GET_STR(sex_id));
                str += string.Format(b0, sex_need);
                str += "\n";
            }
        }

        // Items in the egg package never show a level line. Demon items compare the requirement
        // against the hero's ucDemonLev and all other items against ucLevel; the line is red when
        // the hero is below it.
        if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_EGG)
        {
            if (pItem.GetLevelRequired() > 0)
            {
                if ((!pItem.IsDemonItem() && pHero.HeroUserInfo.ucLevel < pItem.GetLevelRequired()) ||
                    (pItem.IsDemonItem() && pHero.HeroUserInfo.ucDemonLev < pItem.GetLevelRequired()))
                {
                    b0 = "<color=#ff0000ff>{0}</color>";
                }
                else
                {
                    b0 = "<color=#ffffffff>{0}</color>";
                }
                string lev_need = string.Format(ND.GET_STR(30221), pItem.GetLevelRequired());
                str += string.Format(b0, lev_need);
                str += "\n";
            }
        }

        uint god_need = pItem.GetReqGod();

        // This block is for mantles only. A value of 1 is always white and 3 is always red. A
        // value of 2 turns red when the hero's m_bGod is set. A value of 10 or more asks for a god
        // level of value minus 10: 15 shows 5, and the line is red unless m_bGod is set and
        // m_nGodLev is at least 5.
        if( pItem.GetSort() == eItemSort.ITEMSORT_MANTLE )
        {
            if (god_need >= 0 && god_need <= 300)
            {
                b0 = "<color=#ffffffff>{0}</color>";
                if (god_need == 1)
                {
                    str += string.Format(b0, ND.GET_STR(30224));
                    str += "\n";
                }
                else if (god_need == 2)
                {
                    if (pHero.m_bGod)
                        b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30222));
                    str += "\n";
                }
                else if (god_need == 3)
                {
                    b0 = "<color=#ff0000ff>{0}</color>";
                    str += string.Format(b0, ND.GET_STR(30225));
                    str += "\n";
                }
                else if (god_need >= 10)
                {
                    if (!pHero.m_bGod || pHero.m_nGodLev < god_need - 10)
                        b0 = "<color=#ff0000ff>{0}</color>";
                    string god_string = string.Format(ND.GET_STR(30223), god_need - 10);
                    str += string.Format(b0, god_string);
                    str += "\n";
                }

            }
        }

        uint i_EquipType;
        // For mantles, GetHitarte is read as a packed value. It is shown only when its thousands
        // part is exactly 1, that is 1000 to 1999, and then only the remainder is displayed: 1025
        // shows 25.
        if (pItem.GetSort() == eItemSort.ITEMSORT_MANTLE)
        {
            i_EquipType = pItem.GetHitarte();
            if (i_EquipType > 0 && (i_EquipType / 1000) == 1)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string str_AuraValue = string.Format(ND.GET_STR(30226), i_EquipType % 1000);
                str += string.Format(b0, str_AuraValue);
                str += "\n";
            }
        }

        // The line starts white and turns red when the hero's m_nForce is below the requirement.
        if (pItem.GetForceRequired() > 0)
        {
            b0 = "<color=#ffffffff>{0}</color>";
            if (pHero.m_nForce < pItem.GetForceRequired())
            {
                b0 = "<color=#ff0000ff>{0}</color>";
            }
            string forceRequest = string.Format(ND.GET_STR(30227), pItem.GetForceRequired());
            str += string.Format(b0, forceRequest);
            str += "\n";
        }

        if (pItem.IsSoulDrug() && pItem.GetSoulValue() > 0)
        {
            str += string.Format(ND.GET_STR(30228), pItem.GetSoulValue());
            str += "\n";
        }

        // Every stat line below this point appears only when its value is positive. Attack and
        // magic attack show min and max, and only the max is tested.
        if (pItem.GetMaxAttack() > 0)
        {
            str += string.Format(ND.GET_STR(30229), pItem.GetMinAttack(), pItem.GetMaxAttack());
            str += "\n";
        }
        if (pItem.GetDefense() > 0)
        {
            str += string.Format(ND.GET_STR(30230), pItem.GetDefense());
            str += "\n";
        }
        if (pItem.GetMaxMagicAttack() > 0)
        {
            str += string.Format(ND.GET_STR(30233), pItem.GetMinMagicAttack(), pItem.GetMaxMagicAttack());
            str += "\n";
        }
        if (pItem.GetMagicDefence() > 0)
        {
            str += string.Format(ND.GET_STR(30232), pItem.GetMagicDefence());
            str += "\n";
        }

        if( pItem.GetLife() > 0 )
        {
            str += string.Format(ND.GET_STR(30235), pItem.GetLife());
            str += "\n";
        }

        if( pItem.GetMana() > 0 )
        {
            // Items for which IsNecromancerJieJieUplev is true use a different label for the same
            // mana value.
            if (pItem.IsNecromancerJieJieUplev())
            {
                str += string.Format(ND.GET_STR(30237), pItem.GetMana());
                str += "\n";
            }
            else
            {
                str += string.Format(ND.GET_STR(30236), pItem.GetMana());
                str += "\n";
            }
        }
        if (pItem.GetDodge() > 0)
        {
            str += string.Format(ND.GET_STR(30234), pItem.GetDodge());
            str += "\n";
        }

        // Mantles are left out here because their hitarte is shown in the packed form above.
        // Values whose integer division by 10000 gives 108 are also hidden; for example 1080005
        // gives 108 and is not shown.
        if (pItem.GetHitarte() > 0 && pItem.GetHitarte() / 10000 != 108 && pItem.GetSort() != eItemSort.ITEMSORT_MANTLE)
        {
            str += string.Format(ND.GET_STR(30238), pItem.GetHitarte());
            str += "\n";
        }

        if (pItem.GetAtkRange() > 0)
        {
            str += string.Format(ND.GET_STR(30239), pItem.GetAtkRange());
            str += "\n";
        }

        // Shown only for single-hand weapons whose speed is not exactly 800. The figure shown is
        // (800 - speed) / 10, so a speed of 700 gives 10. A speed of 791 to 799 gives 0, which
        // takes the second label.
        if (pItem.GetAttackSpeed() > 0 && (pItem.GetSort() == eItemSort.ITEMSORT_WEAPON_SINGLE_HAND) && pItem.GetAttackSpeed() != 800)
        {
            uint uiTemp = (800 - pItem.GetAttackSpeed()) / 10;
            if (uiTemp > 0)
            {
                str += string.Format(ND.GET_STR(30240), uiTemp);
            }
            else
            {
                str += string.Format(ND.GET_STR(30241), uiTemp);
            }
            str += "\n";
        }

        // The durability line is skipped for stackable items, two-handed weapons, limits below 100
        // (limit/100 is 0) and items with the never-damage status. Both values are shown divided
        // by 100.
        if (!pItem.IsNumberAble() && pItem.GetSort() != eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND)
        {
            if (pItem.GetAmountLimit() / 100 > 0 && !pItem.TestStatus(eItemStatus._ITEM_STATUS_NEVER_DAMAGE))
            {
                uint amount = pItem.GetAmount();
                uint limit = pItem.GetAmountLimit();
                b0 = "<color=#ffffffff>{0}</color>";
                // The color depends only on how low the amount is. Take a limit of 10000: the
                // outer threshold is min(2000, 1000) = 1000, so 1500 stays white. For 800 the
                // yellow test passes (800 < 2000) and then purple overrides it (800 < 1000). An
                // amount of 0 skips both and is red. Later tests override earlier ones, so their
                // order matters.
                if (amount < (limit / 5 < 1000 ? limit / 5 : 1000))
                {
                    if (amount > 0 && (amount < limit / 5 || limit < 1000))
                    {
                        b0 = "<color=#f6ff00ff>{0}</color>";
                    }
                    if (amount > 0 && (amount < limit / 10 || limit < 500))
                    {
                        b0 = "<color=#700084ff>{0}</color>";
                    }
                    if (amount <= 0)
                    {
                        b0 = "<color=#ff0000ff>{0}</color>";
                    }
                }
                string str_amountInfo = string.Format(ND.GET_STR(30242), amount / 100, limit / 100);
                str += string.Format(b0, str_amountInfo);
                str += "\n";
            }
        }

        if (pItem.IsEquipment() || pItem.IsItem(ITEM_TYPE.ITEM_SHOW_FORGE_NAME))
        {
            // The forge name is shown only when it is neither null nor empty, and never for items
            // where IsMarryRingItem is true.
            if (pItem.GetItemForgeName() != null && pItem.GetItemForgeName() != "" && !pItem.IsMarryRingItem())
            {
                str += string.Format(ND.GET_STR(30243), pItem.GetItemForgeName());
                str += "\n";
            }
        }

        // A blank line separates the base stats from the addition and gem sections below.
        str += "\n";


        if (pItem.IsEquipment())
        {
            // Trump equipment always gets an addition line, even when the addition is 0, using its
            // own label. Other equipment shows one only when the addition is nonzero.
            if (pItem.IsTrump())
            {
                b0 = "<color=#ffff00ff>{0}</color>";
                string str_EquipAddFont = string.Format( ND.GET_STR(30244),pItem.GetAddition() );
                str += string.Format(b0, str_EquipAddFont);
                str += "\n";
            }
            else if (0 != pItem.GetAddition())
            {
                b0 = "<color=#ffff00ff>{0}</color>";
                string str_EquipAddFont = string.Format(ND.GET_STR(30246), pItem.GetAddition());
                str += string.Format(b0, str_EquipAddFont);
                str += "\n";
            }
        }
        if (pItem.IsEquipment() && pItem.GetGodAddition() > 0 && !pItem.IsMarryRingItem())
        {
            b0 = "<color=#ffff00ff>{0}</color>";
            string str_EquipAddGod = string.Format(ND.GET_STR(30249), pItem.GetGodAddition());
            str += string.Format(b0, str_EquipAddGod);
            str += "\n";
        }

        uint exp1 = 0;
        uint exp2 = 0;
        // When GetGodAdditionExp succeeds, the line is added and the slider is shown with
        // exp1/exp2 and its own value label. Otherwise the slider is hidden, so it never keeps the
        // state left by a previously shown item.
        if( pItem.GetGodAdditionExp(out exp1,out exp2))
        {
            b0 = "<color=#00ff00ff>{0}</color>";
            string godExp = string.Format(ND.GET_STR(30250), exp1 , exp2 );
            str += string.Format(b0, godExp);
            str += "\n";
            if (!m_Process.gameObject.activeSelf)
                m_Process.gameObject.SetActive(true);
            m_Process.value = exp1 / (float)exp2 ;
            m_TxtValue.text = string.Format(ND.GET_STR(30284), exp1,exp2);
        }
        else
        {
            m_Process.gameObject.SetActive(false);
        }

        if( pItem.GetTrumpAdditionExp(out exp1,out exp2))
        {
            b0 ="<color=#00ff00ff>{0}</color>";
            string godExp = string.Format(ND.GET_STR(30251), exp1 , exp2 );
            str += string.Format(b0, godExp);
            str += "\n";
        }

        MyGameData.ItemAdditionInfo addition_tip;
        // The addition bonus table is looked up by item type, god addition and addition. Each
        // positive field adds a green line, and the effect value is shown only for the three trump
        // sorts, each with its own label.
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(pItem.m_idItemType, (int)pItem.GetGodAddition(),
            (int)pItem.GetAddition(), out addition_tip))
        {
            if (addition_tip.nLife > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30252), addition_tip.nLife);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nAttackMax > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30253), addition_tip.nAttackMin, addition_tip.nAttackMax);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nDefense > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30254), addition_tip.nDefense);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nMAttackMax > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30255), addition_tip.nMAttackMin, addition_tip.nMAttackMax);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nMDef > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30256), addition_tip.nMDef);
                str += string.Format(b0, madd);
                str += "\n";
            }

 
            if (addition_tip.nDexterity > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30257), addition_tip.nDexterity);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nDodge > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30258), addition_tip.nDodge);
                str += string.Format(b0, madd);
                str += "\n";
            }

            if (addition_tip.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_INCR_HURT == pItem.GetSort()) {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30259), addition_tip.nTrumpEffect);
                str += string.Format(b0, madd);
                str += "\n";
            } else if (addition_tip.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_DECR_HURT == pItem.GetSort()) {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30260), addition_tip.nTrumpEffect);
                str += string.Format(b0, madd);
                str += "\n";
            } else if (addition_tip.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_ADD_BATTLE == pItem.GetSort()) {
                b0 = "<color=#00ff00ff>{0}</color>";
                string madd = string.Format(ND.GET_STR(30261), addition_tip.nTrumpEffect);
                str += string.Format(b0, madd);
                str += "\n";
            }
        }

        //增加物攻宝石类型显示
        if(pItem.IsEquipment() && pItem.GetGemAtkType() > 0)
        {
            // The gem attack type is an item type id and its configured name is displayed. The
            // line is skipped if the config has no entry for that id.
            DataConfig.ItemType type_info = Singleton<GameContents>.Get().itemConfig.GetItemInfoByTypeId(pItem.GetGemAtkType());
            if(type_info != null)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string gemTypeText = string.Format(ND.GET_STR(30262), type_info.szName);
                str += string.Format(b0, gemTypeText);
                str += "\n";
            }
        }
        //显示宝石个数
        if (pItem.IsEquipment())
        {
            // A gem in the first slot alone does not start this section on a mantle. Once the
            // section is shown, though, the count includes every non-zero slot, the first one
            // included.
            if (pItem.GetGem2() > 0 || pItem.GetGem3() > 0 || (pItem.GetGem1() > 0 && pItem.GetSort() != eItemSort.ITEMSORT_MANTLE))
            {
                uint gem_num = 0;
                gem_num = (pItem.GetGem1() > 0) ? (gem_num + 1) : gem_num;
                gem_num = (pItem.GetGem2() > 0) ? (gem_num + 1) : gem_num;
                gem_num = (pItem.GetGem3() > 0) ? (gem_num + 1) : gem_num;
                b0 = "<color=#ffff00ff>{0}</color>";
                string gemNumText = string.Format(ND.GET_STR(30263), gem_num);
                str += string.Format(b0, gemNumText);
                str += "\n";
                // Slots are numbered 1 to 3. The value 0xFF shows a fixed second string in blue.
                // Any other non-zero value g is mapped to item type (g-1)*10+1038000, so g=3 looks
                // up 1038020, and its configured name is shown if found.
                for (int i = 0; i < 3; ++i)
                {
                    uint gemAddtion = pItem.GetGem(i + 1);
                    if (gemAddtion != 0)
                    {
                        if (0xFF == gemAddtion)
                        {
                            b0 = "<color=#0080ffff>{0}</color>";
                            gemNumText = string.Format(ND.GET_STR(30264), i + 1, ND.GET_STR(30265));
                            str += string.Format(b0, gemNumText);
                            str += "\n";
                        }
                        else
                        {
                            DataConfig.ItemType info = Singleton<GameContents>.Get().itemConfig.GetItemInfoByTypeId(((gemAddtion - 1) * 10) + 1038000);
                            if (info != null)
                            {
                                b0 = "<color=#00ff00ff>{0}</color>";
                                gemNumText = string.Format(ND.GET_STR(30264), i + 1, info.szName);
                                str += string.Format(b0, gemNumText);
                                str += "\n";
                            }
                        }
                    }
                }

                exp1 = 0;
                exp2 = 0;
                // The extra gem progress line is shown only for quality 5 and above, and only when
                // GetGem3Exp returns true.
                if (pItem.GetQuality() >= 5 && pItem.GetGem3Exp(out exp1, out exp2))
                {
                    b0 = "<color=#00ff00ff>{0}</color>";
                    gemNumText = string.Format(ND.GET_STR(30266), exp1, exp2);
                    str += string.Format(b0, gemNumText);
                    str += "\n";
                }
            }
        }
        // A yellow header is printed once when any of the four values or the special effect is
        // positive. After it comes one green line for each positive value.
        if (pItem.GetItemEudmonAttack1() > 0 || pItem.GetItemEudmonAttack2() > 0 || pItem.GetItemEudmonAttack3() > 0 || pItem.GetItemEudmonAttack4() > 0 || pItem.GetItemSpecialEffect() > 0)
        {
            b0 = "<color=#ffff00ff>{0}</color>";
            str += string.Format(b0, ND.GET_STR(30267));
            str += "\n";
            if (pItem.GetItemEudmonAttack1() > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string text = string.Format(ND.GET_STR(30268), pItem.GetItemEudmonAttack1());
                str += string.Format(b0, text);
                str += "\n";
            }
            if (pItem.GetItemEudmonAttack2() > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string text = string.Format(ND.GET_STR(30269), pItem.GetItemEudmonAttack2());
                str += string.Format(b0, text);
                str += "\n";
            }
            if (pItem.GetItemEudmonAttack3() > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string text = string.Format(ND.GET_STR(30270), pItem.GetItemEudmonAttack3());
                str += string.Format(b0, text);
                str += "\n";
            }
            if (pItem.GetItemEudmonAttack4() > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string text = string.Format(ND.GET_STR(30271), pItem.GetItemEudmonAttack4());
                str += string.Format(b0, text);
                str += "\n";
            }
            if (pItem.GetItemSpecialEffect() > 0)
            {
                b0 = "<color=#00ff00ff>{0}</color>";
                string text = string.Format(ND.GET_STR(30272), pItem.GetItemSpecialEffect());
                str += string.Format(b0, text);
                str += "\n";
            }
        }


        // The item's own description follows after a blank line.
        str += "\n";
        str += pItem.GetItemInfo();

        // The quality display is refreshed separately from the text built here.
        m_Quality.FlushItem(pItem);

        m_TxtInfo.text = str;

        // The time text is set before the time row is shown or hidden, and FlushSize runs last. It
        // needs both the final info text and the final visibility of the time row to measure the
        // height.
        FlushTime();

        if( ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE == pItem.GetDeadLineStatus())
        {
            m_Time.gameObject.SetActive(false);
        }
        else
        {
            m_Time.gameObject.SetActive(true);
        }
        
        FlushSize();
    }


    /// <summary>
    /// If the lookup gives null, FlushItem(Item) hides the window.
    /// </summary>
    public void FlushItem(uint id)
    {
        GameManager pkGameApp = Singleton<GameManager>.Instance;
        Item pItem = pkGameApp.heroDataPool.GetItem(id);
        FlushItem(pItem);
    }
    /// <summary>
    /// Any click on the tooltip hides it. The item reference is kept, so Update still refreshes the
    /// deadline text in the background.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        gameObject.SetActive(false);
    }
}
