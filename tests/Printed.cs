using System;
using System.IO;
using Xunit;

// The stand-in engine is one static world: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Device
{
	// What the stand-ins print while the action runs: what a device would show a person.
	public static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
