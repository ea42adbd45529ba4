/*
 * Sets the render queue of each renderer found under the object at Start, once on the first
 * Update, then disables itself; renderers added later are untouched.
 */
using UnityEngine;

public class RenderQueueModifier : MonoBehaviour {

    public int RenderQueue = 3600;

    Renderer[] _renderers;

    // Use this for initialization
    void Start () {
        _renderers = GetComponentsInChildren<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
        if (_renderers == null) {
            return;
        }
        for (int i = 0; i < _renderers.Length; i++) {
            Renderer r = _renderers[i];
            // Reading material gives each renderer its own material instance, so shared materials
            // stay unchanged.
            r.material.renderQueue = RenderQueue;
        }
        this.enabled = false;
	}
}
