/*
 * Three-state slide switch. Setting SwitchState shows the matching background, shows the knob or
 * the waiting animation, and tweens the knob with iTween to the left or right end. Awake works out
 * both end positions from the background rects and starts Off, and OnTouch steps Off to Waiting to
 * On and back to Off.
 */
using MyGUI;
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
    class CtrlSwitch : MonoBehaviour
    {
        public RectTransform rtOnBg;
        public RectTransform rtOffBg;
        public RectTransform rtToggle;
        public Transform tfWaitAni;
        public enum EnumSwitchState
        {
            Off = 0,
            On = 1,
            Waiting = 2,
        }
        // toggle应该移动动到什么位置
        private Vector2 m_PosToggleOff;
        /// <summary>
        /// Only the x of each stored position is used by the tweens.
        /// </summary>
        private Vector2 m_PostToggleOn;
        private EnumSwitchState m_EnumSwitchState = EnumSwitchState.Off;
        /// <summary>
        /// The setter reruns ShowAni even for the same value, which restarts the tween.
        /// </summary>
        public EnumSwitchState SwitchState
        {
            get { return m_EnumSwitchState; }
            set 
            {
                m_EnumSwitchState = value; 
                ShowAni();
            }
        }
        private void ShowAni()
        {
            switch (m_EnumSwitchState)
            {
                //如果waiting
                case EnumSwitchState.Waiting:
                    // Waiting hides both backgrounds and the knob and shows only the wait
                    // animation; the knob is not moved.
                    rtOnBg.gameObject.SetActive(false);
                    rtOffBg.gameObject.SetActive(false);
                    rtToggle.gameObject.SetActive(false);
                    tfWaitAni.gameObject.SetActive(true);
                    break;

               
                //如果是On
                case EnumSwitchState.On:

                    rtOnBg.gameObject.SetActive(true);
                    rtOffBg.gameObject.SetActive(false);
                    rtToggle.gameObject.SetActive(true);
                    tfWaitAni.gameObject.SetActive(false);
                    // Moves only local x, over 0.5 seconds with an ease-out sine curve.
                    iTween.MoveTo(rtToggle.gameObject, iTween.Hash("x",m_PostToggleOn.x, "islocal", true, "time",0.5f, "easetype", iTween.EaseType.easeOutSine));
                    break;

                //如果是OFF
                case EnumSwitchState.Off:
                    rtOnBg.gameObject.SetActive(false);
                    rtOffBg.gameObject.SetActive(true);
                    rtToggle.gameObject.SetActive(true);
                    tfWaitAni.gameObject.SetActive(false);

                    iTween.MoveTo(rtToggle.gameObject, iTween.Hash("x", m_PosToggleOff.x, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));


                    break;
            }
        }
        /// <summary>
        /// E.g. an Off background at x 0, 100 wide, with a 40-wide knob: the left edge is -50, so
        /// knob off x is -30. An On background at the same spot gives right edge 50 and knob on x
        /// 30. Each end places the knob's edge on the matching background edge, using sizeDelta as
        /// width.
        /// </summary>
        private void Awake()
        {
            // 计算Toggle的位置
            // 通过bg的中心加上半个bg的宽度可以计算出bg的右边界， 左边界同理
            // 再通过toggle的半个宽度可以得到toggle自身在左边界的位置
            float fOffxPosLeft = rtOffBg.anchoredPosition.x - rtOffBg.sizeDelta.x/2;
            float fToggleXPos = fOffxPosLeft + rtToggle.sizeDelta.x/2 ;

            m_PosToggleOff = new Vector2(fToggleXPos, rtToggle.anchoredPosition.y);
            
            float fOffxPosRight = rtOnBg.anchoredPosition.x + rtOnBg.sizeDelta.x/2;
            fToggleXPos = fOffxPosRight - rtToggle.sizeDelta.x/2;

            m_PostToggleOn = new Vector2(fToggleXPos, rtToggle.anchoredPosition.y);


            //一开始就选择off状态
            SwitchState = EnumSwitchState.Off;
        }

        /// <summary>
        /// A touch on Off goes to Waiting, so reaching On takes a second touch.
        /// </summary>
        public void OnTouch()
        {
            switch (SwitchState)
            {
                case EnumSwitchState.Off:
                    SwitchState = EnumSwitchState.Waiting;
                    break;
                case EnumSwitchState.Waiting:
                    SwitchState = EnumSwitchState.On;
                    break;
                case EnumSwitchState.On:
                    SwitchState = EnumSwitchState.Off;
                    break;
            }   
       }
    }
}
