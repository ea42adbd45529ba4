/*
 * Plays a flipbook animation on an Image by cycling through a list of sprites at a fixed interval.
 * Awake caches the Image, Start shows the first sprite if there is one, and Update adds up frame
 * time and moves to the next sprite, wrapping back to the first after the last.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ImageAni : MonoBehaviour
{
    public List<Sprite> spriteList = new List<Sprite>();
    public float frameInterval = 0.2f;//帧间隔时间
    private int m_CurFrameIndex;//当前播放的帧
    private float m_TimeTick = 0;

    public Image image;
    void Awake()
    {
        image = this.gameObject.GetComponent<Image>();
    }

    // Use this for initialization
    void Start()
    {
        m_TimeTick = 0;
        m_CurFrameIndex = 0;
        if( m_CurFrameIndex < spriteList.Count )
        {
            image.sprite = spriteList[m_CurFrameIndex];
        }
    }

    void Enable()
    {
        m_TimeTick = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (spriteList.Count < 1)//帧数小于1时不播放
        {
            return;
        }
        m_TimeTick += Time.deltaTime;
        // With frameInterval 0.2, the sprite changes on the first frame where the summed time
        // passes 0.2. The leftover time is dropped when the counter resets to zero, so each frame
        // lasts slightly longer than the interval.
        if (m_TimeTick > frameInterval)//到达时间间隔后切换下一张图片
        {
            m_CurFrameIndex++;
            if( m_CurFrameIndex >= spriteList.Count )
            {
                m_CurFrameIndex = 0;
            }
            image.sprite = spriteList[m_CurFrameIndex];
            m_TimeTick = 0;
        }
    }
}
