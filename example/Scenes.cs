// The game's scenes, built in code from its own classes as Unity would load them from its scene
// files: the objects, components and wiring that the scripts expect, with blank placeholder art
// (clips, textures and prefabs named after what they stand for). The example and the tests load them.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// This is the Player's height in the helicopter scenes. The drop points and buildings are
	/// placed at the same y, and EnemyMovetoTarget walks at its own height, so a soldier at this
	/// height walks level.
	/// </summary>
	public const float PlayerHeight = 7.934039f;

	// The build settings: the menu is level 1, the helicopter stages 2 to 5, the zombie levels by name.
	public static void Register()
	{
		// Indices 1 to 8: "menu" is 1, "heli 2" to "heli 5" are 2 to 5, and the zombie levels "1",
		// "level 2" and "level 3" are 6 to 8. Program's "zombie" loads "1" by name, which is index
		// 6.
		Engine.Register(1, "menu", Menu);
		for (int i = 2; i <= 5; i++) Engine.Register(i, "heli " + i, Heli);
		Engine.Register(6, "1", Zombie);
		Engine.Register(7, "level 2", Zombie);
		Engine.Register(8, "level 3", Zombie);
	}

	static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = position;
		if (parent != null) g.transform.parent = parent;
		g.SetActive(active);
		return g;
	}
	static T Add<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }
	static BoxCollider Box(GameObject g, Vector3 size, bool trigger = false)
	{
		BoxCollider box = Add<BoxCollider>(g);
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}
	/// <summary>
	/// Each clip is registered under its own name, so scripts can play it by that name.
	/// </summary>
	static Animation Animated(GameObject g, params (string name, float length)[] clips)
	{
		Animation a = Add<Animation>(g);
		foreach (var c in clips) a.AddClip(new AnimationClip { name = c.name, length = c.length }, c.name);
		return a;
	}
	/// <summary>
	/// With no clip name the source is left empty, for objects whose scripts supply their own
	/// clips.
	/// </summary>
	static AudioSource Sound(GameObject g, string clip = null, float length = 1)
	{
		AudioSource s = Add<AudioSource>(g);
		if (clip != null) s.clip = new AudioClip { name = clip, length = length };
		return s;
	}
	/// <summary>
	/// The object is not made through Make, so it sits at the origin with the default tag.
	/// </summary>
	static T Control<T>(string name, bool visible = true) where T : dfControl
	{
		T control = Add<T>(new GameObject(name));
		control.IsVisible = visible;
		return control;
	}
	/// <summary>
	/// The "MainCamera" tag lets Camera.main find this camera. MouseLock is added so that the
	/// sensitivities GameManager sets take effect on the view.
	/// </summary>
	static Camera MainCamera(Vector3 position)
	{
		GameObject g = Make("Main Camera", position, tag: "MainCamera");
		Add<MouseLock>(g);
		return Add<Camera>(g);
	}
	// Blank placeholders for a script's clips, textures, GUITexts and prefabs left unset, each named
	// after its field.
	static void Fill(Component script)
	{
		// GetFields() returns only public fields, and only those still null are filled, so
		// anything wired before the call is kept. Fields of other types stay null, and a
		// GameObject field gets a prefab, which is not live.
		foreach (var f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
		{
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
			else if (f.FieldType == typeof(GUIText)) f.SetValue(script, Add<GUIText>(new GameObject(f.Name)));
			else if (f.FieldType == typeof(GameObject)) f.SetValue(script, Engine.Prefab(new GameObject(f.Name)));
		}
	}

	static void Menu()
	{
		MainCamera(Vector3.zero);
		// The play script sits on a collider 10 units ahead of the menu camera, so a tap whose ray
		// meets this 4 by 2 box gives it OnMouseDown.
		Box(Make("play", new Vector3(0, 0, 10)), new Vector3(4, 2, 1)).gameObject.AddComponent<play>();
		levelBlocked blocks = Add<levelBlocked>(new GameObject("levelBlocked"));
		blocks.level2block = Control<dfButton>("level2block");
		blocks.level3block = Control<dfButton>("level3block");
		blocks.level4block = Control<dfButton>("level4block");
		blocks.level5block = Control<dfButton>("level5block");
		// The exit panel starts hidden.
		Add<quitZombie>(new GameObject("quitZombie")).exit = Control<dfPanel>("exitPanel", false);
		GameObject music = new GameObject("music");
		Sound(music);
		Add<sound>(music).horror = new AudioClip { name = "horror", length = 120 };
	}

	// Levels "1", "level 2" and "level 3". The player faces +z, the way bullets fly, and the zombies
	// come down that lane; level "1" carries the rifle (M16_anim), the others the pistol.
	static void Zombie()
	{
		// Only the level named "1" carries the rifle.
		bool rifle = Application.loadedLevelName == "1";
		GameObject player = Make("Player", Vector3.zero, tag: "Player");
		// With its centre lifted by 1 and a height of 2.2, the Player's box spans about y -0.1 to
		// 2.1.
		Box(player, new Vector3(1, 2.2f, 1)).center = new Vector3(0, 1, 0);
		playerHealth health = Add<playerHealth>(player);
		health.health = 100;
		health.healthbar = Control<dfSprite>("healthbar");
		health.gameOver = Control<dfPanel>("gameOver", false);
		Camera cam = MainCamera(new Vector3(0, 1.6f, 0));
		Make("bloodEffect", new Vector3(0, 1.6f, 0.6f));
		GameObject nails = Engine.Prefab(Make("nails", Vector3.zero, tag: "bloodEffect"));

		// The check object holds both shot scripts and the AudioSource they share.
		GameObject check = new GameObject("check");
		Sound(check);
		GameObject muzzle = Make("gunMuzzle", new Vector3(0, 1.6f, 0.8f), cam.transform);
		GameObject bullet = Engine.Prefab(Make("bullet", Vector3.zero, tag: "bullet"));
		Add<move>(bullet);
		// The bullet's trigger box makes a hit on a zombie's head trigger arrive as
		// OnTriggerEnter, not as a collision.
		Box(bullet, new Vector3(0.2f, 0.2f, 0.2f), true);
		dfButton fireButton = Control<dfButton>("fireButton");
		fireEvent fire = Add<fireEvent>(fireButton.gameObject);
		fire.check = check;
		fire.m16GunFlash = Make("m16Flash", Vector3.zero, active: false);
		fire.m9GunFlash = Make("m9Flash", Vector3.zero, active: false);
		fire.m16FireSound = new GameObject("m16Sound");
		fire.m9FireSound = new GameObject("m9Sound");
		Sound(fire.m16FireSound);
		Sound(fire.m9FireSound);
		gunSound m16Sound = Add<gunSound>(fire.m16FireSound);
		m9gunsound m9Sound = Add<m9gunsound>(fire.m9FireSound);
		m16Sound.fireSound = new AudioClip { name = "m16Fire", length = 0.2f };
		m9Sound.fireSound = new AudioClip { name = "m9Fire", length = 0.2f };
		m16Sound.zombieDie = m9Sound.zombieDie = new AudioClip { name = "zombieDie" };
		AudioClip reload = new AudioClip { name = "reload", length = 2 };
		// Each level builds only one gun's animation object, so the other gun's field stays null.
		if (rifle) fire.m16GunAnim = Animated(new GameObject("M16_anim"), ("Multiple_Shot", 0.3f), ("Reload", 2)).gameObject;
		else fire.m9GunAnim = Animated(new GameObject("M9_anim"), ("Single_Shot", 0.3f), ("Reload", 2)).gameObject;
		// nozelshoot and m9shoot, the rifle's and the pistol's shot, take the same wiring.
		foreach (dynamic shot in new Component[] { Add<nozelshoot>(check), Add<m9shoot>(check) })
		{
			bool rifleShot = shot is nozelshoot;
			shot.a_pos = new Rect(615, 375, 50, 50);
			shot.gunleft = muzzle;
			shot.bulletright = bullet;
			shot.reload = rifleShot ? fire.m16GunAnim : fire.m9GunAnim;
			shot.reloadButton = fireButton.gameObject;
			shot.muzzleFlash = rifleShot ? fire.m16GunFlash : fire.m9GunFlash;
			shot.reloadsound = reload;
		}

		dfButton nailButton = Control<dfButton>("nailButton");
		fireEventtwo nailGun = Add<fireEventtwo>(nailButton.gameObject);
		nailGun.nosel2 = Animated(new GameObject("nailGun"), ("naliAnim", 0.3f)).gameObject;
		Sound(nailGun.nosel2, "nailSound", 0.5f);
		nailGun.gunFlash = Make("nailFlash", Vector3.zero, active: false);

		// The follower scripts take the Animation that Undead put on each root. The five zombies
		// stand 12, 16, 20, 5.5 and 5.8 units down the lane.
		followPlayer male = Add<followPlayer>(Undead("zombieMale", 12).gameObject);
		male.EnemyAnimation = male.animation;
		male.nails = nails;
		followPlayer2 fat = Add<followPlayer2>(Undead("zombieFat", 16).gameObject);
		fat.EnemyAnimation = fat.animation;
		fat.nails = nails;
		followPlayerCrawl crawler = Add<followPlayerCrawl>(Undead("zombieCrawler", 20).gameObject);
		crawler.EnemyAnimation = crawler.animation;
		crawler.nails = nails;
		zombieAttack walker = Add<zombieAttack>(Undead("zombieWalker", 5.5f).gameObject);
		walker.player = player.transform;
		walker.rotationDamping = 2;
		walker.moveSpeed = 0.5f;
		zombieAttack1 straight = Add<zombieAttack1>(Undead("zombieStraight", 5.8f).gameObject);
		straight.player = player.transform;
		straight.moveSpeed = 0.5f;

		dfButton pauseButton = Control<dfButton>("pauseButton");
		pause pauser = Add<pause>(pauseButton.gameObject);
		pauser.mouseLook = cam.gameObject;
		pauser.nozelLeft = fireButton.gameObject;
		pauser.nozelRight = nailButton.gameObject;
		pauser.pausePanel = Control<dfPanel>("pausePanel", false);
		GameObject restart = Control<dfButton>("restartButton").gameObject;
		// The restart button gets pauseRestartlevel3 on "level 3" and pauseRestartlevel2 on the
		// other two levels, including "1". Both are wired by name through dynamic.
		dynamic again = Application.loadedLevelName == "level 3" ? (Component)Add<pauseRestartlevel3>(restart) : Add<pauseRestartlevel2>(restart);
		again.mouseLook = cam.gameObject;
		again.nozelLeft = fireButton.gameObject;
		again.nozelRight = nailButton.gameObject;
		again.resume = pauser.pausePanel;
		// All three level-end buttons are built in every zombie level, visible from the start.
		Add<restartOnLevel2Complete>(Control<dfButton>("restartLevel2").gameObject);
		Add<restartOnLevel3Complete>(Control<dfButton>("restartLevel3").gameObject);
		Add<nextLevel3>(Control<dfButton>("nextLevel3").gameObject);
		GameObject music = new GameObject("music");
		Sound(music);
		Add<sound>(music).horror = new AudioClip { name = "horror", length = 120 };
	}

	// A zombie on the lane, z units ahead, facing the player: Enemy on its root, and a head child
	// with the head-shot script of its kind on a trigger.
	static Enemy Undead(string name, float z)
	{
		GameObject root = Make(name, new Vector3(0, 0, z));
		// A 180 degree yaw turns the zombie to face -z, back toward the player at the origin.
		root.transform.rotation = Quaternion.Euler(0, 180, 0);
		Add<Animation>(root);
		Enemy enemy = Add<Enemy>(root);
		enemy.fullHealth = 3;
		// The head sits at y 1.6, the muzzle's height, so a bullet flying +z from the muzzle at
		// (0, 1.6, 0.8) meets this 0.6 by 0.6 by 1.2 trigger.
		GameObject head = Make(name + "Head", new Vector3(0, 1.6f, z), root.transform);
		BoxCollider box = Box(head, new Vector3(0.6f, 0.6f, 1.2f), true);
		// The blood object starts inactive under the head.
		GameObject blood = Make(name + "Blood", head.transform.position, head.transform, active: false);
		// zombieFat gets headshotFat, zombieCrawler and zombieStraight get headshotFemale, and the
		// rest get headshot.
		dynamic shot = name == "zombieFat" ? Add<headshotFat>(head) : name == "zombieCrawler" || name == "zombieStraight" ? (Enemy)Add<headshotFemale>(head) : Add<headshot>(head);
		shot.blood = blood;
		shot.zombieCollider1 = box;
		shot.zombieAnim = root;
		return enemy;
	}

	// Stages 2 to 5. The Player holds the ground at the centre with the gunner's camera; targets
	// stand on a ring 30 units out; soldiers drop nearby and walk to the base's buildings; the
	// enemy helicopter hovers above; the player's helicopter circles the centre and the mission
	// fails when it comes within 20 units of endpointobj, about 15 s in.
	static void Heli()
	{
		// The terrain box is centred at y 3 and is 8 tall, so its top is at y 7.
		Box(Make("Terrain", new Vector3(0, 3, 0), tag: "Terrain"), new Vector3(400, 8, 400));
		GameObject player = Make("Player", new Vector3(0, PlayerHeight, 0), tag: "Player");
		Box(player, new Vector3(2, 2, 2));
		Camera cam = MainCamera(new Vector3(0, 8.9f, 0));
		Add<CharacterController>(cam.gameObject);
		Sound(cam.gameObject);
		GameManager gm = Add<GameManager>(cam.gameObject);
		// The skin gets fourteen empty custom styles.
		gm.guiSkin = new GUISkin { name = "guiSkin", customStyles = Enumerable.Range(0, 14).Select(i => new GUIStyle()).ToArray() };
		gm.pause = Make("pauseScreen", Vector3.zero, active: false);
		gm.killed = Make("killedScreen", Vector3.zero, active: false);
		gm.levelcomplete = Make("levelCompleteScreen", Vector3.zero, active: false);
		gm.smokeEffect = Make("smokeEffect", Vector3.zero, active: false);
		gm.explosion = Make("explosion", Vector3.zero, active: false);
		Add<ParticleSystem>(gm.explosion);
		gm.armyjeep = new GameObject("armyjeep");
		gm.truck = new GameObject("truck");
		gm.gun1 = new GameObject("gun1");
		gm.gun2 = new GameObject("gun2");
		gm.GunMachine = Animated(new GameObject("GunMachine"), ("Fire", 0.1f)).gameObject;
		gm.muzzleFlash_1 = Add<Renderer>(new GameObject("muzzleFlash1"));
		gm.muzzleFlash_2 = Add<Renderer>(new GameObject("muzzleFlash2"));
		// The player's helicopter starts 45 units from the centre at height 28 and carries
		// HeliTopFanOrbiter.
		GameObject heli = Make("heliplayerobj", new Vector3(45, 28, 0));
		Add<HeliTopFanOrbiter>(heli);
		gm.heliplayerobj = heli.transform;
		// endpointobj is on the same circle, 35 degrees round (the yaw of 325). The two start
		// 2·45·sin 17.5° ≈ 27 units apart, more than the 20 that ends the mission.
		gm.endpointobj = Make("endpointobj", Quaternion.Euler(0, 325, 0) * new Vector3(45, 0, 0) + new Vector3(0, 28, 0)).transform;
		// Fill runs after the manual wiring so none of it is overwritten.
		Fill(gm);

		string[] tags = { "Enemy1", "Enemy2", "Enemy3", "Enemy4", "Enemy5", "Enemy6", "Enemy7", "Enemy8", "Enemy9", "TowerEnemy" };
		string[] scenery = { "Container", "Sandbags", "HeliPad", "WoodenTower", "helieffectss", "HeliEffct", "OilDrum", "OilDrum1" };
		// Four copies of the ten enemy tags, named like "Enemy1_1", and then the eight scenery
		// tags once each, give 48 targets.
		var targets = Enumerable.Range(1, 4).SelectMany(n => tags.Select(t => (name: t + "_" + n, tag: t))).Concat(scenery.Select(t => (name: t, tag: t))).ToList();
		for (int i = 0; i < targets.Count; i++)
		{
			// The 48 targets are spaced 7.5 degrees apart on a ring of radius 30 at y 8.
			GameObject target = Make(targets[i].name, Quaternion.Euler(0, i * 360f / targets.Count, 0) * new Vector3(0, 0, 30) + new Vector3(0, 8, 0), tag: targets[i].tag);
			Box(target, new Vector3(1, 2, 1));
			Add<Animation>(target);
		}
		// Only Enemy1_1 launches rockets. It is about 30 units from the Player, well inside
		// LauncherEnemy's default range of 60.
		Add<LauncherEnemy>(GameObject.Find("Enemy1_1"));

		// The enemy helicopter hovers at y 40, 40 units out, with its wing objects as children
		// just above it.
		GameObject enemyHeli = Make("EnemyHeli", new Vector3(0, 40, 40), tag: "EnemyHeli");
		Box(enemyHeli, new Vector3(6, 3, 10));
		Add<helidestoryscript>(enemyHeli);
		Add<HeliWing>(Make("HeliWing", new Vector3(0, 41.6f, 40), enemyHeli.transform));
		Add<HeliWing1>(Make("HeliWing1", new Vector3(0, 41.6f, 36), enemyHeli.transform)).topfan = Make("topfan", new Vector3(0, 41.8f, 36), enemyHeli.transform);

		helienemyscriptt1 spawner = Add<helienemyscriptt1>(new GameObject("spawner"));
		spawner.model = heli.transform;
		// The two drop points lie 20 units out on opposite sides, at yaws of 3.75 and 183.75
		// degrees.
		spawner.enmPos1 = Make("enmPos1", Quaternion.Euler(0, 3.75f, 0) * new Vector3(0, 0, 20) + new Vector3(0, PlayerHeight, 0)).transform;
		spawner.enmPos2 = Make("enmPos2", Quaternion.Euler(0, 183.75f, 0) * new Vector3(0, 0, 20) + new Vector3(0, PlayerHeight, 0)).transform;
		spawner.enemy1 = Soldier("soldier1", player.transform);
		spawner.enemy2 = Soldier("soldier2", player.transform);
		// Each public field whose name starts with "buildings" gets its own new object. These are
		// spread evenly on a ring of radius 6 at the Player's height.
		var buildings = typeof(helienemyscriptt1).GetFields().Where(f => f.Name.StartsWith("buildings")).ToList();
		for (int i = 0; i < buildings.Count; i++)
			buildings[i].SetValue(spawner, Make(buildings[i].Name, Quaternion.Euler(0, i * 360f / buildings.Count, 0) * new Vector3(0, 0, 6) + new Vector3(0, PlayerHeight, 0)).transform);
	}

	// A soldier prefab: it walks to its building (EnemyMovetoTarget) and then on the player
	// (HeliSoldierAI), whose run clip calls Attack, as an animation event would in Unity.
	static GameObject Soldier(string name, Transform player)
	{
		GameObject g = Make(name, Vector3.zero, tag: "HeliEnmies");
		Box(g, new Vector3(1, 2, 1));
		Add<Rigidbody>(g);
		// The clips are registered in order: Walk, Fire, Idle and Daying_squat.
		Animation anim = Animated(g, ("Walk", 1), ("Fire", 0.3f), ("Idle", 1), ("Daying_squat", 1.5f));
		AnimationClip run = new AnimationClip { name = "Run", length = 0.6f };
		// The event fires Attack at 0.3 s, halfway through the 0.6 s Run clip.
		run.AddEvent(new AnimationEvent { time = 0.3f, functionName = "Attack" });
		anim.AddClip(run, "Run");
		HeliSoldierAI ai = Add<HeliSoldierAI>(g);
		// EnemyMovetoTarget returns early while its target is null, so nothing here makes it walk;
		// the target has to be given to it elsewhere.
		ai.AIScriptInvoke = Add<EnemyMovetoTarget>(g);
		// The Player's transform serves as both player and checkHitByEnemy.
		ai.player = ai.checkHitByEnemy = player;
		ai.model = g.transform;
		ai.moveAnim = new AnimationClip { name = "Walk" };
		ai.attackAnim = new AnimationClip { name = "Fire" };
		ai.idleAnim = new AnimationClip { name = "Idle" };
		ai.runAnim = run;
		ai.flame = Engine.Prefab(new GameObject("flame"));
		ai.posGo = Make("muzzle", new Vector3(0, 1.4f, 0.5f), g.transform).transform;
		Make("Parachute", new Vector3(0, 2, 0), g.transform);
		// As a prefab the soldier is not live. Engine.Clone copies it and points each reference to
		// a part of the prefab (the model, the muzzle, the mover) at the copy's own part.
		return Engine.Prefab(g);
	}
}
