/*
 * Loads an avatar sprite for a numeric id, puts it on both a normal and a grey image, and then
 * sets which of the two is visible. Show and ShowGrey each hide the other image before turning
 * theirs on, so these calls leave at most one of the two showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvatarCullCtrler : MonoBehaviour
{
    public Image avatarGeneral;
    public Image avatarGeneralGrey;

    public GameObject generalMask;

    public void SetData(uint uid)
    {
        string fileSuffix = "png";
        // Ids are grouped by integer division. For example, uid 1234567 gives group 12 and the
        // path Textures/Atlas/Avatars_12/1234567.png.
        uint group = uid / 100000;
        string path = string.Format("Textures/Atlas/Avatars_{0}/{1}.{2}", group, uid, fileSuffix);
        Sprite avatarsp = ResManager.LoadAssetMulti<Sprite>(path);
        // If that sprite is missing, the load falls back to a fixed default path, so both images
        // get a sprite unless that second load also fails.
        if (avatarsp == null)
            avatarsp = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Avatars_0/10000.png");
        
        if(generalMask)
            generalMask.SetActive(true);
        if (avatarGeneral != null)
            avatarGeneral.sprite = avatarsp;
        if (avatarGeneralGrey != null)
            avatarGeneralGrey.sprite = avatarsp;
    }

    public void Show(uint uid)
    {
        SetData(uid);

        HideGrey();

        Show();
    }

    public void Show()
    {
        HideGrey();

        if (avatarGeneral == null)
            return;

        avatarGeneral.gameObject.SetActive(true);
    }


    public void Hide()
    {
        if (avatarGeneral == null)
            return;

        avatarGeneral.gameObject.SetActive(false);
    }

    public void ShowGrey()
    {
        Hide();

        if (avatarGeneralGrey == null)
            return;

        avatarGeneralGrey.gameObject.SetActive(true);
    }

    public void HideGrey()
    {
        if (avatarGeneralGrey == null)
             return;

        avatarGeneralGrey.gameObject.SetActive(false);
    }
}
