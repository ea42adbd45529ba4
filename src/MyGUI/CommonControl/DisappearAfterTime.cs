/*
 * Deactivates its game object once FDisappearAfter seconds have passed since Show. It measures
 * real time since startup, so a changed time scale does not affect the countdown.
 */
using UnityEngine;
using UnityEngine.UI;


namespace MyGUI.CommonControl{
// -------------------
// 添加进文本组件中，使用此文本组件后 限时使文本显示一段时间后消失 
internal class DisappearAfterTime : MonoBehaviour {


    [Tooltip("显示时间（秒）")] 
	public float FDisappearAfter = 3.0f;

	private float m_FBeginShowTime = 0;

	// 显示
	public void Show(){

		gameObject.SetActive( true );
		// The start time is set only here. If the object is activated some other way, the
		// countdown measures from the last Show, or from 0 if Show was never called.
		m_FBeginShowTime = Time.realtimeSinceStartup;
	}

	// 隐藏
	public void Hide(){
		gameObject.SetActive( false );
	}
	
	// 显示一段时间后自动消失
	void Update () {

		if( gameObject.activeInHierarchy ){
			float fNow = Time.realtimeSinceStartup;
			float fInterval = fNow - m_FBeginShowTime;
			if( fInterval >= FDisappearAfter ){
				gameObject.SetActive( false );
			}
		}
	}
}

}
