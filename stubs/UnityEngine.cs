// A plain stand-in for Unity's engine: only what Direction.cs calls. GUI draws nothing but
// keeps what it was given.
using System;

namespace UnityEngine
{
	public class MonoBehaviour { }
	public class Texture2D { }
	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public record struct Touch (int fingerId, Vector2 position, TouchPhase phase);
	public record struct Matrix4x4 (float angle, Vector2 pivot);

	public record struct Vector2 (float x, float y)
	{
		public static Vector2 zero => new (0, 0);
		public static Vector2 up => new (0, 1);
		public static Vector2 operator + (Vector2 a, Vector2 b) => new (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new (a.x - b.x, a.y - b.y);
		public static float Distance (Vector2 a, Vector2 b) => float.Hypot (a.x - b.x, a.y - b.y);

		public static float Angle (Vector2 a, Vector2 b)
		{
			float lengths = float.Hypot (a.x, a.y) * float.Hypot (b.x, b.y);
			return lengths == 0 ? 0 : MathF.Acos (Math.Clamp ((a.x * b.x + a.y * b.y) / lengths, -1, 1)) * 180 / MathF.PI;
		}
	}

	public record struct Rect (float x, float y, float width, float height)
	{
		public Vector2 center => new (x + width / 2, y + height / 2);
		public bool Contains (Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Input { public static Touch[] touches = []; }
	public static class Screen { public static int width, height; }
	public static class Time { public static float deltaTime; }

	public static class Mathf
	{
		public static float Abs (float value) => Math.Abs (value);
		/// <summary>
		/// Unity also accepts differences under eight float.Epsilon; this stub has no such floor.
		/// </summary>
		public static bool Approximately (float a, float b) => Math.Abs (a - b) <= 1E-06F * Math.Max (Math.Abs (a), Math.Abs (b));
	}

	public static class GUI
	{
		public static Matrix4x4 matrix, drawnMatrix;
		public static Rect drawnRect;
		public static void DrawTexture (Rect position, Texture2D image) => (drawnRect, drawnMatrix) = (position, matrix);
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Unity composes a rotation about the pivot into GUI.matrix; this stub sums angles and
		/// keeps only the newest pivot.
		/// </summary>
		public static void RotateAroundPivot (float angle, Vector2 pivot) => GUI.matrix = new (GUI.matrix.angle + angle, pivot);
	}
}
