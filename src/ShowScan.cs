/*
 * Cycles img_scan through spr_scan at framesPerSecond while the image is active and enabled,
 * picking each frame from elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowScan : MonoBehaviour {

    //images showed on the sprite
    private int frameIndex;
    public Image img_scan;
    public Sprite[] spr_scan;
    private int length;

    public float framesPerSecond = 5.0f;

	void Start () {
        length = spr_scan.Length;
	}

    void Update()
    {
        if (img_scan.isActiveAndEnabled)
        {
            // The time-based index wraps over the array length read once in Start.
            frameIndex = (int)(Time.time * framesPerSecond) % length;
            img_scan.sprite = spr_scan[frameIndex];
        }
     
    }
}
