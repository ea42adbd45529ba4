using UnityEngine;

public class AutoSelfDestory : MonoBehaviour {

	public float LifeTime = 0.5f;
	private float _curTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Timing starts at the first Update.
		_curTime += Time.deltaTime;
        if(_curTime > LifeTime)
        {
            // Destroy is deferred to the end of the frame.
            Destroy(this.gameObject);
        }
	}
}
