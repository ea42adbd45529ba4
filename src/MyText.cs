/*
 * Wraps a UI Text so that each assignment of new text also resets the text's anchored Y position
 * to 0, keeping its X.
 */
using UnityEngine;

public class MyText : MonoBehaviour {

	public UnityEngine.UI.Text m_Text;

	public string text {
		set {
			m_Text.text = value;

			RestY();
		}
	}

	private RectTransform m_txtRect;
	
	private void RestY() {
		if (m_txtRect == null) {
			m_txtRect = m_Text.GetComponent<RectTransform>();
		}

		if (m_txtRect != null) {
			m_txtRect.anchoredPosition = new Vector2(m_txtRect.anchoredPosition.x, 0);
		}
	}
}
