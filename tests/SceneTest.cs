using System;
using System.IO;
using Prime31;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds the start's scene afresh, signed out and owning nothing, and reads what it prints.
public abstract class SceneTest {
	readonly StringWriter output = new StringWriter ();

	protected SceneTest() {
		GoogleIAB.ownedProducts.Clear ();
		PlayGameServices.signedIn = false;
		Console.SetOut (output);
		Program.Build ();
	}

	// Runs the lines as the start does; returns what was printed since the last call.
	protected string Run(params string[] lines) {
		foreach (string line in lines)
			Program.Run (line);
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}
}
