/*
 * Holds Direction's public settings and texture plus private wheel layout, touch and angle state.
 */
using UnityEngine;

public partial class Direction
{
	public Texture2D wheelTexture;
	public float maximumAngle, wheelSize, wheelFreeSpeed, RectX, RectY;
	public Vector2 deltaPivot;
	Rect wheelPosition;
	Vector2 wheelCenter, touchPosition;
	float wheelAngle, wheelTempAngle;
	bool wheelBeingHeld;
	int touchId;
}
