/*
 * Feeds Program.Main a scripted list of console commands for one round and checks the score, the
 * crash, the record prompt and the final list.
 */
using System;
using System.IO;
using Xunit;

public class start : game {

	[Fact]
	public void the_example_plays_a_round_from_commands () {
		Console.SetIn (new StringReader ("play\nframes 1\ngate\ncrash\nname bob\nlist\n"));
		Program.Main ();
		var shown = output.ToString ();
		Assert.Contains ("score 10 | Level - 1", shown);
		Assert.Contains ("plays dead", shown);
		Assert.Contains ("new record 10! your name?", shown);
		Assert.Contains ("   bob 10 #1 ---", shown);
	}
}
