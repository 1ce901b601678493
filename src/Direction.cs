/*
 * A touch steering wheel: OnGUI draws it and stores its rectangle and center, and Update uses them
 * to start a drag when a touch begins inside. While held, the wheel turns by the change in the
 * finger's angle around the center, clamped to plus or minus maximumAngle. Once released, it
 * returns to zero at wheelFreeSpeed degrees per second. GetAngle returns wheelAngle divided by
 * maximumAngle, between -1 and 1.
 */
using System;
using UnityEngine;

public partial class Direction : MonoBehaviour
{
	public Direction ()
	{
		maximumAngle = 360.000000F;
		wheelSize = 150.000000F;
		deltaPivot = Vector2.zero;
		wheelFreeSpeed = 200.000000F;
		RectX = 100.000000F;
		RectY = 25.000000F;
		touchId = -1;
	}

	void Start ()
	{
		wheelBeingHeld = false;
		wheelAngle = 0.000000F;
	}

	public float GetAngle ()
	{
		return (wheelAngle / maximumAngle);
	}

	void Update ()
	{
		if (wheelBeingHeld) {
			foreach (Touch touch in Input.touches) {
				if (touch.fingerId == touchId) {
					touchPosition = touch.position;
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
						wheelBeingHeld = false;
					}
				}
			}
			float touchAngle = Vector2.Angle (Vector2.up, touchPosition - wheelCenter);
			if (Vector2.Distance (touchPosition, wheelCenter) > 20.000000F) {
				// Vector2.Angle is unsigned, from 0 to 180, so the side of the center the finger
				// is on sets the direction.
				if (touchPosition.x > wheelCenter.x) {
					wheelAngle -= touchAngle - wheelTempAngle;
				} else {
					wheelAngle += touchAngle - wheelTempAngle;
				}
			}
			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;
			} else {
				if (wheelAngle < -maximumAngle) {
					wheelAngle = -maximumAngle;
				}
			}
			wheelTempAngle = touchAngle;
		} else {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					// GUI rectangles measure y downward but touches measure it upward, so y is
					// flipped.
					if (wheelPosition.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y))) {
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle (Vector2.up, touch.position - wheelCenter);
						touchId = touch.fingerId;
					}
				}
			}
			if (!Mathf.Approximately (0.000000F, wheelAngle)) {
				float step = wheelFreeSpeed * Time.deltaTime;
				// For example, a step of 4 with an angle of 3 snaps to zero instead of
				// overshooting to -1.
				if (Mathf.Abs (step) > Mathf.Abs (wheelAngle)) {
					wheelAngle = 0.000000F;
					return;
				}
				if (wheelAngle > 0.000000F) {
					wheelAngle -= step;
				} else {
					wheelAngle += step;
				}
			}
		}
	}

	void OnGUI ()
	{
		wheelSize = Screen.width/3;
		wheelPosition = new Rect (RectX, Screen.height - wheelSize - RectY, wheelSize, wheelSize);
		wheelCenter = new Vector2 (wheelPosition.x + wheelPosition.width * 0.500000F, Screen.height - wheelPosition.y - wheelPosition.height * 0.500000F);
		Matrix4x4 matrix = GUI.matrix;
		GUIUtility.RotateAroundPivot (-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture (wheelPosition, wheelTexture);
		// The saved matrix is restored so later GUI drawing is not rotated.
		GUI.matrix = matrix;
	}
}
