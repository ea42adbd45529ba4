/*
 * Shows the help text object only while a pointer is held on this element, hiding it at start and
 * on release; a null reference is ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HelpTextBtn : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	public GameObject m_TxtHelp;

	public void Start()
	{
		if (null != this.m_TxtHelp)
		{
			this.m_TxtHelp.SetActive(false);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (null != this.m_TxtHelp)
		{
			this.m_TxtHelp.SetActive(true);
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		if (null != this.m_TxtHelp)
		{
			this.m_TxtHelp.SetActive(false);
		}
	}
}
