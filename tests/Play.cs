// Drives the example's scenes through the stand-in's frame loop, one fresh engine a test.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected Play()
	{
		Engine.Reset();
		GameManager.score = GameManager.enemycounter = GameManager.helicounter = GameManager.DrumTargetFlag = 0;
		GameManager.isSnipper = GameManager.isPause = false;
		LauncherEnemy.isRocketFire = helidestoryscript.isterrainhit = false;
		MouseLock.sensitivityX = MouseLock.sensitivityY = 0.65f;
		Scenes.Register();
	}

	// A script's exception fails the test that set it off.
	public void Dispose() { Assert.Empty(Engine.Errors); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static string[] Labels() { return Engine.Drawn.Where(d => d.kind == "Label").Select(d => d.text.Trim()).ToArray(); }
	protected static int Count(string name) { return Engine.Live().Count(g => g.name == name); }
	protected static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
}
