// The start: does Unity's part for one of the game's scenes. It builds the scene from the game's
// own classes, runs the stand-in's frames and takes the player's input as typed lines until the
// input ends (see README.md for the lines).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		// With no argument the menu scene loads.
		string scene = args.Length > 0 ? args[0] : "menu";
		// The name picks the level: "menu" and "zombie" go by level name (the zombie scene is
		// registered as "1"), and "heli" goes by the boxed index 2, because Engine.Load compares
		// an int with the index and a string with the name. Any other name gives null.
		object level = scene == "menu" ? "menu" : scene == "zombie" ? "1" : scene == "heli" ? (object)2 : null;
		if (level == null)
		{
			Console.WriteLine("usage: dotnet run --project example -- menu|zombie|heli");
			return 2;
		}
		// Reset must come first because it unloads whatever is live and sets time, input, prefs
		// and the ad counters back to zero. Load finds a builder only because Register has already
		// run.
		Engine.Reset();
		Scenes.Register();
		Engine.Load(level);
		Console.WriteLine("Loaded " + scene + ". Type lines (wait, tap, hold, release, key, press, lift, click, aim, pref, show).");
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Do(line));
		return 0;
	}

	// Carries out one input line and returns what it prints. Each input runs one frame.
	public static string Do(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line prints nothing and runs no frame.
		if (w.Length == 0) return "";
		// Parsing uses the invariant culture, so "0.5" reads the same in every locale. A missing
		// word throws IndexOutOfRangeException, which is caught below.
		Func<int, float> num = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		try
		{
			switch (w[0])
			{
				// wait runs its own frames, rounded to sixtieths of a second (wait 1 runs 60
				// frames), and it skips the extra Step at the end.
				case "wait": Engine.Run(num(1)); return "";
				// Input lines fall through to the single Step below, so the frame that follows
				// sees the new touch, release or key.
				case "tap": Engine.Tap(num(1), num(2)); break;
				case "hold": Engine.Hold(num(1), num(2)); break;
				case "release": Engine.Release(); break;
				case "key":
					if (w[1] != "escape") return "unknown key: " + w[1] + "\n";
					Engine.Key(KeyCode.Escape);
					break;
				case "press": case "lift": case "click":
					GameObject named = GameObject.Find(w[1]);
					dfControl control = named == null ? null : named.GetComponent<dfControl>();
					if (control == null) return "no control named " + w[1] + "\n";
					// press, lift and click become OnMouseDown, OnMouseUp and OnClick, sent to the
					// scripts on the control's own object.
					control.Raise(w[0] == "press" ? "OnMouseDown" : w[0] == "lift" ? "OnMouseUp" : "OnClick");
					break;
				case "aim":
					GameObject target = GameObject.Find(w[1]);
					if (target == null) return "no object named " + w[1] + "\n";
					// aim only turns the camera and runs no frame; the next frame that runs sees
					// the new direction.
					Camera.main.transform.LookAt(target.transform.position);
					return "";
				case "pref":
					int n;
					// A value that parses as an integer is stored with SetInt, and anything else
					// with SetString; no frame runs.
					if (int.TryParse(w[2], out n)) PlayerPrefs.SetInt(w[1], n);
					else PlayerPrefs.SetString(w[1], w[2]);
					return "";
				case "show": return Show();
				default: return "unknown line: " + line + "\n";
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			// Only index and parse errors become "bad line"; any other exception passes up to
			// Main.
			return "bad line: " + line + "\n";
		}
		Engine.Step();
		return "";
	}

	/// <summary>
	/// Counts the entries of Engine.Played already printed, so each show lists only the sounds
	/// played since the previous show.
	/// </summary>
	static int heard;
	static string Show()
	{
		string s = "level " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\", timeScale " + Time.timeScale + ", time " + Time.time.ToString("F2") + "\n";
		s += "labels: " + string.Join(" | ", Engine.Drawn.Where(d => d.kind == "Label").Select(d => d.text.Trim())) + "\n";
		// Distinct folds repeated textures or controls into one entry.
		s += "drawn: " + string.Join(", ", Engine.Drawn.Where(d => d.kind != "Label").Select(d => string.IsNullOrEmpty(d.text) ? d.kind : d.text).Distinct()) + "\n";
		s += "controls: " + string.Join(", ", Engine.Live().Where(g => g.GetComponent<dfControl>() != null && g.GetComponent<dfControl>().IsVisible).Select(g => g.name)) + "\n";
		GameObject player = GameObject.FindWithTag("Player");
		// The exact-type test leaves out scripts of classes derived from Enemy, so each zombie is
		// listed once, by the Enemy on its root.
		var zombies = Engine.Live().Select(g => g.GetComponent<Enemy>()).Where(e => e != null && e.GetType() == typeof(Enemy));
		if (zombies.Any()) s += "zombies: " + string.Join(", ", zombies.Select(e => e.name + " " + e.currentHealth)) + "\n";
		if (player != null && player.GetComponent<playerHealth>() != null) s += "player health " + player.GetComponent<playerHealth>().health + "\n";
		// Only the helicopter scenes have a GameManager, so its static counters are printed only
		// there.
		if (Engine.Live().Any(g => g.GetComponent<GameManager>() != null))
			s += "score " + GameManager.score + ", enemycounter " + GameManager.enemycounter + ", helicounter " + GameManager.helicounter + ", MAX_HEALTH " + GameManager.MAX_HEALTH + "\n";
		s += "sounds: " + string.Join(", ", Engine.Played.Skip(heard)) + "\n";
		heard = Engine.Played.Count;
		s += "ads: StartApp shown " + StartApp.StartAppWrapper.shows + ", Heyzap interstitials " + HZInterstitialAd.shows + "\n";
		return s;
	}
}
