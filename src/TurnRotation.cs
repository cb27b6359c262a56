/*
 * Spins its object about the world vertical axis when a single touch drags across the screen away
 * from any UI element.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TurnRotation : MonoBehaviour {

    
    void Start () {
        Input.multiTouchEnabled = true;
    }
	
	// Update is called once per frame
	void Update () {

        if (this.gameObject.activeSelf)
        {
            if (Input.touchCount == 1)
            {
                // Touches over a UI element are left to the event system.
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
                        // Horizontal finger movement turns the object: a 10-pixel drag to the
                        // right rotates it 2 degrees about world down.
                        this.gameObject.transform.Rotate(Vector3.down * delta.x * 0.2f, Space.World);
                    }
                }
            }
        }    

    }
}
