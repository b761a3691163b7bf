/*
 * Scrolls the renderer's main texture each frame by an offset that grows linearly with Time.time
 * times the two speed fields.
 */
using UnityEngine;

public class OffsetBackground : MonoBehaviour {

    public  float OffsetSpeedX;
    public  float OffsetSpeedY;

    // Update is called once per frame
    void Update()
    {
	Vector2 offset = new Vector2(Time.time * OffsetSpeedY, Time.time* OffsetSpeedX);
	GetComponent<Renderer>().material.mainTextureOffset = offset;
	}
}
