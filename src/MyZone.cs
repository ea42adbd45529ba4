/*
 * A window type that adds nothing to GUIBaseWindow; its constructor is empty.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MyZone : GUIBaseWindow
{
    public MyZone()
    {

    }
}
