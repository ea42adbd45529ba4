/*
 * Floating pet tooltip. Flush fills its text from PetMgr.GetTips, OnShow places it relative to a
 * world point, and OnClose hides it. GetWidth returns the preferred text width plus any horizontal
 * layout padding.
 */
using UnityEngine;

public class PetTip : MonoBehaviour
{
    public UnityEngine.UI.Text m_Text;
    UnityEngine.UI.VerticalLayoutGroup m_Layout;
    // Use this for initialization
    public void Awake ()
    {
        // Cached once; stays null if no VerticalLayoutGroup is attached, and GetWidth then uses
        // the text width alone.
        m_Layout = GetComponent<UnityEngine.UI.VerticalLayoutGroup>();
    }

    public void Flush(Item pItem, bool bMainPet, MonsterMergeDlg.eCheckState eState, Item pMainItem = null)
    {
        m_Text.text = GameLogic.LogicObj.PetMgr.GetTips(pItem, bMainPet, eState, pMainItem);
    }

	/// <summary>
	/// The local offset (0, own height) is converted with TransformVector, so scale is applied, and
	/// the tooltip sits one height above worldPos. With bMove it also shifts left by its width: for
	/// height 80 and width 200 the local offset is (−200, 80).
	/// </summary>
	public void OnShow(Vector3 worldPos, bool bMove = false)
    {
        gameObject.SetActive(true);
        RectTransform rect = transform as RectTransform;
        Vector2 pos = new Vector2(0, rect.rect.size.y);
        if (bMove == true)
        {
            pos.x = -GetWidth();
        }
        Vector3 offset = rect.TransformVector(pos);
        transform.position = worldPos + offset;
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public float GetWidth()
    {
        float width = m_Text.preferredWidth;
        if (m_Layout != null)
        {
            width += m_Layout.padding.left + m_Layout.padding.right;
        }
        return width;
    }
}
