/*
 * Fills the player panel from the hero data in GameManager. SetName and SetStat write the name,
 * level, profession name, god-power text and VIP level. OnEnable shows the avatar through
 * SetAvatar, which loads only while isAvatarLoaded is false. SetStat clears that flag so the next
 * enable loads the avatar again. Reset blanks the stat texts and hides the VIP node but leaves the
 * name.
 */
using UnityEngine;
using System.Collections;
using GameLogic;
using UnityEngine.UI;

public class PlayerPanelCtrler : MonoBehaviour
{
    public Text playerName;
    public Text playerLevel;
    public Text playerJob;
    public Text playerGodPowerLevel;
    public GameObject vipNode;
    public AvatarCullCtrler avatar;
    public Text vipLevelText;
    
    GameManager gm;
    private bool isAvatarLoaded;
	void Awake () 
    {
        gm = GameManager.Instance;
	}
	
	void Start()
	{
	    
	}
	
	void Update()
	{
	    
	}
    public void OnEnable()
    {
        // Skipped until hero data and its user info exist, so enables before that show no avatar.
        if (GameManager.Instance.heroDataPool != null && GameManager.Instance.heroDataPool.HeroUserInfo != null)
            StartCoroutine(SetAvatar(GameManager.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000));

    }

    public void SetName(string name)
    {
        playerName.text = name;
    }

    public void SetStat()
    {
        byte playerlvl = (byte)GameManager.Instance.heroDataPool.HeroUserInfo.ucLevel;
        byte job = (byte)GameManager.Instance.heroDataPool.HeroUserInfo.ucProfession;
        byte godPowerLvl = (byte) GameManager.Instance.heroDataPool.HeroUserInfo.ucGodLevel;
        playerLevel.text = "LV." + playerlvl.ToString();
        // The profession id is looked up for its display name, while the level and god-power level
        // are shown as numbers.
        playerJob.text = GameContents.Get().professionalNameConfig.GetStrById(job);
        playerGodPowerLevel.text = GameContents.Get().strDefConfig.GetStrById(20006) + godPowerLvl;
        SetVip();
        isAvatarLoaded = false;
    }

    public void SetVip()
    {
        vipNode.SetActive(true);
        var vipLvl = GameManager.Instance.heroDataPool.HeroUserInfo.dwVipLevel;
        vipLevelText.text = vipLvl.ToString();
    }

    public void Reset()
    {
        vipNode.SetActive(false);
        playerLevel.text = string.Empty;
        playerJob.text = string.Empty;
        playerGodPowerLevel.text = string.Empty;
    }
    /// <summary>
    /// 设置头像
    /// </summary>
    /// <param name="dwid">imageframe 的ID</param>
    IEnumerator SetAvatar(uint dwid)
    {
        // The flag makes repeated enables keep the avatar already shown until SetStat clears it.
        if (!isAvatarLoaded)
        {
            avatar.Show(dwid);
            isAvatarLoaded = true;
            yield return null;
        }
    }
}
