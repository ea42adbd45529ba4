/*
 * On screens at least 600 wide and 1000 high, counter-scales an Image by its canvas's scale factor
 * so it keeps its unscaled size. For example, a factor of 2 sets localScale to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImgScaleUtil:MonoBehaviour
{
    private Image MyImg;
    void Awake()
    {
        MyImg = this.GetComponent<Image>();
    }

    void Start()
    {
        if (Screen.width >= 600 && Screen.height >= 1000)
        {
            if (MyImg == null)
            {
                return;
            }
            // The image is assumed to sit under a canvas. A scale factor of 0 gives infinity,
            // which the clamp limits to float.MaxValue.
            float ss = Mathf.Clamp(1 / MyImg.canvas.scaleFactor, float.MinValue, float.MaxValue);
            MyImg.rectTransform.localScale = Vector3.one * ss;
        }
    }
}
