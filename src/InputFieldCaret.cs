/*
 * Stores an input field and two pivot offsets, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InputFieldCaret:UIBehaviour
{
    public InputField inputField;
    public float FPivotOffSetX;
    public float FPivotOffSetY;
}
