/*
 * Base for the social list controllers. It loads one friend-button prefab on demand, creates
 * copies parented under its own object and keeps them in a dictionary keyed by uint. It can
 * destroy them all, show or hide itself, move a button among its siblings, or update the avatar of
 * the button whose name matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialListGroupCtrlerBase : MonoBehaviour {

    private SocialFriendButton _prefab;
    public SocialFriendButton Prefab
    {
        get
        {
            // Loaded once on first access and then cached; later calls reuse the same component.
            if(_prefab == null)
            {
                _prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/SocialView/SocialFriendButton.prefab").GetComponent<SocialFriendButton>();
            }
            return _prefab;
        }
    }

    public UnityEngine.UI.VerticalLayoutGroup layoutGroup;
    public UnityEngine.UI.LayoutElement layout;
    public float offset = 50;

    protected Dictionary<uint, SocialFriendButton> dic = new Dictionary<uint, SocialFriendButton>();

    protected int btnCount = 0;
    protected bool isAvatarLoaded = false;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public virtual void ClearOldData()
    {
        foreach(var pair in dic)
        {
            Destroy(pair.Value.gameObject);
        }

        // Cleared after destroying, so no entry points at a destroyed button.
        dic.Clear();
    }

    public virtual void Show(bool flag)
    {
        this.gameObject.SetActive(flag);
    }

    protected virtual GameObject AddObj(string sname)
    {
        GameObject obj = Instantiate(
            Prefab.gameObject,
            Vector3.zero,
            Quaternion.Euler(Vector3.zero))
            as GameObject;
        obj.transform.SetParent(this.gameObject.transform);
        obj.transform.localScale = Vector3.one;

        return obj;
    }

    protected void MoveToTop(GameObject obj)
    {
        obj.transform.SetSiblingIndex(0);
    }

    protected void MoveToBottom(GameObject obj)
    {
        Transform parent = obj.transform.parent;
        int count = parent.childCount;
        // Passing the child count, one past the last index, places the object last among its
        // siblings.
        obj.transform.SetSiblingIndex(count);
    }

    public void SetLookFace(string pName, uint dwValue)
    {
        foreach(var pair in dic)
        {
            if (pair.Value.SocialData.szName.Equals(pName))
            {
                pair.Value.SetLookface(dwValue);
                break;
            }
        }
    }
}
