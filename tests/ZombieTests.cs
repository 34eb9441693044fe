/*
 * Loads the zombie scenes and the menu by name, drives them with control events, cloned bullets
 * and timed engine runs, then checks animations, played clips, clone counts, health and the level
 * loaded next. The helpers hold the shared steps: loading and stepping once, raising a named event
 * on a control, destroying the other zombies so one acts alone, and cloning the gun's bullet
 * prefab at a chosen point. Each test starts on a fresh engine, with the GameManager statics reset
 * by the Play constructor.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The zombie levels and the menu, played in the example's scenes.
public class ZombieTests : Play
{
	/// <summary>
	/// Steps one frame after loading, so the first frame has run before a test reads or presses
	/// anything.
	/// </summary>
	static void Level(string name)
	{
		Engine.Load(name);
		Engine.Step();
	}
	/// <summary>
	/// Raises the event by name on the control's dfControl, so the button's handlers run as if it
	/// were pressed or clicked.
	/// </summary>
	static void Press(string control, string eventName) { Get<dfControl>(control).Raise(eventName); }
	/// <summary>
	/// Steps a frame after destroying, since Unity removes destroyed objects only at the end of the
	/// frame.
	/// </summary>
	static void Clear(params string[] zombies) { foreach (string z in zombies) Object.Destroy(Find(z)); Engine.Step(); }
	/// <summary>
	/// Clones the bulletright prefab held by the nozelshoot on "check", placing a bullet exactly
	/// where a hit is wanted without aiming the gun.
	/// </summary>
	static GameObject Shoot(Vector3 at)
	{
		return (GameObject)Object.Instantiate(Get<nozelshoot>("check").bulletright, at, Quaternion.identity);
	}

	[Fact]
	public void RifleFiresAboutFiveBulletsASecondWhileHeldAndReloadsOnTheTwentyFirstShot()
	{
		Level("1");
		Press("fireButton", "OnMouseDown");
		Engine.Run(1);
		Assert.True(Find("m16Flash").activeSelf);
		Assert.True(Get<Animation>("M16_anim").IsPlaying("Multiple_Shot"));
		Assert.InRange(Count("bullet(Clone)"), 4, 5);
		Assert.InRange(Engine.Played.Count(c => c == "m16Fire"), 4, 6);
		// At 4.6 seconds of holding there are twenty clones, the fireEvent is disabled, and the
		// reload animation and clip play. Four or five clones in the first second means shots are
		// about 0.2 seconds apart.
		Engine.Run(3.6f);
		Assert.False(Get<fireEvent>("fireButton").enabled);
		Assert.True(Get<Animation>("M16_anim").IsPlaying("Reload"));
		Assert.Contains("reload", Engine.Played);
		Assert.Equal(20, Count("bullet(Clone)"));
		// After 3.3 more seconds firing is enabled again. One or two shots land before the
		// release, and at most one more comes within the second after it.
		Engine.Run(3.3f);
		Assert.True(Get<fireEvent>("fireButton").enabled);
		Press("fireButton", "OnMouseUp");
		int bullets = Count("bullet(Clone)");
		Engine.Run(1);
		Assert.InRange(bullets, 21, 22);
		Assert.InRange(Count("bullet(Clone)") - bullets, 0, 1);
		Assert.False(Get<fireEvent>("fireButton").m16GunFlash.activeSelf);
	}

	[Fact]
	public void AShotStillPendingDropsFurtherCallsOfFire()
	{
		Level("1");
		nozelshoot gun = Get<nozelshoot>("check");
		// The second call in the same frame is dropped, so the counter reads 1. After 0.25 seconds
		// a third call is accepted and the counter reaches 2.
		gun.fire();
		gun.fire();
		Assert.Equal(1, gun.bulletCounter);
		Engine.Run(0.25f);
		gun.fire();
		Assert.Equal(2, gun.bulletCounter);
	}

	[Fact]
	public void TheCrosshairIsScaledFromTheTwelveEightyByEightHundredLayout()
	{
		// 1230 = (2560 − 100) / 2 and 750 = (1600 − 100) / 2, so the 100-pixel box sits centred on
		// the doubled screen.
		Engine.SetScreen(2560, 1600);
		Level("1");
		Drawn box = Engine.Drawn.First(d => d.kind == "Box");
		Assert.Equal(new Rect(1230, 750, 100, 100), box.rect);
	}

	[Fact]
	public void PistolFiresTenRoundsThenReloadsWhereNoRifleIsInTheScene()
	{
		// This scene has no M16_anim, so the fire button drives the pistol and its flash,
		// animation and clip instead.
		Level("level 2");
		Assert.Null(Find("M16_anim"));
		Press("fireButton", "OnMouseDown");
		Engine.Step();
		Assert.True(Find("m9Flash").activeSelf);
		Assert.True(Get<Animation>("M9_anim").IsPlaying("Single_Shot"));
		Assert.Contains("m9Fire", Engine.Played);
		// After about 2.4 seconds held there are ten clones, and the fireEvent is disabled for the
		// pistol's reload.
		Engine.Run(2.4f);
		Assert.Equal(10, Count("bullet(Clone)"));
		Assert.False(Get<fireEvent>("fireButton").enabled);
		Assert.True(Get<Animation>("M9_anim").IsPlaying("Reload"));
		// Each sound script's zombieDiePlay counts one play, and afterwards the pistol's source
		// still holds that clip.
		Get<m9gunsound>("m9Sound").zombieDiePlay();
		Get<gunSound>("m16Sound").zombieDiePlay();
		Assert.Equal(2, Engine.Played.Count(c => c == "zombieDie"));
		Assert.Equal("zombieDie", Get<AudioSource>("m9Sound").clip.name);
	}

	[Fact]
	public void NailGunShowsItsFlashAndPlaysWithoutRestartingASoundStillPlaying()
	{
		Level("1");
		Press("nailButton", "OnMouseDown");
		// One nailSound in the first 0.4 seconds and a second within the next 0.2 seconds.
		// Releasing the button hides the flash at once.
		Engine.Run(0.4f);
		GameObject flash = Find("nailFlash");
		Assert.True(flash.activeSelf);
		Assert.True(Get<Animation>("nailGun").IsPlaying("naliAnim"));
		Assert.Equal(1, Engine.Played.Count(c => c == "nailSound"));
		Engine.Run(0.2f);
		Assert.Equal(2, Engine.Played.Count(c => c == "nailSound"));
		Press("nailButton", "OnMouseUp");
		Assert.False(flash.activeSelf);
	}

	[Fact]
	public void ABulletMovesOneUnitAlongZEveryFrame()
	{
		Level("1");
		GameObject bullet = Shoot(new Vector3(5, 0, 0));
		// Ten frames move the bullet from z 0 to z 10. The positions are compared as strings, so
		// Vector3's rounded formatting absorbs float error.
		Frames(10);
		Assert.Equal(new Vector3(5, 0, 10).ToString(), bullet.transform.position.ToString());
	}

	[Fact]
	public void AHeadShotTakesAPointNowAndAnotherTwoSecondsLater()
	{
		Level("1");
		Enemy zombie = Get<Enemy>("zombieMale");
		Assert.Equal(3, zombie.currentHealth);
		// A bullet at head height 1.6 in front of zombieMale drops its health from 3 to 2 within
		// two frames and shows blood and hit2. Two seconds later it loses a second point and the
		// blood is hidden.
		Shoot(new Vector3(0, 1.6f, 10));
		Frames(2);
		Assert.Equal(2, zombie.currentHealth);
		GameObject blood = Find("zombieMaleBlood");
		Assert.True(blood.activeSelf);
		Assert.True(zombie.animation.IsPlaying("hit2"));
		Engine.Run(2);
		Assert.Equal(1, zombie.currentHealth);
		Assert.False(blood.activeSelf);
	}

	[Fact]
	public void OneBulletCountsOnceUntilItLeavesAndTheHitAtZeroKills()
	{
		Level("level 3");
		Enemy zombie = Get<Enemy>("zombieFat");
		GameObject first = Shoot(new Vector3(0, 1.6f, 15.5f)), second = Shoot(new Vector3(0, 1.6f, 18));
		// The first bullet is held still by disabling its move. After three frames health reads 2,
		// although that bullet stayed in place.
		first.GetComponent<move>().enabled = false;
		Frames(3);
		Assert.Equal(2, zombie.currentHealth);
		// Both bullets are lifted away and a frame passes before health is forced to 0. A hit
		// taken at zero then disables the head collider, and the zombie is gone a second later.
		first.transform.position = second.transform.position = new Vector3(0, 50, 0);
		Frames(1);
		zombie.currentHealth = 0;
		Shoot(new Vector3(0, 1.6f, 13));
		Frames(3);
		Assert.False(Get<BoxCollider>("zombieFatHead").enabled);
		Engine.Run(1);
		Assert.Null(Find("zombieFat"));
	}

	[Fact]
	public void ChasingZombiesStandUpThenShambleInAndHitEveryTwoSecondsWithNails()
	{
		Level("1");
		// Only zombieMale is left, starting 5 units out. It stands up in place for the first
		// second and shambles closer in the second.
		Clear("zombieWalker", "zombieStraight", "zombieFat", "zombieCrawler");
		Transform zombie = Find("zombieMale").transform;
		zombie.position = new Vector3(0, 0, 5);
		Engine.Run(1);
		Assert.True(zombie.animation.IsPlaying("standUp"));
		Assert.Equal(5, zombie.position.z, 2);
		Engine.Run(1);
		Assert.True(zombie.animation.IsPlaying("shamble"));
		Assert.True(zombie.position.z < 5);
		// After 1.7 more seconds it is attacking: health is 95 and one nails clone exists, gone
		// 0.25 seconds later. Two seconds on, the next hit brings health to 90.
		Engine.Run(1.7f);
		Assert.True(Get<followPlayer>("zombieMale").isattack);
		Assert.Equal(95, Get<playerHealth>("Player").health);
		Assert.Equal(1, Count("nails(Clone)"));
		Engine.Run(0.25f);
		Assert.Equal(0, Count("nails(Clone)"));
		Assert.True(zombie.animation.IsPlaying("attack1"));
		Engine.Run(2);
		Assert.Equal(90, Get<playerHealth>("Player").health);
	}

	[Fact]
	public void TheCrawlerBeginsToCrawlAndStopsOnlyWithinItsStopDistance()
	{
		Level("1");
		Clear("zombieWalker", "zombieStraight", "zombieMale", "zombieFat");
		// From z 4.5 the crawler plays beginToCrawl, then stops between z 3.9 and 4 and attacks
		// once, leaving health at 95.
		Find("zombieCrawler").transform.position = new Vector3(0, 0, 4.5f);
		Engine.Run(1);
		Assert.True(Get<Animation>("zombieCrawler").IsPlaying("beginToCrawl"));
		Engine.Run(2.5f);
		followPlayerCrawl crawler = Get<followPlayerCrawl>("zombieCrawler");
		Assert.True(crawler.isattack);
		Assert.InRange(crawler.transform.position.z, 3.9f, 4);
		Assert.Equal(95, Get<playerHealth>("Player").health);
	}

	[Fact]
	public void SimpleZombiesWalkInWithinSixUnitsAndDrainAPointAFrameWithinOne()
	{
		Level("1");
		Clear("zombieMale", "zombieFat", "zombieCrawler", "zombieWalker");
		Transform straight = Find("zombieStraight").transform;
		// At 6.5 units the zombie stays put for a second. Placed at 1.2 units it walks below 1 and
		// drains health into 80 to 99 within half a second.
		straight.position = new Vector3(0, 0, 6.5f);
		Engine.Run(1);
		Assert.Equal(6.5f, straight.position.z);
		straight.position = new Vector3(0, 0, 1.2f);
		Engine.Run(0.5f);
		Assert.True(straight.position.z < 1);
		Assert.InRange(Get<playerHealth>("Player").health, 80, 99);
	}

	[Fact]
	public void TheWalkingZombieTurnsTowardThePlayerBeforeWalking()
	{
		Level("1");
		Clear("zombieMale", "zombieFat", "zombieCrawler", "zombieStraight");
		Transform walker = Find("zombieWalker").transform;
		// From (4, 0, 3), 5 units out and facing +z, the yaw toward the origin is atan2(−4, −3),
		// about 233 degrees. After three seconds the yaw falls in 200 to 250 and the distance is
		// under 4.5.
		walker.position = new Vector3(4, 0, 3);
		walker.rotation = Quaternion.identity;
		Engine.Run(3);
		Assert.InRange(walker.eulerAngles.y, 200, 250);
		Assert.True(walker.position.magnitude < 4.5f);
	}

	[Fact]
	public void ThePlayerDiesBelowZeroWithTheGameOverPanelAndOneInterstitial()
	{
		Level("1");
		// Health 0 only empties the bar. At −1 the player is removed, the gameOver panel shows,
		// and one interstitial appears.
		Assert.Equal(1, HeyzapAds.starts);
		playerHealth player = Get<playerHealth>("Player");
		player.health = 0;
		Frames(2);
		Assert.Equal(0, Get<dfSprite>("healthbar").FillAmount);
		Assert.NotNull(Find("Player"));
		player.health = -1;
		Frames(3);
		Assert.Null(Find("Player"));
		Assert.True(Get<dfPanel>("gameOver").IsVisible);
		Assert.Equal(1, HZInterstitialAd.shows);
	}

	[Fact]
	public void PauseStopsTimeAndTheControlsShowsItsPanelAndAsksForAnAdOnce()
	{
		Level("1");
		Assert.Equal(1, StartApp.StartAppWrapper.inits);
		// Pausing stops time and disables the look and both fire controls. A second press shows
		// one ad and counts a second load, and a fire press afterwards still gives no bullet
		// within a second.
		Press("pauseButton", "OnClick");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<MouseLock>("Main Camera").enabled);
		Assert.False(Get<fireEvent>("fireButton").enabled);
		Assert.False(Get<fireEventtwo>("nailButton").enabled);
		Assert.True(Get<dfPanel>("pausePanel").IsVisible);
		Press("pauseButton", "OnClick");
		Assert.Equal(1, StartApp.StartAppWrapper.shows);
		Assert.Equal(2, StartApp.StartAppWrapper.loads);
		Press("fireButton", "OnMouseDown");
		Engine.Run(1);
		Assert.Equal(0, Count("bullet(Clone)"));
	}

	[Theory]
	[InlineData("1", "level 2")]
	[InlineData("level 3", "level 3")]
	public void RestartFromPauseBringsTheGameBackAndLoadsItsLevel(string level, string loads)
	{
		// Restart restores time, hides the panel and re-enables the controls. The level loads on
		// the next step, "level 2" from "1".
		Level(level);
		Press("pauseButton", "OnClick");
		Press("restartButton", "OnClick");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<dfPanel>("pausePanel").IsVisible);
		Assert.True(Get<MouseLock>("Main Camera").enabled && Get<fireEvent>("fireButton").enabled && Get<fireEventtwo>("nailButton").enabled);
		Engine.Step();
		Assert.Equal(loads, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("restartLevel2", "level 2")]
	[InlineData("restartLevel3", "level 3")]
	[InlineData("nextLevel3", "level 3")]
	public void LevelCompleteButtonsLoadTheirLevels(string control, string loads)
	{
		Level("1");
		// The level load runs on the next step, so the test steps before reading the level name.
		Press(control, "OnClick");
		Engine.Step();
		Assert.Equal(loads, Application.loadedLevelName);
	}

	[Fact]
	public void MenuPlaysMusicUnlocksLevelsByTheirKeysShowsTheExitPanelAndStartsLevelOne()
	{
		// The menu plays only horror. With both keys at 2, only level2block hides. Escape shows
		// exitPanel, and a tap at (640, 360) loads "1" with the rifle present.
		Level("menu");
		Assert.Equal("horror", Engine.Played.Single());
		PlayerPrefs.SetInt("level2", 2);
		PlayerPrefs.SetInt("level3", 2);
		Engine.Step();
		Assert.False(Get<dfButton>("level2block").IsVisible);
		Assert.True(Get<dfButton>("level3block").IsVisible);
		Engine.Key(KeyCode.Escape);
		Engine.Step();
		Assert.True(Get<dfPanel>("exitPanel").IsVisible);
		Engine.Tap(640, 360);
		Engine.Step();
		Assert.Equal("1", Application.loadedLevelName);
		Assert.NotNull(Find("M16_anim"));
	}
}
