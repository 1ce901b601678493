/*
 * Runs Host.Main on scripted touch frames through redirected console input and output, then checks
 * how the last printed line begins.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class HostTests
{
	// Each run lays the wheel out, then grabs it above its centre.
	[Theory]
	[InlineData ("0 275 125 Moved", "-0.25 90 Vector2 { x = 200, y = 275 } Rect { x = 100, y = 175, width = 200, height = 200,")]
	[InlineData ("0 125 125 Moved", "0.25 -90 ")]
	[InlineData ("0 201 25 Moved\n0 125 125 Moved\n0 200 200 Moved\n0 275 125 Moved", "-1 360 ")]
	[InlineData ("0 200 200 Ended\n1 200 300 Began\n1 275 125 Moved", "0 0 ")]
	[InlineData ("0 200 200 Moved;1 275 125 Moved", "0 0 ")]
	[InlineData ("0 210 125 Moved", "0 0 ")]
	[InlineData ("0 275 125 Moved\n0 275 125 Ended\n\n", "-0.19444445 70 ")]
	[InlineData ("0 275 125 Moved\n0 275 125 Canceled\n\n\n\n\n\n", "0 0 ")]
	public void LastFrame (string frames, string lastLine)
	{
		// The leading newline is a touchless first frame, before finger 0 begins at 200,200.
		Console.SetIn (new StringReader ("\n0 200 200 Began\n" + frames));
		var output = new StringWriter ();
		Console.SetOut (output);
		Host.Main ();
		// TrimEnd drops the final newline so Last picks the last frame's output, and StartsWith
		// lets a case check only a prefix.
		Assert.StartsWith (lastLine, output.ToString ().TrimEnd ().Split ('\n').Last ());
	}
}
