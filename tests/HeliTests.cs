using System.Linq;
using UnityEngine;
using Xunit;

// The helicopter-gunner stages, played in the example's heli scene.
public class HeliTests : Play
{
	/// <summary>
	/// Screen point in the fire area, used by Shoot and by the held-fire test; the same x with y
	/// 400 lies outside that area.
	/// </summary>
	const float FireX = 1180, FireY = 150;

	// Loads a stage with the prefs the game's menus would leave (key, value, ...) and runs a frame.
	static GameManager Stage(int level, params object[] prefs)
	{
		for (int i = 0; i < prefs.Length; i += 2)
			if (prefs[i + 1] is int) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
		Engine.Load(level);
		Get<helienemyscriptt1>("spawner").enabled = false;
		Engine.Step();
		return Get<GameManager>("Main Camera");
	}
	/// <summary>
	/// LookAt points the camera's forward at the target's position. The Step lets the tap's frame
	/// run, and the extra 0.12 s of game time lets the shot and its effects happen before the
	/// caller's asserts.
	/// </summary>
	static void Shoot(string target)
	{
		Camera.main.transform.LookAt(Find(target).transform.position);
		Engine.Tap(FireX, FireY);
		Engine.Step();
		Engine.Run(0.12f);
	}
	static GameObject Soldier(Vector3 at)
	{
		// Clones the spawner's enemy1 prefab at the given point. Later tests read the
		// HeliSoldierAI and Animation of the clone.
		return (GameObject)Object.Instantiate(Get<helienemyscriptt1>("spawner").enemy1, at, Quaternion.identity);
	}

	[Fact]
	public void TheHudDrawsScoreKillsHealthAndCrosshairAndPinsThePlayersHeight()
	{
		Stage(2, "levelno", 1);
		Find("Player").transform.position = new Vector3(0, 2, 0);
		Engine.Step();
		// Level 2 with levelno 1 is the first stage: a score label of 0 and a kill target of 20.
		Assert.Equal(new[] { "0", "Total Kills : 0/20" }, Labels());
		// Setting y to 2 is undone within one frame, because the player's height is held at
		// Scenes.PlayerHeight.
		Assert.Equal(Scenes.PlayerHeight, Find("Player").transform.position.y);
		Assert.Contains(Engine.Drawn, d => d.text == "targetPointer");
		// The health bar's width scales with MAX_HEALTH. Setting it to 500 halves the width, so
		// full width stands for 1000, the value a restart restores.
		float full = Engine.Drawn.Single(d => d.text == "clockFG").rect.width;
		GameManager.MAX_HEALTH = 500;
		Engine.Step();
		Assert.Equal(full / 2, Engine.Drawn.Single(d => d.text == "clockFG").rect.width, 3);
	}

	[Theory]
	[InlineData(4, "Total Kills : 0/25", false)]
	[InlineData(5, "Total Kills : 0/25", true)]
	[InlineData(6, "Total Kills : 0/35", true)]
	public void TheKillsLabelFollowsTheStageKeys(int stageKey, string kills, bool helicopter)
	{
		// Level 3 with levelno 2. levelno_4 picks the kill target and whether a helicopter must
		// also go down: 4 gives 25 with no helicopter, 5 gives 25 with one, and 6 gives 35 with
		// one.
		Stage(3, "levelno", 2, "levelno_4", stageKey);
		Engine.Step();
		Assert.Contains(kills, Labels());
		Assert.Equal(helicopter, Labels().Contains("Helicopter : 0/1"));
	}

	[Fact]
	public void TheSniperButtonTogglesTheScope()
	{
		Stage(2, "levelno", 1);
		// Sniper button, checked two frames after each tap. When on, the field of view is 10, the
		// sensitivity is 0.2 and the scope pointer replaces the crosshair; when off again, they
		// are 65 and 0.65.
		Engine.Tap(1187, 318);
		Frames(2);
		Assert.True(GameManager.isSnipper);
		Assert.Equal(10, Camera.main.fieldOfView);
		Assert.Equal(0.2f, MouseLock.sensitivityX);
		Assert.Contains(Engine.Drawn, d => d.text == "texsnipperPointer");
		Assert.DoesNotContain(Engine.Drawn, d => d.text == "targetPointer");
		Engine.Tap(1187, 318);
		Frames(2);
		Assert.False(GameManager.isSnipper);
		Assert.Equal(65, Camera.main.fieldOfView);
		Assert.Equal(0.65f, MouseLock.sensitivityX);
	}

	[Fact]
	public void AHeldTouchInTheFireAreaFiresWhileTheFireClipIsNotPlaying()
	{
		GameManager gm = Stage(2, "levelno", 1, "SoundOn", "True");
		// Aims into empty sky, so no shot hits anything and only the firing itself is measured.
		Camera.main.transform.LookAt(new Vector3(0, 100, 1));
		Engine.Hold(FireX, FireY);
		Engine.Step();
		// Holding fire sets the rotor speed to 4000 in the first frame. The muzzle flash is on in
		// the next frame and off four frames later.
		Assert.Equal(4000, HeliWing.wingsSpeed);
		Engine.Step();
		Assert.True(gm.muzzleFlash_1.enabled);
		Frames(4);
		Assert.False(gm.muzzleFlash_1.enabled);
		Engine.Run(0.5f);
		// Each shot records FireSound twice, so half the count is the number of shots: 5 or 6 in
		// half a second of holding.
		int shots = Engine.Played.Count(c => c == "FireSound") / 2;
		Assert.InRange(shots, 5, 6);
		Engine.Release();
		// After the release, a tap at y 400 is outside the fire area, so half a second more adds
		// no FireSound.
		Engine.Tap(FireX, 400);
		Engine.Run(0.5f);
		Assert.Equal(shots, Engine.Played.Count(c => c == "FireSound") / 2);
	}

	[Fact]
	public void OnTheWindowsEditorTheMouseFiresSilentlyWithoutSoundOn()
	{
		// On the Windows editor the mouse fires. Without SoundOn the kill still counts, but no
		// FireSound is recorded.
		Engine.SetPlatform(RuntimePlatform.WindowsEditor);
		Stage(2, "levelno", 1);
		Shoot("Enemy8_1");
		Assert.Equal(1, GameManager.enemycounter);
		Assert.DoesNotContain("FireSound", Engine.Played);
	}

	[Fact]
	public void ShootingAnEnemyScoresAKillPlaysItsDeathAndRemovesIt()
	{
		Stage(2, "levelno", 1);
		Shoot("Enemy3_1");
		// A kill is worth 10 points and adds one to the counter. The hit plays the death animation
		// and spawns one blood splash.
		Assert.Equal(10, GameManager.score);
		Assert.Equal(1, GameManager.enemycounter);
		Assert.True(Get<Animation>("Enemy3_1").IsPlaying("Daying_on_back"));
		Assert.Equal(1, Count("bloodSplash(Clone)"));
		Shoot("TowerEnemy_1");
		Assert.Equal(20, GameManager.score);
		// One second later both dead enemies and the splash are gone.
		Engine.Run(1);
		Assert.Null(Find("Enemy3_1"));
		Assert.Null(Find("TowerEnemy_1"));
		Assert.Equal(0, Count("bloodSplash(Clone)"));
	}

	[Fact]
	public void EnemiesOneAndTwoLeaveRagDollsAndOneAndFourTakeTheJeepAndTheTruck()
	{
		Stage(2, "levelno", 1);
		Shoot("Enemy1_2");
		Shoot("Enemy2_1");
		Shoot("Enemy4_1");
		// Enemy1 leaves the launcher rag doll and Enemy2 leaves the plain one, and Enemy1_2 itself
		// goes at once. Within 4.5 s the plain rag doll, the jeep and the truck are all gone, and
		// the three shots count as three kills.
		Assert.Equal(1, Count("LauncherRegdoll(Clone)"));
		Assert.Equal(1, Count("Regdoll(Clone)"));
		Assert.Null(Find("Enemy1_2"));
		Engine.Run(4.5f);
		Assert.Null(Find("armyjeep"));
		Assert.Null(Find("truck"));
		Assert.Equal(0, Count("Regdoll(Clone)"));
		Assert.Equal(3, GameManager.enemycounter);
	}

	[Fact]
	public void EnemiesFiveSixAndSevenSetTheDrumBonusCounters()
	{
		GameManager gm = Stage(2, "levelno", 1);
		Shoot("Enemy5_1");
		Shoot("Enemy6_1");
		Shoot("Enemy7_1");
		// The three shots leave SpecialHitCount, DrumTargetFlag and DrumRow at 1 each, and they
		// still count as three ordinary kills worth 30 points.
		Assert.Equal(1, gm.SpecialHitCount);
		Assert.Equal(1, GameManager.DrumTargetFlag);
		Assert.Equal(1, gm.DrumRow);
		Assert.Equal(3, GameManager.enemycounter);
		Assert.Equal(30, GameManager.score);
	}

	[Fact]
	public void HitsOnDroppedSoldiersAddUpOnOneCountAndTheFifthKills()
	{
		Stage(2, "levelno", 1);
		Soldier(new Vector3(10, Scenes.PlayerHeight, 10)).name = "first";
		GameObject second = Soldier(new Vector3(-10, Scenes.PlayerHeight, 10));
		second.name = "second";
		// Hits on the two soldiers add up on one shared count. Four hits, three on first and one
		// on second, kill nobody; the fifth, on second, kills it for 10 points.
		foreach (string soldier in new[] { "first", "first", "first", "second" }) Shoot(soldier);
		Assert.Equal(0, GameManager.enemycounter);
		Shoot("second");
		Assert.Equal(1, GameManager.enemycounter);
		Assert.Equal(10, GameManager.score);
		Assert.True(second.animation.IsPlaying("Daying_squat"));
		// Only the killed soldier is removed within 1.5 s.
		Engine.Run(1.5f);
		Assert.Null(Find("second"));
		Assert.NotNull(Find("first"));
	}

	[Theory]
	[InlineData("Container", "metal")]
	[InlineData("Sandbags", "dust")]
	[InlineData("HeliPad", "prefebTerrain")]
	[InlineData("Terrain", "prefebTerrain")]
	[InlineData("WoodenTower", "wood")]
	[InlineData("helieffectss", "heliEffectss")]
	[InlineData("HeliEffct", "heiSmokeEffect")]
	public void SceneryHitsSpawnTheirEffectForASecond(string target, string effect)
	{
		// Each scenery target spawns its own effect clone, which is gone a second later, and the
		// hit scores nothing.
		Stage(2, "levelno", 1);
		Shoot(target);
		Assert.Equal(1, Count(effect + "(Clone)"));
		Engine.Run(1);
		Assert.Equal(0, Count(effect + "(Clone)"));
		Assert.Equal(0, GameManager.score);
	}

	[Fact]
	public void TheSmokeStartsTwoSecondsAfterTheFirstHitOnHeliEffct()
	{
		GameManager gm = Stage(2, "levelno", 1);
		// The smoke is still off 1.5 s after the hit and is on by 2 s.
		Shoot("HeliEffct");
		Engine.Run(1.5f);
		Assert.False(gm.smokeEffect.activeSelf);
		Engine.Run(0.5f);
		Assert.True(gm.smokeEffect.activeSelf);
	}

	[Theory]
	[InlineData(0, 0, 0, 4, 40)]
	[InlineData(2, 3, 0, 1, 10)]
	[InlineData(3, 0, 3, 3, 30)]
	[InlineData(3, 0, 4, 4, 40)]
	[InlineData(3, 3, 3, 0, 0)]
	[InlineData(4, 0, 0, 0, 0)]
	public void AnOilDrumAddsTheBonusOfItsRowAndColumn(int row, int column, int gunSelection, int kills, int score)
	{
		// Kills follow the row, column and gun choice. Row 0 column 0 gives 4 kills, row 2 column
		// 3 gives 1, and row 3 column 0 gives 3 with gun 3 and 4 with gun 4. Row 3 column 3 and
		// row 4 give none. Each case scores ten points per kill, and the drum is removed in every
		// case.
		GameManager gm = Stage(2, "levelno", 1, "chkforgunselection", gunSelection);
		gm.DrumRow = row;
		gm.DrumColumn = column;
		Shoot("OilDrum");
		Assert.Null(Find("OilDrum"));
		Assert.Equal(kills, GameManager.enemycounter);
		Assert.Equal(score, GameManager.score);
	}

	[Theory]
	[InlineData(1, 2, 2, 20)]
	[InlineData(1, 0, 2, 11)]
	[InlineData(1, 1, 1, 10)]
	[InlineData(0, 1, 2, 20)]
	[InlineData(0, 4, 1, 1)]
	[InlineData(0, 0, 2, 2)]
	public void TheSecondOilDrumAddsByTheTargetFlagAndTheSpecialHits(int flag, int specialHits, int kills, int score)
	{
		// Here the score is not always ten per kill. Flag 1 with no special hits gives 2 kills but
		// 11 points; flag 0 gives 1 point with 4 special hits and 2 points with none.
		GameManager gm = Stage(2, "levelno", 1);
		GameManager.DrumTargetFlag = flag;
		gm.SpecialHitCount = specialHits;
		Shoot("OilDrum1");
		Assert.Null(Find("OilDrum1"));
		Assert.Equal(kills, GameManager.enemycounter);
		Assert.Equal(score, GameManager.score);
	}

	[Theory]
	[InlineData(5, 9, true)]
	[InlineData(6, 9, false)]
	[InlineData(6, 49, true)]
	[InlineData(4, 59, false)]
	public void TheEnemyHelicopterGoesDownAtTenHitsOnStageFiveAndFiftyOnSix(int stageKey, int hitsBefore, bool downed)
	{
		// levelno_4 sets the hits needed: with 5 the tenth hit (9 before) downs the helicopter,
		// and with 6 it takes the fiftieth. With 4 even the sixtieth hit does not down it. Downing
		// sets helicounter to 1 and resets HeliHitCount to 0; otherwise the shot adds one hit.
		GameManager gm = Stage(4, "levelno_4", stageKey);
		gm.HeliHitCount = hitsBefore;
		Shoot("EnemyHeli");
		Assert.Equal(downed, GameManager.HeliDowned);
		Assert.Equal(downed ? 1 : 0, GameManager.helicounter);
		Assert.Equal(downed ? 0 : hitsBefore + 1, gm.HeliHitCount);
	}

	[Fact]
	public void ADownedHelicopterFallsAndItsCrashSoundPlaysOnceOnTheTerrain()
	{
		GameManager gm = Stage(4, "levelno_4", 5, "SoundOn", "True");
		// With nine hits before, the first shot downs the helicopter, and the second shot leaves
		// helicounter at 1.
		gm.HeliHitCount = 9;
		Shoot("EnemyHeli");
		Shoot("EnemyHeli");
		Assert.Equal(1, GameManager.helicounter);
		// After 1 s the helicopter has dropped below 31 with no crash sound yet. Within 3 s more
		// the sound is recorded once (two entries per play). After that the helicopter stays put
		// and the sound does not repeat.
		Engine.Run(1);
		Assert.True(Find("EnemyHeli").transform.position.y < 31);
		Assert.DoesNotContain("helidestroySound", Engine.Played);
		Engine.Run(3);
		Assert.Equal(2, Engine.Played.Count(c => c == "helidestroySound"));
		float y = Find("EnemyHeli").transform.position.y;
		Engine.Run(1);
		Assert.Equal(y, Find("EnemyHeli").transform.position.y);
		Assert.Equal(2, Engine.Played.Count(c => c == "helidestroySound"));
	}

	[Fact]
	public void ThePauseButtonStopsTimeAndResumeGoesOn()
	{
		GameManager gm = Stage(2, "levelno", 1, "SoundOn", "True");
		// The pause button sets timeScale to 0, shows the pause panel in place of the gun and
		// spawns one ad clone. The resume button at (435, 254) undoes this and plays the button
		// click.
		Engine.Tap(62, 662);
		Frames(2);
		Assert.True(GameManager.isPause);
		Assert.Equal(0, Time.timeScale);
		Assert.True(gm.pause.activeSelf);
		Assert.False(gm.gun1.activeSelf);
		Assert.Equal(1, Count("myadds(Clone)"));
		Engine.Tap(435, 254);
		Engine.Step();
		Assert.False(GameManager.isPause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(gm.pause.activeSelf);
		Assert.Contains("buttonclick", Engine.Played);
	}

	[Fact]
	public void EscapeTogglesThePause()
	{
		Stage(2, "levelno", 1);
		// Escape toggles the pause the same way the button does, and each press is checked two
		// frames later.
		Engine.Key(KeyCode.Escape);
		Frames(2);
		Assert.Equal(0, Time.timeScale);
		Engine.Key(KeyCode.Escape);
		Frames(2);
		Assert.False(GameManager.isPause);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FromPauseMenuGoesToLevelOneAndRestartReplaysTheStageWithCountsReset()
	{
		Stage(3, "levelno", 2);
		// One kill comes first so the reset can be seen: restart at (857, 254) reloads level 3
		// with score and kills back to 0.
		Shoot("Enemy9_1");
		Engine.Tap(62, 662);
		Frames(2);
		Engine.Tap(857, 254);
		Engine.Step();
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, GameManager.score + GameManager.enemycounter);
		Engine.Tap(62, 662);
		Frames(2);
		// The menu button at (646, 254) loads level 1, and levelno reads 1 afterwards even though
		// the stage was loaded with 2.
		Engine.Tap(646, 254);
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
	}

	[Theory]
	[InlineData(50, 50)]
	[InlineData(5, 20)]
	public void TheMissionFailsNearTheEndPointKeepingTheBestScore(int savedBest, int best)
	{
		GameManager gm = Stage(2, "levelno", 1, "bestScore", savedBest);
		Shoot("Enemy9_1");
		Shoot("Enemy9_2");
		// After two kills, 13 s of game time leave the mission running. By 15.5 s it has failed,
		// time is stopped and the label shows 20 − 2 = 18 enemies left.
		Engine.Run(13);
		Assert.False(gm.killed.activeSelf);
		Engine.Run(2.5f);
		Assert.True(gm.killed.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Engine.Drawn, d => d.text == "missionFailed");
		Assert.Contains("18 Enemies are left", Labels());
		// bestScore keeps the larger of the saved value and this run's 20 points, so 50 stays and
		// 5 becomes 20.
		Assert.Equal(best, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void AtZeroHealthTheMissionFailsWithRestartAndMenu()
	{
		GameManager gm = Stage(5, "levelno_4", 6);
		// Zero health fails the stage. With levelno_4 6 the labels count all 35 enemies and the
		// helicopter as left.
		GameManager.MAX_HEALTH = 0;
		Frames(2);
		Assert.True(gm.killed.activeSelf);
		Assert.Equal(new[] { "35 Enemies are left", "Helicopter is left" }, Labels());
		// Restart at (774, 272) reloads level 5, and a frame later health is back at 1000. Health
		// is zeroed again to bring back the fail screen, whose menu button at (493, 272) loads
		// level 1.
		Engine.Tap(774, 272);
		Engine.Step();
		Assert.Equal(5, Application.loadedLevel);
		Engine.Step();
		Assert.Equal(1000, GameManager.MAX_HEALTH);
		GameManager.MAX_HEALTH = 0;
		Engine.Step();
		Engine.Tap(493, 272);
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void NextTakesTheStagesInTurnAtTheirTargetsAndSetsTheirKeys()
	{
		GameManager gm = Stage(2, "levelno", 1);
		// Each pass reaches the stage's target, waits 1.1 s for time to stop and presses Next at
		// (825, 299). The first pass takes 20 kills on level 2 to level 3 and sets levelno_2 to 2
		// and levelno_4 to 4. Next, 25 kills on level 3 lead to level 4 (levelno_3 3, levelno_4
		// 5), and 25 on level 4 lead to level 5 (levelno_5 5, levelno_4 6).
		foreach (var stage in new (int kills, int next, string key, int value)[] { (20, 3, "levelno_2", 2), (25, 4, "levelno_3", 3), (25, 5, "levelno_5", 5) })
		{
			GameManager.enemycounter = stage.kills;
			Engine.Step();
			Assert.True(gm.levelcomplete.activeSelf);
			Assert.Contains(Engine.Drawn, d => d.text == "levelCompleted");
			Engine.Run(1.1f);
			Assert.Equal(0, Time.timeScale);
			Engine.Tap(825, 299);
			Engine.Step();
			Assert.Equal(stage.next, Application.loadedLevel);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(0, GameManager.enemycounter);
			Assert.Equal(stage.value, PlayerPrefs.GetInt(stage.key));
			Assert.Equal(stage.next + 1, PlayerPrefs.GetInt("levelno_4"));
			Engine.Step();
			// The new level holds a new GameManager, so it is fetched again after the next frame.
			gm = Get<GameManager>("Main Camera");
		}
		// levelno ends at 2, and on level 5 twenty-five kills no longer complete the stage.
		Assert.Equal(2, PlayerPrefs.GetInt("levelno"));
		GameManager.enemycounter = 25;
		Engine.Step();
		Assert.False(gm.levelcomplete.activeSelf);
	}

	[Theory]
	[InlineData(2, "levelno", 1, 18)]
	[InlineData(3, "levelno_2", 2, 23)]
	[InlineData(4, "levelno_3", 3, 23)]
	[InlineData(3, "levelno_4", 4, 33)]
	public void AnOilDrumBonusPastTheTargetStillCompletesTheStage(int level, string key, int value, int kills)
	{
		// The oil drum adds 4 kills to a count just short of the target, for example 18 + 4 = 22
		// against 20 on level 2, or 33 + 4 = 37 against 35 with levelno_4 4. The stage still
		// completes when the count passes the target.
		GameManager gm = Stage(level, key, value);
		GameManager.enemycounter = kills;
		Shoot("OilDrum");
		Assert.Equal(kills + 4, GameManager.enemycounter);
		Assert.True(gm.levelcomplete.activeSelf);
	}

	[Fact]
	public void ThirtyFiveKillsWithStageKeyFourAlsoCompleteTheStage()
	{
		// With levelno_4 4, 35 kills complete level 3, and Next loads level 4 and sets levelno_4
		// to 5.
		Stage(3, "levelno_4", 4);
		GameManager.enemycounter = 35;
		Engine.Step();
		Engine.Tap(825, 299);
		Engine.Step();
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("levelno_4"));
	}

	[Fact]
	public void BackFromStageCompleteLoadsLevelOne()
	{
		Stage(2, "levelno", 1);
		GameManager.enemycounter = 20;
		Engine.Step();
		Engine.Tap(428, 299);
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheLastStageEndsOnlyWithTheHelicopterDownAndSaysMoreLevelsAreComing()
	{
		// On the last stage 36 kills are not enough. The stage completes only once HeliDowned is
		// set, showing the label as the game spells it and one ad clone.
		GameManager gm = Stage(5, "levelno_5", 5, "levelno_4", 6);
		GameManager.enemycounter = 36;
		Engine.Step();
		Assert.False(gm.levelcomplete.activeSelf);
		GameManager.HeliDowned = true;
		Engine.Step();
		Assert.True(gm.levelcomplete.activeSelf);
		Assert.Contains("More Levels are comming soon", Labels());
		Assert.Equal(1, Count("myadds(Clone)"));
	}

	[Fact]
	public void ARocketPlaysTheExplosionAndItsSoundASecondLater()
	{
		GameManager gm = Stage(2, "levelno", 1, "SoundOn", "True");
		// The rocket's explosion switches on between 3.9 s and 4.1 s and its particle system
		// plays. The sound follows a second later (two entries per play).
		Engine.Run(3.9f);
		Assert.False(gm.explosion.activeSelf);
		Engine.Run(0.2f);
		Assert.True(gm.explosion.activeSelf && gm.explosion.particleSystem.isPlaying);
		Assert.False(LauncherEnemy.isRocketFire);
		Assert.DoesNotContain("explosionSound", Engine.Played);
		Engine.Run(1);
		Assert.Equal(2, Engine.Played.Count(c => c == "explosionSound"));
		// With the launcher Enemy1_1 moved to (0, 0, 100), no further explosion sound comes in the
		// next 4 s.
		Get<LauncherEnemy>("Enemy1_1").transform.position = new Vector3(0, 0, 100);
		Engine.Run(4);
		Assert.Equal(2, Engine.Played.Count(c => c == "explosionSound"));
	}

	[Fact]
	public void WithSoundOnTheHelicopterRepeatsEveryTwentyFourSecondsAndTheVoiceLinesPlay()
	{
		GameManager gm = Stage(2, "levelno", 1, "SoundOn", "True");
		// Only HeliSound is recorded at load. circleBackSound follows by 2.1 s, a second HeliSound
		// comes by 28.1 s, and all five voice lines play along the way.
		gm.attackDistnew = 0;
		Assert.Equal(new[] { "HeliSound" }, Engine.Played);
		Engine.Run(2.1f);
		Assert.Contains("circleBackSound", Engine.Played);
		Engine.Run(26);
		Assert.Equal(2, Engine.Played.Count(c => c == "HeliSound"));
		foreach (string voice in new[] { "ctAffirmSound", "allQuietSound", "anyoneSeeAnythingSound", "nothingHappeningOverHereSound", "ctEnemysSound" })
			Assert.Contains(voice, Engine.Played);
	}

	[Fact]
	public void WithoutSoundOnThereIsNoHelicopterNorVoice()
	{
		// Without SoundOn, nothing at all is recorded in 2.5 s.
		Stage(2, "levelno", 1);
		Engine.Run(2.5f);
		Assert.Empty(Engine.Played);
	}

	[Fact]
	public void SoldiersDropOncePerBuildingGroupAndEachWalksToItsOwnBuilding()
	{
		Stage(2, "levelno", 1);
		helienemyscriptt1 spawner = Get<helienemyscriptt1>("spawner");
		// With the model 500 units up, nothing drops in two frames. One frame with the model on
		// buildings1 drops two soldiers: one at enmPos1 heading for buildings1 and one at enmPos2
		// heading for buildings1_1.
		spawner.model.position = new Vector3(0, 500, 0);
		spawner.enabled = true;
		Frames(2);
		Assert.Equal(0, Count("soldier1(Clone)"));
		spawner.model.position = spawner.buildings1.position;
		Engine.Step();
		spawner.model.position = new Vector3(0, 500, 0);
		var soldiers = Engine.Live().Where(g => g.name == "soldier1(Clone)").Select(g => g.GetComponent<EnemyMovetoTarget>()).ToList();
		Assert.Equal(new[] { spawner.buildings1, spawner.buildings1_1 }, soldiers.Select(s => s.target));
		// Positions are compared as one-decimal strings, so float noise does not fail the check.
		Assert.Equal(spawner.enmPos1.position.ToString(), soldiers[0].transform.position.ToString());
		Assert.Equal(spawner.enmPos2.position.ToString(), soldiers[1].transform.position.ToString());
		var before = soldiers.Select(s => Vector3.Distance(s.transform.position, s.target.position)).ToList();
		// After 2 s there are still only two soldiers, so the group dropped once, and each soldier
		// is more than 3 units closer to its building.
		Engine.Run(2);
		Assert.Equal(2, Count("soldier1(Clone)"));
		for (int i = 0; i < 2; i++) Assert.True(Vector3.Distance(soldiers[i].transform.position, soldiers[i].target.position) < before[i] - 3);
	}

	[Fact]
	public void ASoldierChasesThePlayerThenRunsAndKeepsAttacking()
	{
		Stage(2, "levelno", 1);
		// A soldier 4 units out on x walks inward, then runs or fires within 3.5 s. Health is
		// below 1000 but at least 990, and it keeps dropping over the next second.
		GameObject soldier = Soldier(new Vector3(4, Scenes.PlayerHeight, 0));
		Engine.Run(0.5f);
		Assert.True(soldier.animation.IsPlaying("Walk"));
		Assert.True(soldier.transform.position.x < 4);
		Engine.Run(3);
		Assert.True(soldier.animation.IsPlaying("Run") || soldier.animation.IsPlaying("Fire"));
		Assert.InRange(GameManager.MAX_HEALTH, 990, 999.9f);
		float health = GameManager.MAX_HEALTH;
		Engine.Run(1);
		Assert.True(GameManager.MAX_HEALTH < health);
	}

	[Fact]
	public void AttackShowsTheFlameBrieflyAndHurtsOnlyWhenItsRayHitsThePlayer()
	{
		Stage(2, "levelno", 1);
		HeliSoldierAI soldier = Soldier(new Vector3(5, Scenes.PlayerHeight, 0)).GetComponent<HeliSoldierAI>();
		// An Attack that reaches the player costs 0.4 health (1000 to 999.6), plays Fire and shows
		// one flame for less than 0.1 s. With checkHitByEnemy pointed at Enemy3_1, the next Attack
		// does no harm.
		Engine.Step();
		soldier.Attack();
		Assert.Equal(999.6f, GameManager.MAX_HEALTH, 3);
		Assert.True(soldier.animation.IsPlaying("Fire"));
		Assert.Equal(1, Count("flame(Clone)"));
		Engine.Run(0.1f);
		Assert.Equal(0, Count("flame(Clone)"));
		soldier.checkHitByEnemy = Find("Enemy3_1").transform;
		soldier.Attack();
		Assert.Equal(999.6f, GameManager.MAX_HEALTH, 3);
	}

	[Fact]
	public void SoldiersStopWhilePausedIdleWhenThePlayerIsDeadAndLoseTheParachuteOnLanding()
	{
		Stage(2, "levelno", 1);
		// Dropped at height 30, the soldier has a parachute; placed at player height, it loses it
		// within two frames.
		GameObject soldier = Soldier(new Vector3(6, 30, 0));
		Engine.Step();
		Assert.NotNull(Find("Parachute"));
		soldier.transform.position = new Vector3(6, Scenes.PlayerHeight, 0);
		Frames(2);
		Assert.Null(Find("Parachute"));
		// While isPause is set the soldier does not walk. With health then at zero it idles and
		// stays in place, to one decimal, for three frames.
		GameManager.isPause = true;
		Engine.Step();
		Assert.False(soldier.animation.IsPlaying("Walk"));
		GameManager.isPause = false;
		Time.timeScale = 1;
		GameManager.MAX_HEALTH = 0;
		Vector3 at = soldier.transform.position;
		Frames(3);
		Assert.True(soldier.animation.IsPlaying("Idle"));
		Assert.Equal(at.ToString(), soldier.transform.position.ToString());
	}

	[Fact]
	public void RotorsSpinAndSlowAndThePlayersHelicopterCirclesTheCentre()
	{
		Stage(2, "levelno", 1);
		// One frame at speed 600 lowers the speed to 550 and turns the wing 10° about y. With
		// reverse set, the same kind of frame turns it back so its forward has no x part. From
		// 550, eleven frames of 50 each bring the speed to 0.
		Transform wing = Find("HeliWing").transform, heli = Find("heliplayerobj").transform;
		Vector3 start = heli.position;
		float began = Time.time;
		HeliWing.wingsSpeed = 600;
		Engine.Step();
		Assert.Equal(550, HeliWing.wingsSpeed);
		Assert.Equal(10, wing.eulerAngles.y, 2);
		HeliWing.reverse = true;
		HeliWing.wingsSpeed = 600;
		Engine.Step();
		HeliWing.reverse = false;
		Assert.Equal(0, wing.forward.x, 3);
		Frames(11);
		Assert.Equal(0, HeliWing.wingsSpeed);
		Engine.Run(1);
		// The player's helicopter circles the origin about y at 20° per second of game time,
		// checked against its start position to within 0.01.
		Vector3 expected = Quaternion.Euler(0, 20 * (Time.time - began), 0) * start;
		Assert.True(Vector3.Distance(expected, heli.position) < 0.01f);
		Assert.NotEqual(Vector3.zero.ToString(), Find("topfan").transform.eulerAngles.ToString());
	}

	[Fact]
	public void ADragTurnsTheCameraByTheSensitivitiesAndAtZeroTheViewStays()
	{
		Stage(2, "levelno", 1);
		Transform cam = Camera.main.transform;
		// A drag of 100 pixels on x gives Mouse X 10, and 10 × 0.65 sensitivity turns the camera
		// 6.5° about y. At zero health a further drag leaves the view where it was.
		Engine.Hold(600, 300);
		Engine.Step();
		Engine.Hold(700, 300);
		Engine.Step();
		Assert.Equal(6.5f, cam.eulerAngles.y, 2);
		GameManager.MAX_HEALTH = 0;
		Engine.Step();
		Engine.Hold(800, 400);
		Engine.Step();
		Assert.Equal(6.5f, cam.eulerAngles.y, 2);
	}
}
