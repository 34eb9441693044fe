/*
 * Feeds typed command lines to Program on scene two, then checks that show reports the level, the
 * kill tally, the score and the enemy counter.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void TheExampleAnswersTypedLinesAndShowsWhatTheScriptsComputed()
	{
		Engine.Load(2);
		foreach (string line in new[] { "pref levelno 1", "wait 0.5", "aim Enemy3_1", "tap 1180 150", "wait 1" }) Program.Do(line);
		string shown = Program.Do("show");
		Assert.Contains("level 2 \"heli 2\"", shown);
		Assert.Contains("Total Kills : 1/20", shown);
		Assert.Contains("score 10, enemycounter 1", shown);
	}
}
