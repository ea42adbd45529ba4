/*
 * A mutable pair of float coordinates, both set by the constructor.
 */
using UnityEngine;

public class MyVector2
{
    public float x;
    public float y;

    public MyVector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
}
