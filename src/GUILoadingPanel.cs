/*
 * Keeps a slider in step with scene loading: Initialize zeroes it, shows the panel and subscribes
 * to SceneMgr.onLevelloading, and OnDestroy removes that subscription.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUILoadingPanel : MonoBehaviour
{
    public Slider progressSlider;
    public Text tipText;

    void OnDestroy()
    {
        GameLogic.SceneMgr.onLevelloading -= SetLoadingPercentage;
    }

    public void Initialize()
    {
        progressSlider.value = 0f;
        this.gameObject.SetActive(true);
        GameLogic.SceneMgr.onLevelloading += SetLoadingPercentage;
    }

    // 目前只能获取到场景加载的百分比，没有其他更细度的资源加载进度
    private void SetLoadingPercentage(float percent)
    {
        progressSlider.value = percent;
    }
}
