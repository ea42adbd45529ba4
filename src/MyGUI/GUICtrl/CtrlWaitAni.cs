/*
 * Spins rtFlower in steps: every fTimeInterval seconds of Time.time, it rotates by
 * nAddAngleEveryTime degrees about z.
 */
using MyGUI;
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
    class CtrlWaitAni : MonoBehaviour
    { 
        public RectTransform rtFlower;
        
        public int nAddAngleEveryTime = -5;
        public float fTimeInterval = 0.01f;
        private float m_FLastChangeTime;
        Vector3 m_vectRotate;
        private void Awake()
        {
            m_vectRotate = new Vector3(0,0,nAddAngleEveryTime);
            m_FLastChangeTime = Time.time;
        }
        private void Update()
        {
            // 如果大于最小间隔， 调整
            float fDetla = Time.time - m_FLastChangeTime;
            if(fDetla> fTimeInterval)
            { 
                // 可能帧率低的话会超过一定时间间隔
                int nAddCount = (int)(fDetla / fTimeInterval);
                rtFlower.Rotate(m_vectRotate * nAddCount);
                // Catches up at low frame rates: with 0.01 s steps, a 0.035 s frame turns 3 steps
                // and carries 0.005 s into the next frame.
                m_FLastChangeTime = Time.time - (fDetla - fTimeInterval * nAddCount);
            }
        }
    }
}
