using UnityEngine;

/// <summary>
/// Also ticks in the editor.
/// </summary>
[ExecuteInEditMode]
public class AutoSetNoActive : MonoBehaviour
{

    public float LifeTime = 0.5f;
    public float CurTime = 0;
    // Use this for initialization
    void Start()
    {
        // Start runs only once; OnEnable resets the elapsed time when the object is reactivated.
        CurTime = 0;
    }

    void OnEnable()
    {
        CurTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        UpdateActive();
    }

    public void UpdateActive()
    {
        CurTime += Time.deltaTime;
        if (CurTime > LifeTime)
        {
            this.gameObject.SetActive(false);
        }
    }
}
