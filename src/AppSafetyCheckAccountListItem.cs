using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only a name label, set by whoever creates the row.
/// </summary>
public class AppSafetyCheckAccountListItem : MonoBehaviour 
{
    public Text nameText;

	// Use this for initialization
	void Start () 
    {	
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}
}
