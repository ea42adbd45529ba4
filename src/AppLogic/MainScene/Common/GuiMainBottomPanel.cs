/*
 * Adds a bottom tab bar with four tabs to a parent window and tracks which tab is highlighted.
 * AddBottom creates the panel from a prefab, loads its sprites and records it in the static
 * listPanels. SetButtonSel then swaps sprites and glow alpha so that exactly one tab looks
 * selected. Each click handler asks AppMainScene.ShowDlg to open the matching dialog. For the
 * MyGame tab that dialog is whatever myGameLastShowPanel holds when the click happens.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace AppLogic.MainScene.Common
{
    /// <summary>
    /// 底部面板
    /// </summary>
    class GuiMainBottomPanel : MonoBehaviour
    {
        /// <summary>
        /// Tab buttons indexed by EnumButtomType, so the prefab must list them in the enum's order;
        /// imgLightBgs must match it index for index.
        /// </summary>
        public Button[] Btns;
        public Image[] imgLightBgs;
        /// <summary>
        /// Per-instance sprite arrays, filled once by InitSprite, in the same index order as Btns.
        /// </summary>
        Sprite[] m_NormalSprites;
        Sprite[] m_SelectSprites;
        /// <summary>
        /// The numeric values 0 to 3 double as indices into Btns, imgLightBgs and both sprite
        /// arrays, so reordering members changes which button each value drives.
        /// </summary>
        public enum EnumButtomType
        {
            AppMain,
            SecretTool,
            MyGame,
            Info,
        }

        /// <summary>
        /// Dialog opened by the MyGame tab; GameMainDlg until something assigns another value.
        /// </summary>
        public static AppMainScene.EnumSubDlg myGameLastShowPanel = AppMainScene.EnumSubDlg.GameMainDlg;

        /// <summary>
        /// Every panel made by AddBottom is appended here; nothing in this class removes entries.
        /// </summary>
        public static List<GuiMainBottomPanel> listPanels = new List<GuiMainBottomPanel>();

        /// <summary>
        /// 往上层面板增加底部面板
        /// </summary>
        public static GuiMainBottomPanel AddBottom(Transform tfParent)
        {
            // Returns null when the prefab does not load or the clone is null, so callers must
            // null-check before using the panel.
            GameObject oRes = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/Common/MainBottomPanel.prefab");
            if (oRes != null)
            {
                GameObject oClone = GameObject.Instantiate(oRes) as GameObject;
                if (oClone != null)
                {
                    RectTransform tf = oClone.GetComponent<RectTransform>();
                    tf.SetParent(tfParent);
                    tf.localScale = Vector3.one;
                    // With anchoredPosition and sizeDelta both zero, the panel's rectangle is
                    // exactly the area set by the prefab's anchors inside the new parent.
                    tf.anchoredPosition = new Vector2(0.0f, 0.0f);
                    tf.gameObject.SetActive(true);
                    tf.sizeDelta = new Vector2(0.0f, 0.0f);
                    GuiMainBottomPanel guiMainTopPanel = oClone.GetComponent<GuiMainBottomPanel>();
                    // Sprites must be loaded before SetButtonSel runs, because its guard rejects
                    // null sprite arrays and would silently do nothing.
                    guiMainTopPanel.InitSprite();
                    listPanels.Add(guiMainTopPanel);
                    return guiMainTopPanel;
                }
            }
            return null;
        }

        private void InitSprite()
        {
            if (m_NormalSprites == null)
            {
                m_NormalSprites = new Sprite[4];
                // Screens at least 1080 wide and 1920 tall get the _Gq sprite set; a 720x1280
                // screen gets the plain set. The same test picks both the normal and the selected
                // sets, so they always come from the same family.
                if(Screen.width >= 1080 && Screen.height >= 1920)
                {
                    m_NormalSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain0_Gq.png");
                    m_NormalSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool0_Gq.png");
                    m_NormalSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy0_Gq.png");
                    m_NormalSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0_Gq.png");
                }
                else
                {
                    m_NormalSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain0.png");
                    m_NormalSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool0.png");
                    m_NormalSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy0.png");
                    m_NormalSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0.png");
                }
            }

            // Loaded lazily and only once per instance, so a later change of screen size does not
            // swap sprite sets.
            if (m_SelectSprites == null)
            {
                m_SelectSprites = new Sprite[4];
                if (Screen.width >= 1080 && Screen.height >= 1920)
                {
                    m_SelectSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain1_Gq.png");
                    m_SelectSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool1_Gq.png");
                    m_SelectSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy1_Gq.png");
                    m_SelectSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1_Gq.png");
                }
                else
                {
                    m_SelectSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain1.png");
                    m_SelectSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool1.png");
                    m_SelectSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy1.png");
                    m_SelectSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1.png");
                }
            }
        }

        /// <summary>
        /// 选中按钮
        /// </summary>
        public void SelectButton(EnumButtomType btnType)
        {
            SetButtonSel(btnType);
        }

        public void BtnMainClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg);
        }

        public void BtnSecretToolClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg);
        }

        public void BtnMyGameClick()
        {
            AppMainScene.ShowDlg(myGameLastShowPanel);
        }

        public void BtnInfoClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg);
        }

        /// <summary>
        /// 设置按钮激活显示
        /// </summary>
        public void SetButtonSel(EnumButtomType btnType)
        {
            int nindex = (int)btnType;
            // The tabs are updated only when all four arrays are non-null, all have the same
            // length, and that length is greater than the index. Otherwise the call changes
            // nothing.
            if (Btns != null && Btns.Length > nindex && 
                imgLightBgs != null && imgLightBgs.Length > nindex &&
                imgLightBgs.Length == Btns.Length &&
                m_NormalSprites != null && m_NormalSprites.Length > nindex &&
                m_NormalSprites.Length == Btns.Length &&
                m_SelectSprites != null && m_SelectSprites.Length > nindex &&
                m_SelectSprites.Length == Btns.Length)
            {
                // For Info (index 3), button 3 gets its selected sprite and an opaque glow, while
                // buttons 0 to 2 get their normal sprite and a glow with alpha 0.
                for (int i = 0; i < Btns.Length; i++)
                {
                    if (i == nindex)
                    {
                        Btns[i].image.sprite = m_SelectSprites[i];
                        // The button is resized to the sprite's own pixel size, so normal and
                        // selected sprites of different sizes each show at their natural size.
                        Btns[i].image.SetNativeSize();
                        imgLightBgs[i].color = new Color(1, 1, 1, 1);
                    }
                    else
                    {
                        Btns[i].image.sprite = m_NormalSprites[i];
                        Btns[i].image.SetNativeSize();
                        imgLightBgs[i].color = new Color(1, 1, 1, 0);
                    }
                }
            }
        }
    }
}
