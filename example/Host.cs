// A plain host that plays Unity's part. Each input line is a frame of touches,
// "finger x y Phase" split by ';'; each prints GetAngle () and the turn, pivot and rect drawn.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Main ()
	{
		Screen.width = 600;
		Screen.height = 400;
		Time.deltaTime = 0.1F;
		var direction = new Direction { wheelTexture = new Texture2D () };
		Call (direction, "Start");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Input.touches = line.Split (';', StringSplitOptions.RemoveEmptyEntries).Select (touch => touch.Split (' '))
				.Select (part => new Touch (int.Parse (part[0]), new Vector2 (float.Parse (part[1]), float.Parse (part[2])), Enum.Parse<TouchPhase> (part[3]))).ToArray ();
			Call (direction, "Update");
			Call (direction, "OnGUI");
			Console.WriteLine ($"{direction.GetAngle ()} {GUI.drawnMatrix.angle} {GUI.drawnMatrix.pivot} {GUI.drawnRect}");
		}
	}

	static void Call (Direction direction, string name) => typeof (Direction).GetMethod (name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke (direction, null);
}
