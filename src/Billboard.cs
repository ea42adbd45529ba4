/*
 * Each frame, sets the world rotation to the camera's rotation times the local rotation captured
 * at Start, so the object keeps turning with the camera, in edit mode as well.
 */
using UnityEngine;


[ExecuteInEditMode]
public class Billboard : MonoBehaviour
{
	Quaternion direction;
    public Camera cameraMain;
	
	void Awake ()
	{
        cameraMain = Camera.main;
	}
	
	void Start ()
	{
		direction.x = transform.localRotation .x;
		direction.y = transform.localRotation .y;
		direction.z = transform.localRotation .z;
		direction.w = transform.localRotation .w;
	}
	
	void Update ()
	{
        Camera camera = null;
        if (cameraMain != null)
        {
            camera = cameraMain;
        }
        else
        {
            // Awake overwrites cameraMain with Camera.main; when that is null, the camera now
            // rendering is used, and the frame is skipped if there is none.
            camera = Camera.current;
            if (!camera)
            {
                return;
            }
        }
		transform.rotation = camera.transform.rotation * direction;
	}
}
