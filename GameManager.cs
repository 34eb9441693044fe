/*
 * Runs the gameplay loop of a shooter level: per-frame upkeep in Update, all HUD, pause, death and
 * level-complete screens in OnGUI, and hit handling for the player's gun. A shot starts in
 * DrawGamePlayGUI when the fire area is pressed. It passes through BulletFire, which is gated by
 * the gun's "Fire" animation, and ends in OnColliderHit, which raycasts from the screen centre and
 * dispatches on the collider's tag to the hit methods through the shared hit field. Kills and
 * score live in static fields that outlast scene loads, so each button that loads a scene resets
 * them. OnGUI compares enemycounter against per-stage targets chosen by PlayerPrefs keys. Pause
 * and end screens freeze play through Time.timeScale, and each button sets a static click flag
 * with an expiry time so its pressed look is drawn briefly.
 */
using UnityEngine;
 
[System.Serializable]
[RequireComponent(typeof(CharacterController))]
 
public class GameManager : MonoBehaviour
{
	public GameObject prefebFireEffect;
	public GameObject myadds;
	public GameObject pause;
	public GameObject killed;
	public GameObject levelcomplete;
	bool dead;
	bool levelcom;
	public GameObject armyjeep;
	public GameObject truck;
	public GameObject prefebTerrain;
	public GameObject heliEffectss;	//heli Effetcs
	public GameObject metal;
	public GameObject smoke;
	public GameObject bloodSplash;
	public GameObject wood;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;
	public GameObject Regdoll;
	public GameObject LauncherRegdoll;
	public GameObject bloodEffect;
	public GameObject dust;
	public GameObject GunMachine;
	/// <summary>
	/// Holds only the latest fire effect; each hit method overwrites it and schedules its own
	/// Destroy, so earlier instances still expire on time.
	/// </summary>
	GameObject fireEffect;
	public GameObject heliAudio;
	
			public GameObject explosion;
			public GameObject metalEffect;
			public GameObject bloodBG;
			public GameObject smokeEffectpartical;
			public GameObject drumobject;
	 		public GameObject tanks;
	 		public GameObject tankss;
	public GameObject dieEffect;
	public GameObject smallexplosion;
    /// <summary>
    /// Hits on an EnemyHeli collider since the last down. OnColliderHit counts only while it is
    /// below 60 and puts it back to 0 when the stage's threshold is reached; scene-loading buttons
    /// also zero it.
    /// </summary>
    public int HeliHitCount;
    /// <summary>
    /// Static, so it survives scene loads. It is set on the first helicopter down and is required
    /// by the final stage's completion check; Start and the stage-5 buttons clear it.
    /// </summary>
    public static bool HeliDowned =false;
    /// <summary>
    /// Each static click flag is set by its button and paired with a ...Until time below. While
    /// set, OnGUI or DrawPauseDialog redraws that button in a pressed look through the matching
    /// ...btnfun method. Start clears them all because static values carry across scene loads.
    /// </summary>
    public static bool ResumeClicked;
    public static bool PauseClicked;
    public static bool ExtraButtonPressed;
    public static bool RestartClicked;
    public static bool MenuClicked;
    public static bool NextLevelClicked;
    public static bool BackLevelClicked;
    public static bool PauseMenuClicked;
    public static bool PauseRestartClicked;
    public static bool SnipperClicked;
   
    /// <summary>
    /// Time.time moments after which the matching click flag clears; the buttons add windows of
    /// 0.001 to 0.1 s.
    /// </summary>
    float resumeClickedUntil;    
	float pauseClickedUntil;
	float extraButtonPressedUntil;
	float restartClickedUntil;
	float menuClickedUntil;
	float nextLevelClickedUntil;
	float backLevelClickedUntil;
	float pauseMenuClickedUntil;
	float pauseRestartClickedUntil;
	float snipperClickedUntil;
	
	/// <summary>
	/// Only read in this class, by the OilDrum scoring table, where together with DrumRow it picks
	/// the bonus cell.
	/// </summary>
	public int DrumColumn;
	/// <summary>
	/// Raised by hitEnemy5 once per enemy whose death animation wasn't already playing; read by the
	/// OilDrum1 bonus.
	/// </summary>
	public int SpecialHitCount;
	/// <summary>
	/// Raised by hitEnemy7 on each counted kill, so it moves the OilDrum bonus down the table; two
	/// Enemy7 kills make it 2.
	/// </summary>
	public int DrumRow;
	public System.DateTime date;
	public string text;
	/// <summary>
	/// Static, set to 1 by hitEnemy6 and read by the OilDrum1 bonus. Start does not reset it, so
	/// its value carries into a reloaded scene.
	/// </summary>
	public static int DrumTargetFlag;
	public static int BonusCounter;
	Vector2 touchDeltaPosition;
	int playerGunBurst;
	int playerGunBurstB;
	int timeReload = 0;
	int DFireTime = 0;
	int countReload = 100;
	
	public int[] enemyPower;
	
	/// <summary>
	/// Written by the raycast in OnColliderHit and read by every hitEnemy method and HitHeliEnemy,
	/// so those methods only make sense right after a successful raycast.
	/// </summary>
	public RaycastHit hit;
	 public static bool har = false;
	//bools
    public static bool barealhit = false;
    public static bool barealhit1 = false;
    public static bool levelsecondcomplete = false;	
	/// <summary>
	/// Static. Update copies it into currentHealth each frame, so the health bar follows it; Start
	/// and each scene-loading button put it back to INITIAL_HEALTH (1000).
	/// </summary>
	public static float  MAX_HEALTH = 1000f;
	private float INITIAL_HEALTH = 1000;
	private bool isAds = true;
	/// <summary>
	/// Cleared by the first level-complete pass. Only the final stage uses it, to create a single
	/// myadds instance.
	/// </summary>
	private bool isadlvl = true;
	int snipperon = 0;
	public bool onebullet = true;
    public bool ShowCoinHud = true;
    public bool ShowTimerHud = true;
    public bool ShowAmmoHud = true; 
    public bool ShowScoreHud = true;
    
    /// <summary>
    /// Static scope state. It is toggled by the scope button and turned off by any EnemyHeli hit,
    /// by the end screens and by the reload buttons; DrawGamePlayGUI reads it to choose zoom and
    /// sensitivity.
    /// </summary>
    public static bool isSnipper = false;
    /// <summary>
    /// Static. Escape and the pause button set it, and Resume, Escape and the reload buttons clear
    /// it. While it is true, OnGUI shows the pause dialog instead of the gameplay HUD.
    /// </summary>
    public static bool isPause = false;
    private bool isReloadSec;
    private bool istexFire = true;
    /// <summary>
    /// Set in Start and cleared on the first pause through OnGUI, so that path creates myadds once
    /// per scene instance.
    /// </summary>
    private bool isAdsPause = true;
    private bool isHealthFirstSoundPlay;
    private bool isHealthSecondSoundPlay;
    private bool isHealthThirdSoundPlay;
    private bool isHealthForthSoundPlay;
    private bool isFireButtonTexture;
    public bool isGameOver = true;
    public AudioClip ReloadSound;
    public AudioClip FireSound;
    public AudioClip HeliSound;
    public AudioClip playerBurstSound;
    public AudioClip metalSound;
    public AudioClip shellSound;
    public AudioClip heliHitSound;
    public AudioClip woodSound;
    public AudioClip helidestroySound;
    public AudioClip circleBackSound;
    public AudioClip ctAffirmSound;
    public AudioClip allQuietSound;
    public AudioClip anyoneSeeAnythingSound;
    public AudioClip nothingHappeningOverHereSound;
    public AudioClip ctEnemysSound;
    public AudioClip theresTooManyOfThemSound;
    public AudioClip ctInposSound;
    public AudioClip hit1EnemyDownSound;
    public AudioClip hit2GoodShotCommanderSound;
    public AudioClip hit3WellDoneSound;
    public AudioClip hit4NiceshotSound;
    public AudioClip hit4TheActionsHereSound;
    public AudioClip hit5TheyWontGetAwaySound;
    public AudioClip powerThirtydownOhManSound;
    public AudioClip powerDownFityFireassisSound;
    public AudioClip powerDownSeventySound;
    public AudioClip powerDownNintyblowSound;
   
    public AudioClip buttonclick;
    public AudioClip explosionSound;
   	public bool blood1 = false;

    /// <summary>
    /// Read once when the component is constructed. Most GUI rectangles and rectFire are scaled
    /// from these, so a later resolution change isn't reflected in them.
    /// </summary>
    float SW = Screen.width, SH = Screen.height;
    public GUISkin guiSkin;
    
    public Texture texsnipperPointer;
    
    Texture texPause;
    
    public Texture missionFailed;
    public Texture texFire;
    public Texture coin;
    public Texture coin1;
    public Texture texSnipper;
    public Texture targetPointer;
    public Texture clockBG;
    public Texture clockFG;
   
    Texture texResume;
    Texture texRestart;
    Texture texMenu;
    public Texture texBG;
    public Texture pauseTex;
    Texture gameoverTex;
    public Texture levelCompleted;
    Texture blood;
    Texture nextbutton,nextbutton_hover,previousbutton,previousbutton_hover;
    Texture ak1,ak2;
    public Texture BackdropOne,BackdropTwo,BackdropThree;
	public GUIText texting,textings,textingss;
	public GUIText texting_a,texting_b,texting_c,texting_d,texting_e,texting_f,texting_g,texting_z ;
	public GameObject gun1,gun2;
	public int counter1=1;
	
	float clockFGMaxWidth; 
	/// <summary>
	/// Copied from MAX_HEALTH every frame by Update. OnGUI sets it to 0 only when heliplayerobj
	/// comes within attackDistnew of endpointobj; any value at or below 0 shows the death screen.
	/// </summary>
	float currentHealth;
	private bool displayLabel;
	public GUIStyle Style;
	public GUIStyle Style_a;
	public GUIStyle Style_b;
	public GUIStyle Style_c;

	int btnHealthX,btnHealthY;
	float btnHealthWidth,btnHealthHeight;
	public int WEAPON_GUN=1;
	public int SelWeapon = 1;
	
	
	Rect rectFire;
	 /// <summary>
	 /// Static, so the value outlives Application.LoadLevel. Each scene-loading button sets it to
	 /// 0, and OnDeath stores it as bestScore when it is higher.
	 /// </summary>
	 public static int score=0;
	int bestScore; 
	/// <summary>
	/// Static kill count that OnGUI compares with the stage targets (20, 25 or 35). An OilDrum
	/// bonus can raise it by several at once.
	/// </summary>
	public static int enemycounter=0;
	/// <summary>
	/// Static. The HeliDowned guard raises it at most once per scene, and the helicopter stages
	/// show it as x/1.
	/// </summary>
	public static int helicounter=0;
	public static int jselect=0;
	public Transform heliplayerobj;
	public Transform endpointobj;
	/// <summary>
	/// World distance between heliplayerobj and endpointobj below which OnGUI shows the death
	/// screen.
	/// </summary>
	public float attackDistnew=20;
	public bool BulletReady=true;
	public bool BulletLocked;
	public int blinking=1;
	public CharacterController character; // handle movement
	public Renderer muzzleFlash_1, muzzleFlash_2;
	
	
	/// <summary>
	/// Frame number of the latest shot, written by BulletFire.
	/// </summary>
	int m_LastFrameShot = -10;
	public int health = 500;
	public Headbobber script;
	public bool isDeathAds = false;
	/// <summary>
	/// One shared count for all HeliEnmies hits, not one per enemy. HitHeliEnemy kills the struck
	/// target on the fifth hit and resets the count.
	/// </summary>
	public int heliEnemyHealth = 0;
	/// <summary>
	/// Lets only the first HeliEffct hit schedule SmokeEffct.
	/// </summary>
	bool isEffectStart = false;
	public GameObject smokeEffect;
	public GameObject heiSmokeEffect;
	/// <summary>
	/// True while the death screen or a level-complete screen is up. It hides the HUD, crosshair
	/// and pause button; the Next and Restart buttons clear it.
	/// </summary>
	public bool chkforgamegui = false;
	public static bool chkGameOver =false;
	public static  bool em = false;
	public int SpareCounter = 0;
	public  float FireRate = 10;
	public float timer = 0;	
	//serialized
	public AudioClip[] players_hit;
	
	public bool soundRestart = false;
	
	public Rigidbody GOPos;
	
	public bool useGravity;
	
	/// <summary>
	/// Prepares the new scene's instance: it reads the saved best score, resets shared state, sizes
	/// the fire area and fonts from the screen, and schedules the sounds.
	/// </summary>
	public virtual void  Start ()
	{
		
		levelcom = false;
		dead = true;
		// GetInt returns 0 for a missing key, so the first run compares against 0.
		bestScore = PlayerPrefs.GetInt("bestScore");
	
		
		levelsecondcomplete = false;
			
		snipperon = 0;
	
		
		// Static fields keep their values across Application.LoadLevel, so Start clears the click
		// flags and HeliDowned. Score and the kill counts are left to the buttons that load
		// scenes.
		HeliHitCount = 0;
		HeliDowned = false;
		ResumeClicked = false;
		PauseClicked = false;
		ExtraButtonPressed =	false;
		RestartClicked = false;
		MenuClicked= false;
		NextLevelClicked = false;
		BackLevelClicked = false;
		PauseMenuClicked = false;
		PauseRestartClicked =	false;
		SnipperClicked = false;
		resumeClickedUntil = 0;
		pauseClickedUntil = 0;
		extraButtonPressedUntil = 0;
		restartClickedUntil = 0;
		menuClickedUntil = 0;
		nextLevelClickedUntil = 0;
		backLevelClickedUntil = 0;
		pauseMenuClickedUntil =	0;
		pauseRestartClickedUntil = 0;
		snipperClickedUntil =	0;
		

        soundRestart = false;

        // Fire area in screen coordinates, tested against Input.mousePosition and touch positions,
        // which count y from the bottom. On a 1920×1080 screen it spans x 1632–1920 and y 86–374
        // measured from the bottom edge.
        rectFire = new Rect(SW*0.85f, SH*0.08f, SW*0.15f, SW*0.15f);

        gun1.SetActiveRecursively(true);
  
        gun2.SetActiveRecursively(true); 
        texting.fontSize = (int)(Screen.height * 0.09f);

        MouseLock.sensitivityX = 0.65f;
        MouseLock.sensitivityY = 0.65f;
        
        muzzleFlash_1.enabled = false;
        muzzleFlash_2.enabled = false;

        // Sound plays only when the preference equals "True". The helicopter clip then plays at
        // once and repeats every 24 s.
        if (PlayerPrefs.GetString("SoundOn") == "True")
            InvokeRepeating("HeliSoundOn", 0, 24);

        isAdsPause = true;
        
        // Update replaces this with MAX_HEALTH on the first frame.
        currentHealth = 100;
        MAX_HEALTH = INITIAL_HEALTH;
        
        btnHealthWidth = SH*0.332f;
        btnHealthHeight = SH*0.043f;
        
        btnHealthX = (int)(SH*0.04f);
        btnHealthY = (int)(SH*0.04f);
        
        Invoke("muzzle_stop", 0);
        
        isadlvl = true;
        
        isPause = false;
        
        clockFGMaxWidth = clockFG.width;
        
        // After 2 s, Enemysound schedules the six voice lines.
        Invoke("Enemysound", 2.0f);

        // Custom style font sizes follow the screen; at 1080 px high, style 0 is (int)34.56 = 34.
        // OnDeath and DrawPauseDialog later set style 0 to Screen.width/15.
        guiSkin.customStyles[0].fontSize = (int)(SH * 0.032f);
        guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
        guiSkin.customStyles[2].fontSize = (int)(SW * 0.02f );
	}
	
	/// <summary>
	/// Checks the preference on every repeat, so a sound setting changed during the scene takes
	/// effect at the next 24 s tick.
	/// </summary>
	public virtual void  HeliSoundOn (){
		if(PlayerPrefs.GetString("SoundOn")=="True")
			audio.PlayOneShot(HeliSound);
	}
	
	/// <summary>
	/// Queues the six voice methods 5 s apart (0, 5 … 25 s); with the 2 s delay from Start they
	/// play at 2, 7, 12, 17, 22 and 27 s. Invoke takes method names as strings, so renaming a voice
	/// method breaks its entry without any compile error.
	/// </summary>
	public virtual void  Enemysound (){	
		string[] voices = {"PlayFirstVoiceSound", "PlaySeconVoiceSound", "PlayThirdVoiceSound", "PlayForthVoiceSound", "PlayFithVoiceSound", "PlaySixthVoiceSound"};
		if(PlayerPrefs.GetString("SoundOn") == "True")
			for(int i = 0; i < voices.Length; i++)
				Invoke(voices[i], i * 5);
	}
	public virtual void  PlayFirstVoiceSound (){	
		audio.PlayOneShot(circleBackSound);				
	}	
	public virtual void  PlaySeconVoiceSound (){	
		audio.PlayOneShot(ctAffirmSound);				
	}	
	public virtual void  PlayThirdVoiceSound (){	
		audio.PlayOneShot(allQuietSound);				
	}	
	public virtual void  PlayForthVoiceSound (){	
		audio.PlayOneShot(anyoneSeeAnythingSound);				
	}	
	public virtual void  PlayFithVoiceSound (){	
		audio.PlayOneShot(nothingHappeningOverHereSound);				
	}		
	public virtual void  PlaySixthVoiceSound (){	
		audio.PlayOneShot(ctEnemysSound);				
	}	
	
public virtual void  Update (){
	// The object is looked up by the name "Player" twice per frame, and its local y is forced to a
	// fixed value every frame, whatever moved it.
	Vector3 playerPosition = GameObject.Find("Player").transform.localPosition;
	playerPosition.y = 7.934039F;
	GameObject.Find("Player").transform.localPosition = playerPosition;
	// LauncherEnemy sets this static flag. Clearing it here makes each rocket fire show one
	// explosion, and Explosion plays the sound 1 s later.
	if(LauncherEnemy.isRocketFire){
		explosion.SetActive(true);
		explosion.particleSystem.Play();
		LauncherEnemy.isRocketFire = false;
		Invoke("Explosion", 1);
	}
	
	// Each Escape press toggles pause. Pausing creates a new myadds instance each time. Unpausing
	// removes one, hides the pause screen, restores the guns and time, and restarts the helicopter
	// sound in place of its running repeat.
	if(Input.GetKeyDown(KeyCode.Escape)){
		isPause = !isPause;
		if(isPause){
			Instantiate(myadds,transform.position,transform.rotation);
		}
		else{
			gun1.SetActiveRecursively(true);
			gun2.SetActiveRecursively(true);
			Time.timeScale = 1;	
			CancelInvoke("HeliSoundOn");
			InvokeRepeating("HeliSoundOn", 0, 24);
			Destroy(GameObject.Find(myadds.name + "(Clone)"));
			pause.SetActive(false);
		}
	}
	
	// currentHealth is refreshed from the static MAX_HEALTH each frame, so the zero that OnGUI
	// sets at the end point lasts only until the next Update.
	currentHealth=MAX_HEALTH;
	// A new delayed call is queued every frame, so texting's text is first cleared 3.5 s after the
	// first frame and again on every frame after that.
	Invoke("texting1",3.5f);
}
	
public virtual	void  texting1 (){
	texting.text = "";
}

/// <summary>
/// Plays the clip twice: once from a temporary source at this object's position, and once at volume
/// scale 0.05 through this object's AudioSource.
/// </summary>
public virtual void Explosion (){
	if(PlayerPrefs.GetString("SoundOn") == "True"){
			AudioSource.PlayClipAtPoint(explosionSound,transform.position);
			audio.PlayOneShot(explosionSound,0.05f); 
		}
}	

/// <summary>
/// Draws the death screen with immediate-mode GUI. OnGUI must call it on every GUI event for as
/// long as the screen stays up, and each call repeats the side effects below.
/// </summary>
public virtual    void  OnDeath (){

	if(isAds){
		isAds = false;
	}
	// Time stops 0.5 s after the call, which lets the last moments of play finish. Because OnDeath
	// runs on every GUI event, the call is queued many times.
	Invoke("stopp",0.5f);
	
	chkforgamegui = true;

	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;
	
	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
	
	// Saves a new best score at once with PlayerPrefs.Save. Later calls find score no longer above
	// bestScore and skip this.
	if(score > bestScore){
			bestScore = score;
			PlayerPrefs.SetInt("bestScore",bestScore);
			PlayerPrefs.Save();
		}		
	
	guiSkin.customStyles[0].fontSize =Screen.width/15; 
	// The image is centred and 60% of the screen width wide, with its height equal to width ×
	// 382/540. On a 1920×1080 screen it is 1152 × 815 at x 384, y 132.
	GUI.DrawTexture(new Rect((SW -SW*0.6f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.6f,SW*0.6f*382/540),missionFailed);

	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	// Restores sensitivity and time and clears pause and scope. It zeroes the static counters,
	// which would otherwise carry over, and then reloads the current scene. The flag and its 0.01
	// s window drive restartbtnfun's pressed look.
	if(GUI.Button(new Rect(SW*0.55f,SH*0.525f,SW*0.11f,SW*0.11f),"",guiSkin.customStyles[6])){
		MouseLock.sensitivityX = 0.65f;
		MouseLock.sensitivityY = 0.65f;
		
		RestartClicked=true;		
		restartClickedUntil = Time.time + 0.01f;
		chkforgamegui = false;
		
		isPause = false;		
		
		InvokeRepeating("HeliSoundOn", 0, 24);
		Time.timeScale = 1;	
		MAX_HEALTH = INITIAL_HEALTH;
		
		isSnipper = false;
		
		score = 0;				
		soundRestart = true;
		PlayButtonSound();
		
		enemycounter = 0;
		helicounter = 0;
		HeliHitCount = 0;
		
		gun1.SetActiveRecursively(true);
  
        gun2.SetActiveRecursively(true);
		
		Application.LoadLevel(Application.loadedLevel);
		Invoke("muzzle_stop",0);
		
		Load();
	}
	
	// Sets "levelno" to 1 so the next play starts with the 20-kill target, then loads scene 1.
	// Sensitivity stays 0 here.
	if(GUI.Button(new Rect(SW*0.33f,SH*0.525f,SW*0.11f,SW*0.11f),"",guiSkin.customStyles[9])){
		MouseLock.sensitivityX = 0;
		MouseLock.sensitivityY = 0;
		
		MAX_HEALTH = INITIAL_HEALTH;
		MenuClicked=true;
		menuClickedUntil = Time.time + 0.01f;
		
		Time.timeScale = 1;
	
		isPause = false;
	
		score = 0;
		isSnipper = false;
	
		PlayButtonSound();
		
		InvokeRepeating("HeliSoundOn", 0, 24);
		
		PlayerPrefs.SetInt("levelno",1);
		
		Application.LoadLevel(1);
		
		enemycounter = 0;
		helicounter = 0;
		HeliHitCount = 0;
		
		gun1.SetActiveRecursively(true);
  
        gun2.SetActiveRecursively(true);
          	
		Invoke("muzzle_stop",0);
		
		Load();
	}
	
	// The pressed-look redraws run after the buttons, so they draw on top of them while their
	// flags are set.
	if(RestartClicked)
		restartbtnfun();
	if(MenuClicked)
		menubtnfun();
	
	// The label picks its target from the level keys; with "levelno" 1 and 14 kills it reads "6
	// Enemies are left". On stages 5 and 6 the helicopter line shows while helicounter is 0.
	if(PlayerPrefs.GetInt("levelno") == 1)
		GUI.Label(new Rect(SW*0.37f,SH*0.73f,SH*0.25f,SH*0.25f),(20-enemycounter)+" Enemies are left ",Style_c);
	else if(PlayerPrefs.GetInt("levelno_4") == 4){
		GUI.Label(new Rect(SW*0.37f,SH*0.73f,SH*0.25f,SH*0.25f),(25-enemycounter)+" Enemies are left ",Style_c);
	}else if(PlayerPrefs.GetInt("levelno_4") == 5){
		GUI.Label(new Rect(SW*0.37f,SH*0.728f,SH*0.25f,SH*0.25f),(25-enemycounter)+" Enemies are left ",Style_c);
		if(helicounter == 0)
			GUI.Label(new Rect(SW*0.37f,SH*0.78f,SH*0.25f,SH*0.25f)," Helicopter is left ",Style_c);
	}else if(PlayerPrefs.GetInt("levelno_4") == 6){
		GUI.Label(new Rect(SW*0.37f,SH*0.728f,SH*0.25f,SH*0.25f),(35-enemycounter)+" Enemies are left ",Style_c);
		if(helicounter == 0)
			GUI.Label(new Rect(SW*0.37f,SH*0.78f,SH*0.25f,SH*0.25f)," Helicopter is left ",Style_c);
	}
}

/// <summary>
/// Freezes scaled time. Delayed Invokes, Time.time and the pressed-look windows all wait until a
/// button sets timeScale back to 1.
/// </summary>
public virtual void  stopp (){
	Time.timeScale = 0;
}
						   
/// <summary>
/// Called for every GUI event, several times a frame, so each Invoke, SetActive and Instantiate
/// here repeats. The draw order is the HUD, then the completion screens, then the crosshair, pause
/// button and dialog, and last the death checks, which draw over the rest.
/// </summary>
public virtual void  OnGUI (){

	if(!isPause && !chkforgamegui){
        DrawGamePlayGUI();

	}

	// Level completion is tested on every GUI pass. Level 1 ends once the count reaches 20 (a drum
	// bonus may take it past) and "levelno" is 1. Invoke("stopp") freezes time 1 s later, so the
	// effects of the final shot still play out.
	if(enemycounter >= 20 && PlayerPrefs.GetInt("levelno") == 1)

	{
		levelcomplete.SetActive(true);
		if(isadlvl){
			isadlvl = false;
		}

		Invoke("stopp",1f);
		isSnipper = false;
		chkforgamegui = true;

	// Sensitivity is 0 while the screen is up; Next and Back restore 0.65.
	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;

	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);

	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	
		// The width is 58% of the screen, while the height is computed from 60% of the width times
		// 382/540.
		GUI.DrawTexture(new Rect((SW -SW*0.58f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.58f,(SW*0.6f*382/540)),levelCompleted);
		
				if(GUI.Button(new Rect(SW*0.58f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[12])){
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
				
					NextLevelClicked=true;
                  	// A 0.001 s window means the pressed look lasts about one frame.
                  	nextLevelClickedUntil = Time.time + 0.001f;
				
                  	Time.timeScale = 1;
					chkforgamegui = false;

					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
                  	Load();
					
					score = 0;
						
					// Progress is kept in preferences. "levelno" becomes 2, then "levelno_2" = 2
					// lets the 25-kill check below match, and "levelno_4" = 4 selects the /25 HUD
					// and the 25 enemies label. The next two stages clear the key they were
					// completed by, so that a later stage is not completed by an earlier check.
					PlayerPrefs.SetInt("levelno",2);
					
					// The rest of the handler still runs after LoadLevel, so these keys and
					// counters are set before the new scene's Start.
					Application.LoadLevel(3);
					
					PlayerPrefs.SetInt("levelno_2", 2);
					PlayerPrefs.SetInt("levelno_4", 4);
				
					enemycounter = 0;
					helicounter = 0;
					
					HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
				}
				
				
				// Back loads scene 1 and sets "levelno_2" to 2, but leaves "levelno" as it was.
				if(GUI.Button(new Rect(SW*0.27f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[13])){
					BackLevelClicked=true;
                  	backLevelClickedUntil = Time.time + 0.1f;
				
                  	Time.timeScale = 1;
					
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
	
                  Load();
					Application.LoadLevel(1);
					
					PlayerPrefs.SetInt("levelno_2", 2);
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					MAX_HEALTH = INITIAL_HEALTH;
					HeliHitCount = 0;
				}
				
					Invoke("muzzle_stop", 0);
				
		}
		
		// Second stage: 25 kills with "levelno_2" at 2. The first Next also sets "levelno_4" to 4,
		// which the 35-kill block below tests, but this block is met first, at 25.
		if(enemycounter >= 25 && PlayerPrefs.GetInt("levelno_2") == 2)

	{
		levelcomplete.SetActive(true);
		if(isadlvl){
			isadlvl = false;
		}

		Invoke("stopp",1f);
		isSnipper = false;
		chkforgamegui = true;

	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;

	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);

	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	
		GUI.DrawTexture(new Rect((SW -SW*0.58f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.58f,SW*0.6f*382/540),levelCompleted);
		
				if(GUI.Button(new Rect(SW*0.58f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[12])){
					NextLevelClicked=true;
                  nextLevelClickedUntil = Time.time + 0.1f;
				
                  Time.timeScale = 1;
					chkforgamegui = false;

					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);

                  Load();
					// Next sets "levelno_4" to 5 so the HUD adds the helicopter counter, and
					// clears "levelno_2" so this block stops matching.
					Application.LoadLevel(4);
					PlayerPrefs.SetInt("levelno_3",3);
					PlayerPrefs.SetInt("levelno_4",5);
					PlayerPrefs.SetInt("levelno_2",0);
				
					score = 0;	
					enemycounter = 0;
					helicounter = 0;
					
					HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
				}
				
				
				if(GUI.Button(new Rect(SW*0.27f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[13])){
					BackLevelClicked=true;
                  backLevelClickedUntil = Time.time + 0.1f;
				
                  Time.timeScale = 1;
					
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
	
                  Load();
					Application.LoadLevel(1);
					PlayerPrefs.SetInt("levelno_3",3);
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
				}
				
					Invoke("muzzle_stop", 0);
				
		}
		
			// Label sizes track screen height; at 1080 px, Style is 47, Style_a 39, and Style_b
			// and Style_c 64.
			Style.fontSize = (int)(Screen.height * 0.044f);
		Style_a.fontSize = (int)(Screen.height * 0.037f);
		Style_b.fontSize = (int)(Screen.height * 0.06f);
		Style_c.fontSize = (int)(Screen.height * 0.06f);
		
		
		// Third stage: 25 kills with "levelno_3" at 3, which the previous stage's Next sets.
		if(enemycounter >= 25 && PlayerPrefs.GetInt("levelno_3") == 3)

	{
		levelcomplete.SetActive(true);
		if(isadlvl){
			isadlvl = false;
		}

		Invoke("stopp",1f);
		isSnipper = false;
		chkforgamegui = true;

	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;
		
	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
	
	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	
		GUI.DrawTexture(new Rect((SW -SW*0.58f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.58f,SW*0.6f*382/540),levelCompleted);
		
				if(GUI.Button(new Rect(SW*0.58f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[12])){
					NextLevelClicked=true;
                  	nextLevelClickedUntil = Time.time + 0.01f;
				
                  	Time.timeScale = 1;
					chkforgamegui = false;

					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
				
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
                	Load();
					// Next moves to scene 5 with "levelno_4" at 6 and "levelno_5" at 5, the keys
					// the final check needs. It also clears HeliDowned and the static terrain-hit
					// flag, so the helicopter has to be downed again.
					Application.LoadLevel(5);
					PlayerPrefs.SetInt("levelno_5", 5);
					PlayerPrefs.SetInt("levelno_4",6);
					PlayerPrefs.SetInt("levelno_3",0);
					HeliHitCount = 0;
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					MAX_HEALTH = INITIAL_HEALTH;
					HeliDowned = false;
					helidestoryscript.isterrainhit = false;
				}
				
				
				if(GUI.Button(new Rect(SW*0.27f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[13])){
					BackLevelClicked=true;
                  	backLevelClickedUntil = Time.time + 0.1f;
				
                  Time.timeScale = 1;
					
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);

                  Load();
					
					HeliHitCount = 0;
					Application.LoadLevel(1);
					PlayerPrefs.SetInt("levelno_5",5);
					score = 0;
					enemycounter = 0;
					helicounter = 0;
					
					MAX_HEALTH = INITIAL_HEALTH;
					HeliDowned = false;
					helidestoryscript.isterrainhit = false;
				}
				
				
				
					Invoke("muzzle_stop", 0);

		}
		
		// 35 kills with "levelno_4" still at 4. Its Next writes the same keys as the 25-kill
		// stage's Next.
		if(enemycounter >= 35 && PlayerPrefs.GetInt("levelno_4") == 4)

	{
		levelcomplete.SetActive(true);
		if(isadlvl){
			isadlvl = false;
		}

		Invoke("stopp",1f);
		isSnipper = false;
		chkforgamegui = true;

	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;
		
	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
	
	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	
		GUI.DrawTexture(new Rect((SW -SW*0.58f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.58f,SW*0.6f*382/540),levelCompleted);
		
				if(GUI.Button(new Rect(SW*0.58f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[12])){
					NextLevelClicked=true;
                  	nextLevelClickedUntil = Time.time + 0.1f;
				
                  	Time.timeScale = 1;
					chkforgamegui = false;

					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
				
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
                  Load();
					Application.LoadLevel(4);
					PlayerPrefs.SetInt("levelno_3",3);
					PlayerPrefs.SetInt("levelno_4",5);
					PlayerPrefs.SetInt("levelno_2",0);
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
				}
				
				
				if(GUI.Button(new Rect(SW*0.27f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[13])){
					BackLevelClicked=true;
                  	backLevelClickedUntil = Time.time + 0.1f;
				
                  	Time.timeScale = 1;
					
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);

                  Load();
					Application.LoadLevel(1);
					PlayerPrefs.SetInt("levelno_3",3);
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
				}
				
				
				
					Invoke("muzzle_stop", 0);

		}
		
		
		
		Style.fontSize = (int)(Screen.height * 0.044f);
		Style_a.fontSize = (int)(Screen.height * 0.037f);
		Style_b.fontSize = (int)(Screen.height * 0.06f);
		Style_c.fontSize = (int)(Screen.height * 0.06f);
		
		
		// The final stage needs at least 35 kills, the stage-5 and stage-6 keys, and a downed
		// helicopter. As on the earlier stages, kills beyond the target still count.
		if(enemycounter >= 35 && PlayerPrefs.GetInt("levelno_5") == 5 && HeliDowned && PlayerPrefs.GetInt("levelno_4") == 6)

	{
		levelcomplete.SetActive(true);
		// This is the only completion screen that creates a myadds instance, and it does so once
		// per scene instance.
		if(isadlvl){
			Instantiate(myadds,transform.position,transform.rotation);
			isadlvl = false;
		}

	
		Invoke("stopp",1f);
		isSnipper = false;
		chkforgamegui = true;
	MouseLock.sensitivityX = 0;
	MouseLock.sensitivityY = 0;
		
	GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
	
	gun1.SetActiveRecursively(false);
  
    gun2.SetActiveRecursively(false);

	
		GUI.DrawTexture(new Rect((SW -SW*0.58f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.58f,SW*0.6f*382/540),levelCompleted);
		
				if(GUI.Button(new Rect(SW*0.58f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[12])){
					NextLevelClicked=true;
                  	nextLevelClickedUntil = Time.time + 0.01f;
				
                  	Time.timeScale = 1;
					chkforgamegui = false;

					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
                  Load();
					// Next reloads scene 5 and leaves the keys unchanged, so the final stage plays
					// again.
					Application.LoadLevel(5);
				
					HeliHitCount = 0;
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					MAX_HEALTH = INITIAL_HEALTH;
					HeliDowned = false;
					helidestoryscript.isterrainhit = false;
				}
				
				
				// Back here uses style 9, the menu button look, loads scene 1 and changes no key.
				if(GUI.Button(new Rect(SW*0.27f,SH*0.47f,SH*0.23f,SH*0.23f),"",guiSkin.customStyles[9])){
					BackLevelClicked=true;
                  	backLevelClickedUntil = Time.time + 0.1f;
				
                  	Time.timeScale = 1;
					
					MouseLock.sensitivityX = 0.65f;
		            MouseLock.sensitivityY = 0.65f;
					
					gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);

                  Load();
					Application.LoadLevel(1);
					
					HeliHitCount = 0;
					score = 0;
					
					enemycounter = 0;
					helicounter = 0;
					
					MAX_HEALTH = INITIAL_HEALTH;
					HeliDowned = false;
					helidestoryscript.isterrainhit = false;
				}
				
				
				
					Invoke("muzzle_stop", 0);
				GUI.Label(new Rect(SW*0.245f,SH*0.705f,SH*0.25f,SH*0.25f),"More Levels are comming soon ",Style_b);
		}
		
		
		
		
					// Drawn only during play: the score next to the coin image, then the kills
					// against the target chosen by the level keys, e.g. "Total Kills : 12/25" when
					// "levelno_4" is 4. Stages 5 and 6 add the helicopter line.
					if(!chkforgamegui){	
						GUI.DrawTexture(new Rect(SW*0.5285f,SH*0.0251f,SW*0.155f,(SW*0.155f*93/403)),coin);			
						GUI.Label(new Rect(SW*0.584885f,SH*0.029f,SW*0.12f,SW*0.12f),""+score,Style);
						
						GUI.DrawTexture(new Rect(SW*0.021285f,SH*0.2f,SW*0.18f,(SW*0.18f*93/403)),coin1);	
						if(PlayerPrefs.GetInt("levelno") == 1)
							GUI.Label(new Rect(SW*0.025f,SH*0.214f,SW*0.12f,SW*0.12f),"  Total Kills : "+enemycounter+"/20",Style_a);
						else{
							if(PlayerPrefs.GetInt("levelno_4") == 4){
								GUI.Label(new Rect(SW*0.025f,SH*0.214f,SW*0.12f,SW*0.12f),"  Total Kills : "+enemycounter+"/25",Style_a);
								GUI.DrawTexture(new Rect(SW*0.021285f,SH*0.3f,SW*0.18f,(SW*0.18f*93/403)),coin1);	
							}
							else if(PlayerPrefs.GetInt("levelno_4") == 5){
								GUI.Label(new Rect(SW*0.025f,SH*0.214f,SW*0.12f,SW*0.12f),"  Total Kills : "+enemycounter+"/25",Style_a);
								GUI.DrawTexture(new Rect(SW*0.021285f,SH*0.3f,SW*0.18f,(SW*0.18f*93/403)),coin1);	
								GUI.Label(new Rect(SW*0.025f,SH*0.314f,SW*0.12f,SW*0.12f),"Helicopter : "+helicounter+"/1",Style_a);
							}
								
							else if(PlayerPrefs.GetInt("levelno_4") == 6){
								GUI.Label(new Rect(SW*0.025f,SH*0.214f,SW*0.12f,SW*0.12f),"  Total Kills : "+enemycounter+"/35",Style_a);
								GUI.DrawTexture(new Rect(SW*0.021285f,SH*0.3f,SW*0.18f,(SW*0.18f*93/403)),coin1);	
								GUI.Label(new Rect(SW*0.025f,SH*0.314f,SW*0.12f,SW*0.12f),"Helicopter : "+helicounter+"/1",Style_a);
							}
								
						}
	}
	GUI.skin = guiSkin;
		
	// The crosshair is hidden while the scope overlay is shown, on an end screen, and when health
	// is 0 or below.
	if(currentHealth > 0 && !isSnipper && !chkforgamegui)
    	GUI.DrawTexture(new Rect(SW /2 - targetPointer.width/3.7f, SH / 2 - targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2), targetPointer,ScaleMode.ScaleToFit);
    

    if(!isPause && !chkforgamegui){
        // This button only hides the guns and sets isPause. The dialog and the time freeze come
        // from the block below, on the same or the next GUI pass.
        if(GUI.Button(new Rect((SW-SW*0.985f), SH*0.02f,SH*0.12f, SH*0.12f),"",guiSkin.customStyles[8])){
            isPause = true;
            
            gun1.SetActiveRecursively(false);
  
            gun2.SetActiveRecursively(false);
            Invoke("muzzle_stop",0);
			PauseClicked=true;
            pauseClickedUntil = Time.time + 0.1f;
            
        }
    }
    
    // Stops this object's audio and shows the pause dialog; myadds is created only on the first
    // pause per scene instance.
    if(isPause && currentHealth > 0 && !chkforgamegui){
    	audio.Stop();
    	if(isAdsPause){
    		Instantiate(myadds,transform.position,transform.rotation);
    		isAdsPause = false;
    	}
        pause.SetActive(true);
        DrawPauseDialog();

    }
	
    // Reaching the end point counts as death. OnDeath draws the screen and currentHealth is
    // zeroed, so the health check below also calls OnDeath in the same pass.
    if(Vector3.Distance(heliplayerobj.position,endpointobj.position) < attackDistnew){
    	killed.SetActive(true);
	
		OnDeath();
        currentHealth=0;
    }
	

	// Because Update copies MAX_HEALTH into currentHealth, this also fires whenever the static
	// MAX_HEALTH is 0 or below.
	if(currentHealth<=0){
        killed.SetActive(true);
        OnDeath();
    }
    
	if(PauseClicked)
			pausebtnfun();
	if(NextLevelClicked)
			nextbtnfun();
	if(BackLevelClicked)
			backbtnfun();	
			
		
// helidestoryscript.isterrainhit is a static flag. Clearing it after the destroy sound makes each
// time it is raised play the sound once.
if(helidestoryscript.isterrainhit){
		
		if(PlayerPrefs.GetString("SoundOn") == "True"){
			AudioSource.PlayClipAtPoint(helidestroySound,transform.position);
			audio.PlayOneShot(helidestroySound); 
		}
		Destroy(helidestroySound,4.5f);
		
		helidestoryscript.isterrainhit = false;
	}	 

}

	public virtual void  muzzle_start (){

		muzzleFlash_1.enabled = true;
		muzzleFlash_2.enabled = true;
	}
	
	public virtual void  muzzle_stop (){
		muzzleFlash_1.enabled = false;
		muzzleFlash_2.enabled  = false;
	}
	
	/// <summary>
	/// Drawn on every GUI pass while paused. It sets timeScale to 0 each time, and each button sets
	/// it back to 1 before leaving.
	/// </summary>
	public virtual void  DrawPauseDialog (){	 
		
		Time.timeScale = 0;
	
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		GUI.DrawTexture(new Rect((SW -SW*0.6f)/2,(SH - (SW*0.6f*382/540))/2,SW*0.6f,SW*0.6f*382/540),pauseTex);
		
		 	  guiSkin.customStyles[0].fontSize =Screen.width/15; 
		 	  
				
		// Resume zeroes sensitivity, but DrawGamePlayGUI sets 0.65, or 0.2 when scoped, on its
		// next pass. The helicopter loop is cancelled before it is restarted, so only one repeat
		// runs.
		if(GUI.Button(new Rect(SW*0.285f,SH*0.55f,SW*0.11f,SW*0.11f),"",guiSkin.customStyles[7])){
			MouseLock.sensitivityX = 0;
			MouseLock.sensitivityY = 0;
							
                        	isPause = false;
                        	
            	ResumeClicked=true;
            	resumeClickedUntil = Time.time + 0.05f;
			
	
                        	Time.timeScale = 1;
								CancelInvoke("HeliSoundOn");
								InvokeRepeating("HeliSoundOn", 0, 24);
							PlayButtonSound();
							
							gun1.SetActiveRecursively(true);
  
        					gun2.SetActiveRecursively(true);
							
							pause.SetActive(false);
					 }
				
				// Same reset as the death screen's Menu button: the counters are zeroed, "levelno"
				// goes back to 1 and scene 1 loads.
				if(GUI.Button(new Rect(SW*0.45f,SH*0.55f,SW*0.11f,SW*0.11f),"",guiSkin.customStyles[9])){
					MouseLock.sensitivityX = 0;
					MouseLock.sensitivityY = 0;
					
					PauseMenuClicked=true;
                  pauseMenuClickedUntil = Time.time + 0.01f;
                  
                  HeliHitCount = 0;
					MAX_HEALTH = INITIAL_HEALTH;
                  Time.timeScale = 1;
				
						isPause = false;		
						isSnipper = false;
						score = 0;
					
						PlayButtonSound();
						
						enemycounter = 0;
						helicounter = 0;
						Load();	
						PlayerPrefs.SetInt("levelno",1);
						Application.LoadLevel(1);
						
					gun1.SetActiveRecursively(true);
  
       				gun2.SetActiveRecursively(true);
						
						Invoke("muzzle_stop",0);
						pause.SetActive(false);

                }
                
                // Reloads the current scene with the counters and HeliHitCount zeroed; the new
                // scene's Start starts the helicopter loop again.
                if(GUI.Button(new Rect(SW*0.615f,SH*0.55f,SW*0.11f,SW*0.11f),"",guiSkin.customStyles[6])){
                	MouseLock.sensitivityX = 0.65f;
					MouseLock.sensitivityY = 0.65f;
				
					PauseRestartClicked=true;
					HeliHitCount = 0;
                  pauseRestartClickedUntil = Time.time + 0.01f;
                	gun1.SetActiveRecursively(true);
  
        			gun2.SetActiveRecursively(true);
                  	Time.timeScale = 1;
					MAX_HEALTH = INITIAL_HEALTH;
					isSnipper = false;
				
					score = 0;
				
					isPause = false;			
					PlayButtonSound();
					
					
					enemycounter = 0;
						helicounter = 0;
					Load();						
					Application.LoadLevel(Application.loadedLevel);	
					pause.SetActive(false);				
                }

		if(ResumeClicked)
			resumebtnfun();
		if(PauseMenuClicked)
			menupausebtnfun();
		if(PauseRestartClicked)
			restartpausebtnfun();
			
			
			Invoke("muzzle_stop", 0);
		}

	/// <summary>
	/// Sets the global listener volume to 1 before playing, so the click is heard whenever the
	/// preference is "True".
	/// </summary>
	public virtual void  PlayButtonSound (){
		if(PlayerPrefs.GetString("SoundOn") == "True"){
			AudioListener.volume = 1;
			AudioSource.PlayClipAtPoint(buttonclick,transform.position); 
			audio.PlayOneShot(buttonclick);
			
		}
	}
	
	/// <summary>
	/// Draws the in-play HUD and handles firing. OnGUI calls it only when not paused and no end
	/// screen is up. It sets zoom and sensitivity on every pass, overriding values set elsewhere.
	/// </summary>
	public virtual void  DrawGamePlayGUI (){
		
			if(isSnipper && !chkforgamegui){
					camera.fieldOfView = 10;
                    // The overlay is 130% of the screen width and centred, so it overflows each
                    // side by 15% of the width; its height keeps the 1280:720 proportion.
                    GUI.DrawTexture(new Rect((SW -SW*1.3f)/2,(SH - (SW*1.3f*720/1280))/2,SW*1.3f,SW*1.3f*720/1280),texsnipperPointer);
                    MouseLock.sensitivityX = 0.2f;
                    MouseLock.sensitivityY = 0.2f;
            }
            else{
            		MouseLock.sensitivityX = 0.65f;
                    MouseLock.sensitivityY = 0.65f;
					camera.fieldOfView = 65;
            }

		float cFGWidth;
		// With MAX_HEALTH 1000 and a 1080 px screen, 1080×0.332/1.23 ≈ 291.5, which ×1000/1020
		// gives ≈ 285.8. The bar is drawn at ×1.668 ≈ 476.7 px inside a 583 px background.
		if(MAX_HEALTH == INITIAL_HEALTH)
			cFGWidth = ((currentHealth/1020)*(SH*0.332f/1.23f));
		else {
			currentHealth = MAX_HEALTH;  //For Level2 and 3
			cFGWidth = ((currentHealth/1020)*(SH*0.332f/1.23f));
		}
		
		GUI.DrawTexture(new Rect(SW*0.13f,SH*0.014f,((SH*0.332f/1.23f)*2),SH*0.1f),clockBG);
	    GUI.DrawTexture(new Rect(SW*0.175f,SH*0.04f,cFGWidth*(1.6680f),SH*0.0465f),clockFG);
	   	
	   	// Each press toggles the scope and starts a 0.1 s pressed look, drawn by texSnipperbtnfun.
	   	if(GUI.Button(new Rect((SW - SH*0.237f),SH*0.45f,SH*0.216f,SH*0.216f),texSnipper,guiSkin.customStyles[10])){
	   		isSnipper = !isSnipper;
	   		SnipperClicked = true;
	   		snipperClickedUntil = Time.time + 0.1f;
	   	}
    // No firing while paused or at 0 health; the scope button above still works.
    if(isPause || currentHealth <= 0)
    return;
    GUI.DrawTexture(new Rect(SW-SH*0.237f,SH*0.7f,SH*0.216f,SH*0.216f),texFire);
    
 
    // In the Windows editor, holding the left mouse button over rectFire fires. Elsewhere, any
    // touch inside rectFire fires, and break limits this to one shot attempt per pass.
    if(Application.platform == RuntimePlatform.WindowsEditor){
    	
    	if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0)){
    		
    		GUI.DrawTexture(new Rect(SW-SH*0.242f,SH*0.695f,SH*0.226f,SH*0.226f),texFire);
			BulletFire(); 
			
		}
		
    }
    else if(Input.touchCount > 0){
    for (int i = 0; i < Input.touches.Length; i++){
			if(rectFire.Contains(Input.touches[i].position)){
				
				GUI.DrawTexture(new Rect(SW-SH*0.242f,SH*0.695f,SH*0.226f,SH*0.226f),texFire);
				BulletFire();
				break;
			}
			
		}
		
	}
	
    
		if(SnipperClicked)
			texSnipperbtnfun();
	}
/// <summary>
/// Fires only when the gun's "Fire" animation state isn't enabled, so the animation's length sets
/// the fire rate. Playing it enables the state, which blocks the repeat calls from later GUI
/// passes.
/// </summary>
public virtual   void BulletFire (){
    	 
  if(!GunMachine.animation["Fire"].enabled){
     playerGunBurst++;
     m_LastFrameShot = Time.frameCount;
        if(PlayerPrefs.GetString("SoundOn") == "True"){
			AudioSource.PlayClipAtPoint(FireSound,transform.position); //player sound
			audio.PlayOneShot(FireSound,2f); //player sound
		}
		GunMachine.animation.Play("Fire");
        // The flash turns on now and off 0.08 s later; a hit below may turn it on again with its
        // own 0.15 s stop.
        Invoke("muzzle_start", 0);
        Invoke("muzzle_stop", 0.08f);
        HeliWing.wingsSpeed = 4000f;
        OnColliderHit();
    }
}

	public virtual void  OnColliderHit (){ 
		
		// The ray goes through the viewport point just below the exact centre (y 0.498). A miss
		// returns early and leaves the flash to its 0.08 s stop.
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.498f, 0));
		if (!Physics.Raycast(ray, out hit))
			return;
		
		// The branches below dispatch on the collider's tag string, which must match exactly,
		// including case. An unknown tag reaches the final else.
		var targetHit = hit.collider.tag;
		
		
if(targetHit == "EnemyHeli") {
	
	metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);	

	if(PlayerPrefs.GetString("SoundOn") == "True")
		AudioSource.PlayClipAtPoint(metalSound,transform.position);
		
			print ("helienemy11111");
			
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
 		var smokeEffectpartical1 =	Instantiate(smokeEffectpartical, hit.point, transform.rotation);
					// HeliHitCount counts only while below 60. A down takes 10 hits on the stage
					// where "levelno_4" is 5 and 50 on stage 6. On the tenth hit in stage 5,
					// dieEffect spawns, helicounter goes from 0 to 1 the first time, and the count
					// restarts at 0. Later hits can spawn dieEffect again without raising
					// helicounter.
					if(HeliHitCount < 60){
						HeliHitCount++;
 			var	smallexplosion1 = Instantiate(smallexplosion, hit.point, transform.rotation);
			
						Destroy(metalEffect, 1);
						Destroy(smallexplosion1, 2);
						
							if(HeliHitCount >= 10 && PlayerPrefs.GetInt("levelno_4") == 5){
								
						Instantiate(dieEffect, hit.point, transform.rotation);
							if(!HeliDowned)
								helicounter++;
							Destroy(smokeEffectpartical1, 8);
							HeliDowned = true;
							helidestoryscript.isterrainhit = false;
							HeliHitCount = 0;
							}
							
							if(HeliHitCount >= 50 && PlayerPrefs.GetInt("levelno_4") == 6){
								
						Instantiate(dieEffect, hit.point, transform.rotation);
							if(!HeliDowned)
								{
									helicounter++;
									print(""+HeliHitCount);
								}
							Destroy(smokeEffectpartical1, 8);
							HeliDowned = true;
							helidestoryscript.isterrainhit = false;
							HeliHitCount = 0;
							}
							
						muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
					}
			
			// Any helicopter hit leaves scope view.
			isSnipper = false;
			Destroy(smokeEffectpartical1, 8);
			
}

		else if(targetHit == "Enemy1")
		{
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
					
		hitEnemy1();
		}
		else if(targetHit == "Enemy2"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy2();
}
		else if(targetHit == "Enemy3"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy3();
}
		else if(targetHit == "Enemy4"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
	hitEnemy4();
}
		else if(targetHit == "Enemy5"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy5();
}
		else if(targetHit == "Enemy6"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			
hitEnemy6();
}
		else if(targetHit == "Enemy7"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy7();
}
		else if(targetHit == "Enemy8"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy8();
}
		else if(targetHit == "Enemy9"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
hitEnemy9();
}
else if(targetHit == "TowerEnemy"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("stop_r", 3);
			
	hitTowerEnemy();
}
		else if(targetHit == "HeliEnmies"){
			
			print("helienemy11111");
			
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
HitHeliEnemy();			
					
				bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
				Destroy(bloodEffect, 1);
}
		else if(targetHit == "Container"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);
					Destroy(metalEffect, 1);
					
		if(PlayerPrefs.GetString("SoundOn") == "True")
			AudioSource.PlayClipAtPoint(metalSound,transform.position);
}
		else if(targetHit == "HeliEffct"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			
				if(!isEffectStart){
					isEffectStart = true;
						Invoke("SmokeEffct", 2);
				}
				
				var heiSmoke = Instantiate(heiSmokeEffect,hit.point,transform.rotation);
					Destroy(heiSmoke,1);
if(PlayerPrefs.GetString("SoundOn") == "True")
			AudioSource.PlayClipAtPoint(metalSound,transform.position);
		
		}			
		else if(targetHit == "Sandbags"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			GameObject sandbags = (GameObject)Instantiate(dust, hit.point, transform.rotation);
					Destroy(sandbags, 1);
		}
		else if(targetHit == "HeliPad"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			GameObject terrain = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
					Destroy(terrain, 1);
		}
		else if(targetHit == "Terrain"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
		
			GameObject terrain_1 = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
					Destroy(terrain_1, 1);
		}
		else if(targetHit == "helieffectss"){
						muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
		
			GameObject helieffectss1 = (GameObject)Instantiate(heliEffectss, hit.point, transform.rotation);
					Destroy(helieffectss1, 1);
		}
		else if(targetHit == "WoodenTower"){
			muzzleFlash_1.enabled = true;
			muzzleFlash_2.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			GameObject woodenTower = (GameObject)Instantiate(wood, hit.point, transform.rotation);
					Destroy(woodenTower, 1);
					
		if(PlayerPrefs.GetString("SoundOn") == "True")
			AudioSource.PlayClipAtPoint(woodSound,transform.position);
		}
		
		else if(targetHit == "OilDrum"){
			// The drum is removed and barealhit is set; the bonus then comes from the
			// DrumRow/DrumColumn table, with 10 points per kill except where noted.
			Destroy(hit.collider.gameObject);
				GameObject drumob = (GameObject)Instantiate(drumobject, hit.point, transform.rotation);
						
							 Destroy(drumob,1);
							 
							 barealhit = true;
							 
							// Rows 0–2 give 4, 3, 2 and 1 kills for columns 0–3. With DrumRow 2,
							// DrumColumn 0 and 18 kills, the count jumps to 22, past the level-1
							// target of 20.
							if(DrumRow == 0 && DrumColumn == 0){
									 enemycounter += 4;
									score += 40;
							}
							if(DrumRow == 0 && DrumColumn == 1){
									 enemycounter += 3;
									score += 30;
							}
							if(DrumRow == 0 && DrumColumn == 2){
									 enemycounter += 2;
									score += 20;
							}
							if(DrumRow == 0 && DrumColumn == 3){
									 enemycounter += 1;
									score += 10;
							}
							
							if(DrumRow == 1 && DrumColumn == 0){
									 enemycounter += 4;
									score += 40;
							}
							if(DrumRow == 1 && DrumColumn == 1){
									 enemycounter += 3;
									score += 30;
							}
							if(DrumRow == 1 && DrumColumn == 2){
									 enemycounter += 2;
									score += 20;
							}
							if(DrumRow == 1 && DrumColumn == 3){
									 enemycounter += 1;
									score += 10;
							}
							
							if(DrumRow == 2 && DrumColumn == 0){
									 enemycounter += 4;
									score += 40;
							}
							if(DrumRow == 2 && DrumColumn == 1){
									 enemycounter += 3;
									score += 30;
							}
							if(DrumRow == 2 && DrumColumn == 2){
									 enemycounter += 2;
									score += 20;
							}
							if(DrumRow == 2 && DrumColumn == 3){
									 enemycounter += 1;
									score += 10;
							}
							
							// Row 3 depends on "chkforgunselection": 4 gives the same as rows 0–2,
							// 3 gives one kill fewer per column, and any other value gives
							// nothing. Cells not listed add nothing.
							if(DrumRow == 3 && DrumColumn == 0){
									if(PlayerPrefs.GetInt("chkforgunselection") == 3){
										enemycounter += 3;
											score += 30;
									}
									else if(PlayerPrefs.GetInt("chkforgunselection") == 4){
											enemycounter += 4;
											score += 40;
									}
							}
							if(DrumRow == 3 && DrumColumn == 1){
								if(PlayerPrefs.GetInt("chkforgunselection") == 3){
										 enemycounter += 2;
										score += 20;
									}
									else if(PlayerPrefs.GetInt("chkforgunselection") == 4){
											 enemycounter += 3;
											score += 30;
									}
							}
							if(DrumRow == 3 && DrumColumn == 2){
								if(PlayerPrefs.GetInt("chkforgunselection") == 3){
										 enemycounter += 1;
										score += 10;
									}
									else if(PlayerPrefs.GetInt("chkforgunselection") == 4){
											 enemycounter += 2;
											score += 20;
									}
							}
							if(DrumRow == 3 && DrumColumn == 3){
								if(PlayerPrefs.GetInt("chkforgunselection") == 3){
										 enemycounter += 0;
										score += 0;
									}
									else if(PlayerPrefs.GetInt("chkforgunselection") == 4){
											 enemycounter += 1;
											score += 10;
									}
							}
							
							if(DrumRow == 4 && DrumColumn == 3){
								
									 enemycounter += 0;
									score += 0;
									
									
							}
					if(PlayerPrefs.GetString("SoundOn") == "True")
					AudioSource.PlayClipAtPoint(explosionSound,transform.position);
		
		}
		
		
		else if(targetHit == "OilDrum1"){
			Destroy(hit.collider.gameObject);
				Instantiate(drumobject, hit.point, transform.rotation);
							
							muzzleFlash_1.enabled = true;
						muzzleFlash_2.enabled = true;
							 
							 barealhit1 = true;

								// This test runs before and apart from the else-if chain, so with
								// DrumTargetFlag 1 both may add. SpecialHitCount 2 gives +1 here
								// and +1 in the chain (2 kills, 20 points), and SpecialHitCount 0
								// gives 2 kills and 11 points. SpecialHitCount 1 skips this test,
								// and the chain adds 1 kill and 10 points.
								if(DrumTargetFlag == 1 && SpecialHitCount != 1){
									 enemycounter += 1;
									score += 10;
							}
							// With DrumTargetFlag 0, SpecialHitCount 0 gives 2 kills and 2 points,
							// 1 to 3 give 2 kills and 20 points, 4 gives 1 kill and 1 point, and
							// higher counts give nothing.
							if(SpecialHitCount == 1 && DrumTargetFlag == 0){
									 enemycounter += 2;
									score += 20;
							}else
if(SpecialHitCount == 2 && DrumTargetFlag == 0){
									 enemycounter += 2;
									score += 20;
							}else
if(SpecialHitCount == 1 && DrumTargetFlag == 0){
									 enemycounter += 2;
									score += 20;
							}
										
							else 
if(SpecialHitCount == 3 && DrumTargetFlag == 0){
									 enemycounter += 2;
									score += 20;
							}
										
							else 
if(SpecialHitCount == 4 && DrumTargetFlag == 0){
									 enemycounter += 1;
									score += 1;
							}
										
							else 
if(SpecialHitCount == 1 && DrumTargetFlag == 1){
									 enemycounter += 1;
									score += 10;
							}
										
							else 
if(SpecialHitCount == 2 && DrumTargetFlag == 1){
									 enemycounter += 1;
									score += 10;
							}
										
							else 
if(SpecialHitCount == 3 && DrumTargetFlag == 1){
									 enemycounter += 1;
									score += 10;
							}
										
							else 
if(SpecialHitCount == 4 && DrumTargetFlag == 1){
									 enemycounter += 0;
									score += 0;
							}
										
							else 
if(SpecialHitCount == 0 && DrumTargetFlag == 1){
									 enemycounter += 1;
									score += 1;
							}
											
							else 
if(SpecialHitCount == 0 && DrumTargetFlag == 0){
									 enemycounter += 2;
									score += 2;
							}
					
					if(PlayerPrefs.GetString("SoundOn") == "True")
					 	AudioSource.PlayClipAtPoint(explosionSound,transform.position);
		
		}
		
		 else {
			// Any other tag only schedules the flash off at 0.17 s.
			Invoke("muzzle_stop", 0.17f);
		}


	}

/// <summary>
/// Counts every hit and destroys the enemy at the end of the frame, replacing it with a
/// LauncherRegdoll at the hit point in the enemy's rotation; the ragdoll goes after 4 s. Each call
/// also schedules armyjeep for removal 4.5 s later.
/// </summary>
public virtual 	void  hitEnemy1 (){
	
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);

	hit.collider.gameObject.animation["MRG_Fire_squat"].layer = 1;	
	hit.collider.gameObject.animation.Play("MRG_Fire_squat");	
			
			score += 10;
Destroy(armyjeep, 4.5f);
		enemycounter++;
	GameObject ragdoll = (GameObject)Instantiate(LauncherRegdoll, hit.point, hit.transform.rotation);
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
	Destroy(bloodEffect, 1);
				Destroy(hit.collider.gameObject);
		 		Destroy(ragdoll,4);
	
}


/// <summary>
/// Replaces the enemy with a Regdoll at the hit point; the enemy goes after 0.1 s and the ragdoll
/// after 4 s.
/// </summary>
public virtual	void  hitEnemy2 (){

	Debug.DrawRay (transform.position, hit.point , Color.green);
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
			score += 10;
			enemycounter++;
		
	GameObject ragdoll = (GameObject)Instantiate(Regdoll, hit.point, hit.transform.rotation);
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		Destroy (bloodEffect, 1);
		Destroy(hit.collider.gameObject, 0.1f);
		Destroy(ragdoll,4);
}

/// <summary>
/// Counts a kill only while "Daying_on_back" isn't playing, so shots during the 0.8 s before
/// removal don't count again. Layer 4 lets that clip override clips on lower layers.
/// </summary>
public virtual 	void  hitEnemy3 (){
		
	Debug.DrawRay (transform.position, hit.point , Color.green);
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
	
	if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			score += 10;
			enemycounter++;
	}

	hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
	hit.collider.gameObject.animation.Play("Daying_on_back");	
			
	bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
	Destroy (bloodEffect, 1);
	Destroy(hit.collider.gameObject, 0.8f);
}

/// <summary>
/// Same as hitEnemy3, and each call also schedules truck for removal after 4.5 s.
/// </summary>
public virtual 	void  hitEnemy4 (){
	
	Debug.DrawRay (transform.position, hit.point , Color.green);
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
	
	if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
			score += 10;
			enemycounter++;
	}

	hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
	hit.collider.gameObject.animation.Play("Daying_on_back");	
	bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
	Destroy (bloodEffect, 1);
	Destroy(hit.collider.gameObject, 0.8f);
	Destroy(truck, 4.5f);
}

/// <summary>
/// Score and SpecialHitCount rise only on the first hit, enemycounter on every hit. The collider is
/// destroyed at the end of this frame, so the raycast can't reach this enemy during the 1 s before
/// the object goes.
/// </summary>
public virtual 	void  hitEnemy5 (){
		
	Debug.DrawRay (transform.position, hit.point , Color.green);
	
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
	
	if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
				score += 10;
				SpecialHitCount++;
	}
	enemycounter++;
			
	hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
	hit.collider.gameObject.animation.Play("Daying_on_back");	
	bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
	Destroy (bloodEffect, 1);
	Destroy(hit.collider, 0);
	Destroy(hit.collider.gameObject, 1);
}


/// <summary>
/// Like hitEnemy5, but the first hit sets DrumTargetFlag to 1, which switches the OilDrum1 bonus,
/// and the body stays 1.2 s.
/// </summary>
public virtual 	void  hitEnemy6 (){

			Debug.DrawRay (transform.position, hit.point , Color.green);
			fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
			Destroy (fireEffect, 0.25f);
			
			if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
				score += 10;
				DrumTargetFlag = 1;
			}	
				enemycounter++;
				
				hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
				hit.collider.gameObject.animation.Play("Daying_on_back");	
				bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
				Destroy (bloodEffect, 1);
				Destroy(hit.collider, 0);
				Destroy(hit.collider.gameObject, 1.2f);
}

/// <summary>
/// Each counted kill moves DrumRow one row down the OilDrum table; the collider is removed at once.
/// </summary>
public virtual	void  hitEnemy7 (){

	Debug.DrawRay (transform.position, hit.point , Color.green);
	
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
	
	if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
				score += 10;
				enemycounter++;
				DrumRow++;
	}

			hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
				hit.collider.gameObject.animation.Play("Daying_on_back");	
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
			Destroy (bloodEffect, 1);
			Destroy(hit.collider, 0);
			Destroy(hit.collider.gameObject, 1.2f);
}

/// <summary>
/// hitEnemy8, hitEnemy9 and hitTowerEnemy follow the hitEnemy3 pattern; hitTowerEnemy keeps the
/// body 1 s instead of 0.8 s.
/// </summary>
public virtual	void  hitEnemy8 (){
	
	Debug.DrawRay (transform.position, hit.point , Color.green);
	fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
	Destroy (fireEffect, 0.25f);
	
	if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
		score += 10;
		enemycounter++;
	}
				hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
				hit.collider.gameObject.animation.Play("Daying_on_back");	
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
			Destroy (bloodEffect, 1);
			Destroy(hit.collider.gameObject, 0.8f);

}

public virtual 	void  hitEnemy9 (){
	
			Debug.DrawRay (transform.position, hit.point , Color.green);
			fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
			Destroy (fireEffect, 0.25f);
			
			if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
				score += 10;
				enemycounter++;
			}
				hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
				hit.collider.gameObject.animation.Play("Daying_on_back");	
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
			Destroy (bloodEffect, 1);
			Destroy(hit.collider.gameObject, 0.8f);
}

public virtual 	void  hitTowerEnemy (){
	
			Debug.DrawRay (transform.position, hit.point , Color.green);
			fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
			Destroy (fireEffect, 0.25f);
			
			if(!hit.collider.gameObject.animation.IsPlaying("Daying_on_back")){
				score += 10;
				enemycounter++;
			}
				hit.collider.gameObject.animation["Daying_on_back"].layer = 4;		
				hit.collider.gameObject.animation.Play("Daying_on_back");	
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
			Destroy (bloodEffect, 1);
			Destroy(hit.collider.gameObject, 1);
}

/// <summary>
/// Four hits on any HeliEnmies targets only spawn fire effects. The fifth scores 10 and a kill
/// unless "Daying_squat" is already playing, plays that clip at 0.7 speed on layer 3, removes the
/// struck target after 1.5 s, and resets the count.
/// </summary>
public virtual	void  HitHeliEnemy (){
			fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);	
			Destroy (fireEffect, 0.25f);
			
			heliEnemyHealth ++;
			
			 if(heliEnemyHealth == 5){
			 	if(!hit.collider.animation.IsPlaying("Daying_squat")){
			 		Destroy (bloodEffect, 1);
				    score += 10;
				    enemycounter++;
			    }
			    
			    
			     hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;	
				 		hit.collider.gameObject.animation["Daying_squat"].layer = 3;	
			 		hit.collider.gameObject.animation.Play("Daying_squat");	
			 		
			 		Destroy(hit.collider.gameObject, 1.5f);
			 		heliEnemyHealth = 0;
			 }
		
}

/// <summary>
/// Runs 2 s after the first HeliEffct hit; isEffectStart keeps later hits in this instance from
/// scheduling it again.
/// </summary>
public virtual	void  SmokeEffct (){
	smokeEffect.SetActive(true);
}

public virtual	void  Load (){
			}

public virtual	void  onModuleFailedEvent (){
	killed.SetActive(true);
}
public static  void  loadDisplayAd (){
}



/// <summary>
/// This redraws the Resume button slightly moved and enlarged until Time.time passes
/// resumeClickedUntil, then clears the flag. The other ...btnfun methods do the same for their
/// buttons.
/// </summary>
public virtual	void resumebtnfun(){

        GUI.Button(new Rect(SW*0.28f,SH*0.545f,SW*0.12f,SW*0.12f),"",guiSkin.customStyles[7]);  
        if(Time.time > resumeClickedUntil)
          ResumeClicked = false;
    }
    
/// <summary>
/// Drawn from OnDeath while RestartClicked holds; Start in the reloaded scene also clears this
/// static flag.
/// </summary>
public virtual	void restartbtnfun(){
        GUI.Button(new Rect(SW*0.545f,SH*0.52f,SW*0.12f,SW*0.12f),"",guiSkin.customStyles[6]);  
        if(Time.time > restartClickedUntil)
          RestartClicked = false;
    }
    
/// <summary>
/// Pausing freezes Time.time, so PauseClicked and the larger pressed-look button remain until play
/// resumes and Time.time passes pauseClickedUntil.
/// </summary>
public virtual	void pausebtnfun(){
        GUI.Button(new Rect((SW-SW*0.985f-0.008f*(SW-SW*0.985f)), SH*0.015f,SH*0.13f, SH*0.13f),"",guiSkin.customStyles[8]);  
        if(Time.time > pauseClickedUntil)
          PauseClicked = false;
    }
    
public virtual	void menubtnfun(){
        GUI.Button(new Rect(SW*0.328f,SH*0.52f,SW*0.12f,SW*0.12f),"",guiSkin.customStyles[9]);  
        if(Time.time > menuClickedUntil)
          MenuClicked = false;
    }
/// <summary>
/// Called from OnGUI; the Next buttons give windows of 0.001 to 0.1 s.
/// </summary>
public virtual	void nextbtnfun(){
        GUI.Button(new Rect(SW*0.575f,SH*0.465f,SH*0.24f,SH*0.24f),"",guiSkin.customStyles[12]);  
        if(Time.time > nextLevelClickedUntil)
          NextLevelClicked = false;
    }
public virtual void backbtnfun(){
        GUI.Button(new Rect(SW*0.265f,SH*0.465f,SH*0.24f,SH*0.23f),"",guiSkin.customStyles[13]);  
        if(Time.time > backLevelClickedUntil)
          BackLevelClicked = false;
    }
    
public virtual	void menupausebtnfun(){
        GUI.Button(new Rect(SW*0.445f,SH*0.545f,SW*0.12f,SW*0.12f),"",guiSkin.customStyles[9]);  
        if(Time.time > pauseMenuClickedUntil)
          PauseMenuClicked = false;
    }
public virtual	void restartpausebtnfun(){
        GUI.Button(new Rect(SW*0.61f,SH*0.545f,SW*0.12f,SW*0.12f),"",guiSkin.customStyles[6]);  
        if(Time.time > pauseRestartClickedUntil)
          PauseRestartClicked = false;
    }
/// <summary>
/// Called only from DrawGamePlayGUI, so the pressed scope button isn't drawn while paused or on an
/// end screen, and its flag clears on the next gameplay pass after 0.1 s.
/// </summary>
public virtual void texSnipperbtnfun(){
        GUI.Button(new Rect((SW -SH*0.237f -0.005f*(SW -SH*0.237f)),SH*0.445f,SH*0.226f,SH*0.226f),texSnipper,guiSkin.customStyles[10]);  
        if(Time.time > snipperClickedUntil)
          SnipperClicked = false;
    }
	
	public virtual void  Main (){}
}
