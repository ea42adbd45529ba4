/*
 * Text countdown control. StartCountdown writes the format string with the seconds left and
 * records the real start time, and Update rewrites the text each frame from elapsed whole seconds.
 * At zero, StopCountdown replaces it with the normal string and runs the optional callback.
 * Calling StopCountdown early has the same effect, callback included.
 */
using MyGUI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 显示倒计时控件
/// </summary>
namespace MyGUI.GUICtrl
{
    public class CtrlShowCountDown : MonoBehaviour
    {
        //使用方法 ： 1.初始化 （格式字符串stringIndex,普通文本stringIndex，倒计时总时间，结束后回调函数 （非必须 ） ）
        //2.开始倒计时
        //3.在进行相关操作的地方调用一条StopCountDown，而不是依靠倒计时结束回调

        //设计上将格式字符串 和 普通文本分开是因为 ， 倒计时结束后需要一个地方显示剩余文本(当时的需求需要将倒计时的字符串改为转生的字符，所以分开） 
        //将倒计时格式字符串和普通文本分开的目的是能知道当前到底在显示什么东西，而只有一个文本字符串就做不到这样

        public Text txtCtrl;
        private uint m_UformatStringIndex;
        private uint m_UnormalStringIndex;
        private DelCountDownFinish m_DelCountDownFinish;
        /// <summary>
        /// Total seconds of the current run; GetLeaveTime and Update subtract elapsed whole seconds
        /// from it.
        /// </summary>
        private int m_NcountDownTime = 60;

        private bool m_BIsCountdowning;
        private float m_FBeginTime;
        private int m_NLeaveTime;

        public bool IsCountdowning
        {
            get { return m_BIsCountdowning; }
        }

        #region 操作

        /// <summary>
        /// start倒计时
        /// </summary>
        /// <param name="uformatStringIndex">格式字符串index</param>
        /// <param name="uNormalStringIndex">普通字符串index - 倒计时结束可能要替换为其他倒计时， 该值可有可不无，看情况</param>
        /// <param name="nCountDownTime">倒计时时间</param>
        /// <param name="del">结束回调 - 可选参数</param>
      
        public void StartCountdown(uint uformatStringIndex, uint uNormalStringIndex,  int nCountDownTime, DelCountDownFinish del = null)
        {
            m_NLeaveTime = nCountDownTime; 
            // Shown at once, so the first frame already carries the full count.
            txtCtrl.text =string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(uformatStringIndex),m_NLeaveTime);
            m_BIsCountdowning = true;
            m_FBeginTime = Time.realtimeSinceStartup;
            m_UformatStringIndex = uformatStringIndex;
            m_UnormalStringIndex = uNormalStringIndex;
            m_NcountDownTime = nCountDownTime;
            m_DelCountDownFinish = del;

        }

        /// <summary>
        /// Ends the run and calls the callback whether time ran out or the caller stopped early.
        /// The callback is kept, so a second call runs it again.
        /// </summary>
        public void StopCountdown()
        {
            //显示 normal文本
            txtCtrl.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(m_UnormalStringIndex) ;
            m_BIsCountdowning = false;
            if (m_DelCountDownFinish != null)
            {
                m_DelCountDownFinish();
            }
        }

        /// <summary>
        /// Reads the clock instead of m_NLeaveTime, so it is current between frames and keeps
        /// falling to 0 after a stop. E.g. 60 seconds started at t=10.0 gives 60-(int)15.4=45 at
        /// t=25.4.
        /// </summary>
        public int GetLeaveTime()
        {
            int nLeaveTime  = m_NcountDownTime - (int)(Time.realtimeSinceStartup - m_FBeginTime);
            if (nLeaveTime < 0)
            {
                nLeaveTime = 0;
            }
            return nLeaveTime;

        }
        #endregion
       

        /// <summary>
        /// 更新
        /// </summary>
        void Update()
        {
            //如果正在倒计时
            if (IsCountdowning)
            {
                //更新剩余时间
                m_NLeaveTime = m_NcountDownTime - (int)(Time.realtimeSinceStartup - m_FBeginTime);

                //如果大于零 
                if (m_NLeaveTime > 0)
                {
                    // Elapsed time is truncated, so a 60-second run shows 60 through its first
                    // full second and 1 as its last value; zero goes straight to StopCountdown.
                    txtCtrl.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(m_UformatStringIndex), m_NLeaveTime);
                }
                //否则应该完成倒计时了
                else
                { 
                    StopCountdown();   
                }


                 }
        }


        /// <summary>
        /// 控制结束之后的回调函数
        /// </summary>
        public delegate void DelCountDownFinish();
    }
}
