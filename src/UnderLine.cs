/*
 * Records screen points from mouse input and draws straight lines between consecutive points with
 * GL after the camera renders. The first left press and every left release add a point. A right
 * release marks the latest point as a break, so the segment starting there is skipped, splitting
 * the drawing into separate strokes.
 */
using UnityEngine;
using System.Collections;

public class UnderLine : MonoBehaviour
{
    public Material mat;
    public Color col = Color.red;

    private Vector3 pos1;
    private Vector3 pos2;

    private bool IsReady;

    private ArrayList pointList;
    private ArrayList breakpointList;

    void Start()
    {
        mat.color = col;
        pointList = new ArrayList();
        breakpointList = new ArrayList();
    }

    void Update()
    {
        // Presses are recorded only until the first release sets IsReady, so later strokes add
        // only their release point.
        if (Input.GetMouseButtonDown(0) && !IsReady)
        {
            pos1 = Input.mousePosition;
            pointList.Add(pos1);
        }
        if (Input.GetMouseButtonUp(0))
        {
            pos2 = Input.mousePosition;
            IsReady = true;
            pointList.Add(pos2);
        }
        if (Input.GetMouseButtonUp(1))
        {
            breakpointList.Add(pointList.Count - 1);
        }
    }

    /// <summary>
    /// Unity calls OnPostRender only for scripts on a camera object.
    /// </summary>
    void OnPostRender()
    {
        if (IsReady)
        {
            GL.PushMatrix();
            mat.SetPass(0);
            // Orthographic space runs from 0 to 1, so pixel coordinates are divided by the screen
            // size; x 960 on a 1920-wide screen draws at 0.5.
            GL.LoadOrtho();

            for (int i = 0; i < pointList.Count - 1; i++)
            {
                for (int j = 0; j < breakpointList.Count; j++)
                {
                    if (i == (int)breakpointList[j])
                    {
                        // Moving i past a break point drops the segment from that point to the
                        // next one; the check below stops once i runs past the last segment.
                        i++;
                    }
                }
                if (i >= pointList.Count - 1)
                {
                    break;
                }

                GL.Begin(GL.LINES);
                GL.Color(col);
                GL.Vertex3(((Vector3)pointList[i]).x / Screen.width, ((Vector3)pointList[i]).y / Screen.height, ((Vector3)pointList[i]).z);
                GL.Vertex3(((Vector3)pointList[i + 1]).x / Screen.width, ((Vector3)pointList[i + 1]).y / Screen.height, ((Vector3)pointList[i + 1]).z);
                GL.End();
            }
            GL.PopMatrix();
        }
    }
}
