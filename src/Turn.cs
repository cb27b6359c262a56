using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// One finger turns the model about the world vertical axis, and two fingers scale it.
/// </summary>
public class Turn : MonoBehaviour {
    
    private float start_dist;                 //distance between touches at start
    private float stop_dist;                  //distance between touches while moving
    private float dist;
    private float old_dist;

    private float damping_1 = 40;
    private float damping_2 = 0.50f;
    
    // Use this for initialization
    void Start () {
        Input.multiTouchEnabled = true;
    }
	
	// Update is called once per frame
	void Update () {

        if(Input.touchCount==1)
        {
            // Touches over UI are ignored, so pressing buttons does not move the model.
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))     // is the touch on the GUI
            {
                //GUI Action
            }
            else
            {
                //self Action
                //drag
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    var delta = Input.GetTouch(0).deltaPosition;
                    // 0.2 degrees per pixel, e.g. a 50 px drag to the right turns -10 degrees
                    // about world Y.
                    this.gameObject.transform.Rotate(Vector3.down * delta.x * 0.2f, Space.World);
                }
            }
        }

        if (Input.touchCount > 1)
        {
            //touch
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))     // is the touch on the GUI
            {
                //GUI Action
            }
            else {
                //zoom
                if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
                {
                    var pStart0 = Input.GetTouch(0).position;
                    var pStart1 = Input.GetTouch(1).position;
                    // The baseline and the last ratio are reset whenever either finger lands.
                    start_dist = Vector3.Distance(pStart0, pStart1);
                    old_dist = 1;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    var pStop0 = Input.GetTouch(0).position;
                    var pStop1 = Input.GetTouch(1).position;
                    stop_dist = Vector3.Distance(pStop0, pStop1);
                    // Only the direction of the change matters, not its size.
                    go_scale(start_dist, stop_dist);
                }
            }
        }
    }
    private void go_scale(float start, float stop)
    {
        // E.g. fingers 200 px apart at start and 300 px now give 1.5.
        dist = stop / start;
        // The first move of a pinch compares against 1, the ratio when the fingers landed.
        if (dist > old_dist) {
            // The bound is checked before the step, so y can pass 4, e.g. 3.99 becomes 4.04.
            if (gameObject.transform.localScale.y < 4)
            {
                // Each moved frame adds 0.1 * 0.5 = 0.05 to every axis.
                gameObject.transform.localScale += new Vector3(0.1f * damping_2, 0.1f * damping_2, 0.1f * damping_2);
            }
        }

        if (dist < old_dist) {
            // The same pre-check applies here, so y can drop to about 0.05.
            if (gameObject.transform.localScale.y > 0.1f)
            {
                gameObject.transform.localScale -= new Vector3(0.1f * damping_2, 0.1f * damping_2, 0.1f * damping_2);
            }
        }
        old_dist = dist;
    }

    private static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
