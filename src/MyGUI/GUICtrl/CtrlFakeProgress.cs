/*
 * Fake progress bar on a filled Image. BeginPg empties and activates it, Update adds a fixed
 * amount each frame at a rate set by the phase, and FinishPg switches to the fast phase. Rates are
 * per frame, not per second, so the bar's pace follows the frame rate.
 */
using MyGUI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 非真实进度条实现控件
/// </summary>
namespace MyGUI.GUICtrl
{
    public class CtrlFakeProgress : MonoBehaviour
    {
        // 特点 ：
        //    1.具有三种状态，StartSlow , VerySlow , QuickFinish，一开始StartSlow，超过一定阀值(0.7)后变为VerySlow，调用相关接口后，变为QuickFinish可以快速完成
        //    2.3个状态的速度都可以在prefab中自行设置
        //    3.可以设置完成后条消失
        //    4.只能生成一个progress条，因为应该不会有两个非真实进度条用例
        //    5.prefab变化后Sample中的FakeProgressSetting也需要手动修改（不然Material会变成undefine)

        public Image imgPg;
        public bool bDisapperWhenFinish = true;
        //阀值
        public float fThreshhold = 0.7f;
        //速度设定       
        public float fStartSpeed = 0.01f;
        public float fVerySlowSpeed = 0.001f;
        public float fQuickFinishSpeed = 0.2f;

        enum PgState
        { 
             StartSlow
             ,VerySlow
             ,QuickFinish

        }
        /// <summary>
        /// Starts at the enum default StartSlow; BeginPg also sets it.
        /// </summary>
        private PgState m_PgState;
        #region 操作
       /// <summary>
       /// 开始进度条
       /// </summary>
       public void BeginPg()
        {
            m_PgState = PgState.StartSlow;
            imgPg.fillAmount = 0;
            gameObject.SetActive(true);
        }

        /// <summary>
        /// 进度条增长变快，但不一定增长到全满
        /// </summary>
        public void FinishPg()
        {
            m_PgState = PgState.QuickFinish;
        }

        #endregion

        void Update()
        {
            // Growth stops at full except in QuickFinish, where Update keeps running so the hide
            // check can fire.
            if (imgPg != null && (imgPg.fillAmount < 1 || m_PgState == PgState.QuickFinish))
            {
                switch (m_PgState)
                { 
                    case PgState.StartSlow:
                        imgPg.fillAmount += fStartSpeed;
                        // E.g. from 0 at fStartSpeed 0.01, the threshold 0.7 is passed after about
                        // 70 frames; VerySlow at 0.001 then needs about 300 more frames to fill.
                        if (imgPg.fillAmount >= fThreshhold)
                        {
                            m_PgState = PgState.VerySlow;
                        }
                        break;
                    case PgState.VerySlow:
                        imgPg.fillAmount += fVerySlowSpeed;
                        break;
                    case PgState.QuickFinish:
                        imgPg.fillAmount += fQuickFinishSpeed;
                        // Image clamps fillAmount to 1, and 0.9999 allows for float rounding. With
                        // bDisapperWhenFinish false, the full bar stays visible.
                        if (imgPg.fillAmount >= 0.9999f && bDisapperWhenFinish)
                        {
                            gameObject.SetActive(false);
                        }

                        break;
                }          
            }
        }

    }
}
