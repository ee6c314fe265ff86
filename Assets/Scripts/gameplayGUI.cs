/*
 * Drives one gameplay scene from its opening sequence to its exit. Start resets scene objects,
 * static counters and PlayerPrefs flags. Update runs the skippable intro timer and the camera and
 * soldier hand-offs, and OnGUI draws the pause, game-over and level-clear states and loads the
 * next scene. State is shared with other scripts through static fields on FireButton (kills,
 * health, pause and zoom flags), this class's own statics, and PlayerPrefs keys used as signals.
 * Delayed steps are chained with Invoke by method name, and run statistics are banked at most once
 * per scene load behind the once flag.
 */
using System;

using UnityEngine;
using System.Collections;

[Serializable]
public class gameplayGUI : MonoBehaviour
{
    /// <summary>
    /// Static, so its value outlives this component and any script can read it. OnGUI sets it false
    /// while the pause or game-over screen is up, and the resume button sets it back to true, in
    /// step with the GamePlayGuiFlag pref.
    /// </summary>
    public static bool gameplaygui = true;

    /// <summary>
    /// Captured once when the component is created. OnGUI lays out every rect as fractions of
    /// these; for example, on a 1920-wide screen SW * 0.05f puts the skip button at x = 96.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;

    public GUISkin myskin;
    /// <summary>
    /// Set by the Escape key in Update and cleared only by the resume button. Together with
    /// FireButton.Pause it opens the pause screen and stops timer_game.
    /// </summary>
    private bool escape;

    private bool level2;
    private bool gamecomplete;
    private bool levelcomplete;

    private int adcount;
    private int pauseadcount;
    private int gameoveradcount;
    private int nextleveladcount;

    //Animation:
	public GameObject AnimationCamera;
    public GameObject Radar;
    public GameObject FireButtongameobject;
    public GameObject soldiertargethud;
    public GameObject startapache;
    public GameObject Player;
	public GameObject[] ENimies;
	public GameObject Soldier;
    public GameObject Parachute;

	
    private Texture CompleteTexture;
    private Texture PauseTexture;
    private Texture GameOverTexture;

    public GameObject Enemies;
	
	Texture LoadingTexture;    
    private Texture Loader;
    private Texture box;

    private int Counter;
    /// <summary>
    /// Static angles advanced in OnGUI for the two spinning box textures. Start zeroes them because
    /// statics keep their values across scene loads.
    /// </summary>
    private static int rotationAngle;
    private static int rotationAngle2;

    /// <summary>
    /// boxbool1 drives the first spinning box. Once it has drawn, it switches on boxbool2, so the
    /// counter-rotating second box is drawn as well.
    /// </summary>
    bool boxbool1, boxbool2;

    /// <summary>
    /// Seconds accumulated in OnGUI after the scene's level-clear condition holds; when it reaches
    /// 25 the next scene loads.
    /// </summary>
    float time;
	
	
	public GameObject helisound;
    /// <summary>
    /// False during the opening sequence. DeactivateCameraAnimation sets it true, which stops
    /// Update from calling that method again.
    /// </summary>
    public bool JoyStickBool;
    /// <summary>
    /// gameoverbool, levelclearbool and pausebool1 each let the matching PlayerPrefs flag
    /// (GameOver, LevelClear, Pause) be written only once. pausebool1 is re-armed when the player
    /// resumes; the other two are re-armed only by Start.
    /// </summary>
    public bool gameoverbool;
    public bool levelclearbool;
    public bool pausebool1;
    /// <summary>
    /// Static; set true on level clear and by the pause screen's restart button, and not reset to
    /// false anywhere in this class.
    /// </summary>
    public static bool restart_bool;
    bool Death_Bool;

    /// <summary>
    /// Static play-time counter in seconds. It is zeroed in Start, advanced in Update only while
    /// health is above zero and the game is not paused, and saved as Timer_Game.
    /// </summary>
    public static float timer_game;
    /// <summary>
    /// Guards the stats write, so Killed, Bullets_Counter and Timer_Game are added to their totals
    /// only once per scene load. Whichever comes first of level clear, game over or quitting to the
    /// menu does the write.
    /// </summary>
    bool once;

    public PlayerRelativeControl Player_relative;
    /// <summary>
    /// Off until the opening sequence ends; while false, Update leaves the radar's active state
    /// untouched.
    /// </summary>
    bool radar_bool;

    /// <summary>
    /// Seconds left in the skippable opening. While above zero the skip button is drawn, and a
    /// touch or click on it sets this to zero.
    /// </summary>
    float timer_animation;
    /// <summary>
    /// Lets the soldier drop, sound swap and camera switch in Update fire only once after
    /// Destruction_Heli turns True.
    /// </summary>
    bool parachute_bool;
    public GameObject Bullet_Camera, Bazoka_Camera, Apache_Camera;

    public GameObject Bullet_Hit_Sound;
    public GameObject Bullet_Mov_Sound;

    public GameObject Damage_Heli;
    /// <summary>
    /// True until Update schedules Disable_Bazoka_Camera, so the 1.5 s Invoke is queued once rather
    /// than every frame.
    /// </summary>
    bool Disable_Bazoka;

    /// <summary>
    /// Same rect as the skip button drawn in OnGUI, kept so Update can hit-test raw touches against
    /// it.
    /// </summary>
    Rect Skip_Rect;

    int i;

    public GameObject Loading_canvas;

    private Texture pause_text, game_over_text;
    /// <summary>
    /// Enemy root object: hidden in Start, shown by DeactivateCameraAnimation, and hidden again
    /// when a level is cleared.
    /// </summary>
    public GameObject Enemiess;
	
	public void Start( )
	{
        timer_animation = 0;
        Loading_canvas.SetActive(false);
        Enemiess.SetActive(false);
        once = true;
        Skip_Rect = new Rect(SW *0.05f, SH * 0.8f, SW *0.1f, SH * 0.13f);
        Disable_Bazoka = true;
        Damage_Heli.SetActive(false);
        if (Application.loadedLevelName == "Level1_2_0")
            timer_animation = 0;
        else
            timer_animation = 0;
        Bullet_Hit_Sound.SetActive(false);
        Bullet_Mov_Sound.SetActive(true);
        Bullet_Camera.SetActive(false);
        Bazoka_Camera.SetActive(true);
        Apache_Camera.SetActive(false);
        Soldier.SetActive(false);
        parachute_bool = true;
        // GAMEOVER is reset to FALSE here, so the Escape check in Update is allowed again after a
        // reload.
        PlayerPrefs.SetString("GAMEOVER", "FALSE");
        Player_relative.enabled = true;
        Death_Bool = true;
        radar_bool = false;
        Parachute.SetActive(false);
        // Update watches Destruction_Heli; resetting it keeps the soldier drop from firing at the
        // start of a reloaded scene.
        PlayerPrefs.SetString("Destruction_Heli","False");
        timer_game = 0;
        // FireButton's statics persist across scene loads, so pause is cleared here. MAX_HEALTH is
        // set to 1000 further below, which keeps OnGUI's game-over block closed.
        FireButton.Pause = false;
        gameoverbool = true;
        levelclearbool = true;
        pausebool1 = true;
        helisound.SetActive(false);
        JoyStickBool = false;
        helisound.SetActive(false);
        PlayerPrefs.SetString("PausePressed", "False");
        PlayerPrefs.SetString("GAMECOMPLETE", "FALSE");
        // Availabel_Zoom stays False until DeactivateCameraAnimation ends the opening sequence.
        PlayerPrefs.SetString("Availabel_Zoom", "False");
        // In Level1_2_0 the player object stays hidden until the opening sequence ends; in every
        // other scene it is shown at once.
        if (Application.loadedLevelName == "Level1_2_0")
            Player.SetActive(false);
        else
            Player.SetActive(true);
        startapache.SetActive(true);
        soldiertargethud.SetActive(false);
        Radar.SetActive(false);

        FireButtongameobject.SetActive(false);


        // Any stored value other than exactly True mutes all audio through the global listener
        // volume.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            AudioListener.volume = 1;
        else
            AudioListener.volume = 0;

        time = 0;

        FireButton.MAX_HEALTH = 1000;
        // Time.timeScale is global and survives scene loads. Setting it here undoes the 0 left
        // behind when the pause screen's restart button reloads the scene.
        Time.timeScale = 1;
        rotationAngle = 0;
        rotationAngle2 = 0;
        boxbool1 = false;
        boxbool2 = false;

        LoadResources();

		adcount=1;
		pauseadcount=1;
		gameoveradcount=1;
		nextleveladcount=1;

        // Clears the one-shot Pause, GameOver and LevelClear flags that this class raises later.
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("LevelClear", 0);

        levelcomplete = false;
        gamecomplete = false;

        // GamePlayGuiFlag mirrors the static gameplaygui as an int: 1 while the HUD is active, 0
        // while pause or game over is shown.
        PlayerPrefs.SetInt("GamePlayGuiFlag", 1);

        escape = false;
        gameplaygui = true;
       
      
	
	}

    /// <summary>
    /// Invoked by name 1.5 s after the first Update and switches from the bazooka camera to the
    /// bullet camera. The Invoke string must match this method's name, or the call silently does
    /// nothing.
    /// </summary>
    public void Disable_Bazoka_Camera()
    {
        Bullet_Camera.SetActive(true);
        Bazoka_Camera.SetActive(false);
    }

    /// <summary>
    /// Invoked by name 1 s after Destruction_Heli becomes True; switches the view from the bullet
    /// camera to the Apache camera.
    /// </summary>
    public void Enable_Apache_Camera()
    {
        Bullet_Camera.SetActive(false);
        Apache_Camera.SetActive(true);
    }
	/// <summary>
	/// Runs every frame. It counts down the opening, schedules the one-time camera and soldier
	/// events, gates the radar, accumulates play time and turns the Escape key into a pause
	/// request.
	/// </summary>
	public void Update( )
	{


        // The timer keeps falling below zero after a skip or expiry. Every check uses > 0 or <= 0,
        // so only its sign matters.
        timer_animation -= Time.deltaTime;
        if (timer_animation > 0)
        {
            for (i = 0; i < Input.touchCount; i++)
            {
                // Touch positions have their origin at the bottom-left, while GUI rects use the
                // top-left, so y is flipped. On a 1080-high screen a touch at y = 100 becomes 980,
                // inside Skip_Rect's vertical span of 864 to about 1004.
                if (Skip_Rect.Contains(new Vector2(Input.GetTouch(i).position.x, Screen.height - Input.GetTouch(i).position.y)))
                if(Input.GetTouch(i).phase == TouchPhase.Began)
                timer_animation = 0;
            }
        }
        if (Disable_Bazoka)
        {
            // Invoke runs on scaled time, so this camera change waits while Time.timeScale is 0.
            Invoke("Disable_Bazoka_Camera", 1.5f);
            Disable_Bazoka = false;
        }
        // Destruction_Heli is set to True outside this class. The string compare runs every frame
        // until parachute_bool is cleared, after which the && short-circuits it away.
        if (parachute_bool && PlayerPrefs.GetString("Destruction_Heli") == "True")
        {
            ActivateApache();
            parachute_bool = false;
            // Swaps the moving-bullet sound for the hit sound at the moment the soldier appears.
            Bullet_Hit_Sound.SetActive(true);
            Bullet_Mov_Sound.SetActive(false);
            Invoke("Enable_Apache_Camera",1.0f);
        }
        // Hands control to the player once, when the opening timer has run out or been skipped.
        if (timer_animation <= 0 && !JoyStickBool)
             DeactivateCameraAnimation();
         // Without braces, the else binds to the inner if. While radar_bool is false, the radar is
         // neither shown nor hidden here. Once it is true, the radar shows only while not zoomed,
         // alive, not escaped, not paused and FireButton.pausebool is true.
         if(radar_bool)
         if (!FireButton.zoom_bool && FireButton.MAX_HEALTH > 0 && !escape && !FireButton.Pause && FireButton.pausebool)
             Radar.SetActive(true);
         else
             Radar.SetActive(false);

         // Play time stops at death and during either kind of pause; at 60 fps it grows by about
         // 0.0167 per frame.
         if (FireButton.MAX_HEALTH > 0 && !escape && !FireButton.Pause)
             timer_game += Time.deltaTime;
        // Escape opens the pause screen only while no game over, level transition, objective
        // display or zoom is active. GetKey reports the key on every frame it is held, and setting
        // the same flags again has no further effect.
        if (!FireButton.gameover && !FireButton.levelbool && !FireButton.Objective_Bool && PlayerPrefs.GetString("GAMEOVER")=="FALSE" && !FireButton.zoom_bool)
             if (Input.GetKey(KeyCode.Escape))
             {

                 escape = true;
                 // Clearing FireButton.pausebool also hides the radar through the check above
                 // until resume sets it back.
                 FireButton.pausebool = false;

             }
	}
	
	
	/// <summary>
	/// Immediate-mode GUI that runs for every GUI event, so it can run more than once per frame.
	/// Its sections are independent ifs checked in order: skip button, per-scene level clear,
	/// spinning boxes, game over, then pause. Several can draw in the same call, and later ones
	/// draw on top.
	/// </summary>
	public void OnGUI( )
	{


        // Clicking this button and touching Skip_Rect in Update both zero the same timer, ending
        // the opening on the next Update.
        if (timer_animation > 0)
        {

            if (GUI.Button(new Rect(SW * 0.05f, SH * 0.8f, SW * 0.1f, SH * 0.13f), string.Empty, myskin.customStyles[37]))
                timer_animation = 0;
        }

        // Level-clear handling repeats for each scene. Once the kill threshold is met, fighting
        // stops and the loading canvas shows, the next level's unlock key is set, stats are banked
        // once and LevelClear is raised once. After time reaches 25, the next scene loads. Here
        // Level1_2_0 needs at least 4 kills and leads to Level1_2_1. Because the condition stays
        // true, every step outside the once and levelclearbool guards repeats on each call.
        if (Application.loadedLevelName == "Level1_2_0" && FireButton.killed >= 4)
        {
            
           // Clearing pausebool and disabling the fire button keep the radar hidden and stop
           // shooting during the wait.
           FireButton.pausebool = false;
           FireButtongameobject.SetActive(false);
           Enemiess.SetActive(false);

           Loading_canvas.SetActive(true);
           PlayerPrefs.SetString("Level1", "True");

           // Each total adds the value just stored; for example, Total_Killed 12 with 4 kills this
           // run becomes 16. GetInt and GetFloat return 0 for a key never saved, so totals start
           // from zero.
           if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                // Save writes to disk now rather than when the application quits.
                PlayerPrefs.Save();
                once = false;
            }
            // restart_bool is static, so the value set here stays readable after the next scene
            // loads.
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            // time starts at 0 in Start, so the 25 s wait is counted from the first call in which
            // the kill threshold holds.
            if (time >= 25)
                Application.LoadLevel("Level1_2_1");
        }


        // Strict > 5, so the sixth kill clears Level1_2_1; it unlocks Level2 and loads Level1_2_2.
        if (Application.loadedLevelName == "Level1_2_1" && FireButton.killed > 5)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

            PlayerPrefs.SetString("Level2", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {                
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_2");
        }


        // Strict > 8, so the ninth kill clears Level1_2_2; it unlocks Level3 and loads Level1_2_3.
        if (Application.loadedLevelName == "Level1_2_2" && FireButton.killed > 8)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

            PlayerPrefs.SetString("Level3", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {                
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_3");
        }

        // From Level1_2_3 through Level1_2_18, each scene clears at 10 or more kills. It unlocks
        // Level(n+1) for scene suffix n and loads the scene with suffix n+1; here that is Level4,
        // then Level1_2_4.
        if (Application.loadedLevelName == "Level1_2_3" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

            PlayerPrefs.SetString("Level4", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }

            restart_bool = true;
            if (levelclearbool)
            {                
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_4");
        }


        // Level1_2_4: 10 kills, unlocks Level5, loads Level1_2_5.
        if (Application.loadedLevelName == "Level1_2_4" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

           

            PlayerPrefs.SetString("Level5", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {                
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_5");
        }

        // Level1_2_5: 10 kills, unlocks Level6, loads Level1_2_6.
        if (Application.loadedLevelName == "Level1_2_5" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

            

            PlayerPrefs.SetString("Level6", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_6");
        }

        // Level1_2_6: 10 kills, unlocks Level7, loads Level1_2_7.
        if (Application.loadedLevelName == "Level1_2_6" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

          

            PlayerPrefs.SetString("Level7", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_7");
        }

        // Level1_2_7: 10 kills, unlocks Level8, loads Level1_2_8.
        if (Application.loadedLevelName == "Level1_2_7" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);

       

            PlayerPrefs.SetString("Level8", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_8");
        }

        // Level1_2_8: 10 kills, unlocks Level9, loads Level1_2_9.
        if (Application.loadedLevelName == "Level1_2_8" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);


            PlayerPrefs.SetString("Level9", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_9");
        }

        // Level1_2_9: 10 kills, unlocks Level10, loads Level1_2_10.
        if (Application.loadedLevelName == "Level1_2_9" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);


            PlayerPrefs.SetString("Level10", "True");
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }

            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_10");
        }

        // Level1_2_10: 10 kills, unlocks Level11, loads Level1_2_11.
        if (Application.loadedLevelName == "Level1_2_10" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level11", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_11");
        }

        // Level1_2_11: 10 kills, unlocks Level12, loads Level1_2_12.
        if (Application.loadedLevelName == "Level1_2_11" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level12", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_12");
        }

        // Level1_2_12: 10 kills, unlocks Level13, loads Level1_2_13.
        if (Application.loadedLevelName == "Level1_2_12" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level13", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }

            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_13");
        }

        // Level1_2_13: 10 kills, unlocks Level14, loads Level1_2_14.
        if (Application.loadedLevelName == "Level1_2_13" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level14", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_14");
        }

        // Level1_2_14: 10 kills, unlocks Level15, loads Level1_2_15.
        if (Application.loadedLevelName == "Level1_2_14" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level15", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_15");
        }

        // Level1_2_15: 10 kills, unlocks Level16, loads Level1_2_16.
        if (Application.loadedLevelName == "Level1_2_15" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level16", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_16");
        }

        // Level1_2_16: 10 kills, unlocks Level17, loads Level1_2_17.
        if (Application.loadedLevelName == "Level1_2_16" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level17", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }

            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_17");
        }

        // Level1_2_17: 10 kills, unlocks Level18, loads Level1_2_18.
        if (Application.loadedLevelName == "Level1_2_17" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level18", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_18");
        }

        // Level1_2_18: 10 kills, unlocks Level19, loads Level1_2_19.
        if (Application.loadedLevelName == "Level1_2_18" && FireButton.killed >= 10)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level19", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("Level1_2_19");
        }

        // Level1_2_19 needs 17 kills, unlocks Level20 and returns to the menu scene instead of
        // loading another level.
        if (Application.loadedLevelName == "Level1_2_19" && FireButton.killed >= 17)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);



            PlayerPrefs.SetString("Level20", "True");

            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("menu");
        }
        // Level1_2_20 also needs 17 kills and returns to the menu, but sets no unlock key.
        if (Application.loadedLevelName == "Level1_2_20" && FireButton.killed >= 17)
        {
            Enemiess.SetActive(false);
            FireButton.pausebool = false;
            FireButtongameobject.SetActive(false);
            Loading_canvas.SetActive(true);
        
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            restart_bool = true;
            if (levelclearbool)
            {
                PlayerPrefs.SetInt("LevelClear", 1);
                levelclearbool = false;
            }

            Radar.SetActive(false);
            time += Time.deltaTime;
            if (time >= 25)
                Application.LoadLevel("menu");
        }
        if (boxbool1)
        {
            GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));

            // The angle is an int growing by 5 per GUI call, in degrees, so the box turns a full
            // circle every 72 calls. The pivot's y uses the screen width, matching the rect's
            // SW-based y, so the square of side 0.02 * SW stays centred on the pivot at (0.85,
            // 0.05) of the width.
            rotationAngle += 5;
            GUIUtility.RotateAroundPivot(rotationAngle, new Vector2(Screen.width * 0.85f, Screen.width * 0.05f));
            GUI.DrawTexture(new Rect(SW * 0.85f - SW * 0.01f, SW * 0.05f - SW * 0.01f, SW * 0.02f, SW * 0.02f), box);
            GUI.EndGroup();
            // Once set, boxbool2 stays true even if boxbool1 later turns off.
            boxbool2 = true;
        }
        if (boxbool2)
        {
            GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));

            // The second box turns the opposite way at twice the rate, one revolution every 36
            // calls.
            rotationAngle2 += 10;
            GUIUtility.RotateAroundPivot(-rotationAngle2, new Vector2(Screen.width * 0.85f, Screen.width * 0.05f));
            GUI.DrawTexture(new Rect(SW * 0.85f - SW * 0.01f, SW * 0.05f - SW * 0.01f, SW * 0.02f, SW * 0.02f), box);
            GUI.EndGroup();
        }

        // Game over is detected only from FireButton.MAX_HEALTH reaching zero or below. This block
        // then runs on every GUI call, redrawing the dialog each time.
        if (FireButton.MAX_HEALTH <= 0)
        {
            // Disabling the movement component stops player input behind the dialog.
            Player_relative.enabled = false;
            Radar.SetActive(false);
            if (once)
            {
                PlayerPrefs.SetInt("Killed", FireButton.killed);
                PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                PlayerPrefs.SetFloat("Timer_Game", timer_game);
                PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                PlayerPrefs.Save();
                once = false;
            }
            // GameOver is raised once per scene load.
            if (gameoverbool)
            {
                PlayerPrefs.SetInt("GameOver", 1);
                gameoverbool = false;
            }
            FireButton.pausebool = false;
            GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW * 1, SH * 1), GameOverTexture);
            GUI.DrawTexture(new Rect(SW * 0.467f, SH * 0.258f, SW * 0.125f, SH * 0.0665f), game_over_text);
            // Mutes through the listener volume but leaves Time.timeScale at 1, unlike the pause
            // screen.
            AudioListener.volume = 0;
            gameplaygui = false;
            PlayerPrefs.SetInt("GamePlayGuiFlag", 0);
			// The menu button uses style 18 and the restart button style 19, the same styles as
			// the pause screen's menu and restart buttons. Restart reloads the current scene by
			// index, and Start then resets health, timers and flags.
			if( GUI.Button( new Rect(SW *0.5f,SH *0.455f,SW *0.12f,SH *0.15f), string.Empty,myskin.customStyles[18] ) )
				Application.LoadLevel("menu");
			
			if( GUI.Button( new Rect(SW *0.25f,SH *0.455f,SW *0.12f,SH *0.15f),string.Empty, myskin.customStyles[19]))
                Application.LoadLevel(Application.loadedLevel);
            
        }

        // Opens when the Escape key set escape or another script set FireButton.Pause. It is drawn
        // after the game-over block, so it lies on top if both hold.
        if (escape || FireButton.Pause)
        {

           
            // PausePressed stays True until the resume button sets it back to False.
            PlayerPrefs.SetString("PausePressed","True");

            if (pausebool1)
            {
                PlayerPrefs.SetInt("Pause", 1);
                pausebool1 = false;
            }

            // A timeScale of 0 freezes deltaTime-based movement, physics and Invoke timers. OnGUI
            // still runs, so the buttons below keep working.
            Time.timeScale = 0;
            AudioListener.volume = 0;
            gameplaygui = false;
            PlayerPrefs.SetInt("GamePlayGuiFlag", 0);
            GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW * 1, SH * 1), PauseTexture);
            GUI.DrawTexture(new Rect(SW * 0.467f, SH * 0.258f, SW * 0.125f, SH * 0.0665f), pause_text);
            

            // Resume clears both pause sources and restores the flags the pause screen changed, so
            // the screen stops drawing on the next GUI call.
            if (GUI.Button(new Rect(SW * 0.71f, SH * 0.465f, SW * 0.11f, SH * 0.13f), string.Empty, myskin.customStyles[17]))
            {
               FireButton.pausebool = true;
               pausebool1 = true;
               PlayerPrefs.SetString("PausePressed", "False");
               FireButton.Pause = false;
               escape = false;
			   gameplaygui = true;
               PlayerPrefs.SetInt("GamePlayGuiFlag",1);                

               Time.timeScale = 1;
            }

            // timeScale is reset before leaving because it carries into the menu scene. Stats are
            // banked here too, unless a level clear or game over already did it during this scene
            // load.
            if (GUI.Button(new Rect(SW * 0.23f, SH * 0.455f, SW * 0.092f, SH * 0.13f), string.Empty, myskin.customStyles[18]))
            {
                Time.timeScale = 1;
                if (once)
                {
                    PlayerPrefs.SetInt("Killed", FireButton.killed);
                    PlayerPrefs.SetInt("Total_Killed", PlayerPrefs.GetInt("Total_Killed") + PlayerPrefs.GetInt("Killed"));

                    PlayerPrefs.SetInt("Bullets_Counter", FireButton.Bullets_Counter);
                    PlayerPrefs.SetInt("Total_Bullets_Counter", PlayerPrefs.GetInt("Total_Bullets_Counter") + PlayerPrefs.GetInt("Bullets_Counter"));

                    PlayerPrefs.SetFloat("Timer_Game", timer_game);
                    PlayerPrefs.SetFloat("Total_Timer", PlayerPrefs.GetFloat("Total_Timer") + PlayerPrefs.GetFloat("Timer_Game"));
                    PlayerPrefs.Save();
                    once = false;
                }
                Application.LoadLevel("menu");
            }

            // Restart leaves timeScale at 0; Start in the reloaded scene sets it back to 1.
            if (GUI.Button(new Rect(SW * 0.465f, SH * 0.455f, SW * 0.12f, SH * 0.15f), string.Empty, myskin.customStyles[19]))
            {
                restart_bool = true;
                Application.LoadLevel(Application.loadedLevel);
            }

        }


	}

    
	
	/// <summary>
	/// Sets the gamecomplete field, which Start resets to false.
	/// </summary>
	public void GameComplete(){
        gamecomplete = true;
		                

	}
	
	/// <summary>
	/// Sets levelcomplete and logs levelClear to the console. The level-clear flow in OnGUI runs
	/// from kill counts, not from this field.
	/// </summary>
	public void LevelComplete( )
	{
		levelcomplete = true;
        print("levelClear");
		
		
	}
	
	
	
	
    /// <summary>
    /// Ends the opening sequence. It shows the player, enemies, target HUD and fire button, opens
    /// the radar gate and zoom, and hides the intro helicopter and the bullet camera. Update calls
    /// it when timer_animation is no longer positive, and setting JoyStickBool true prevents repeat
    /// calls.
    /// </summary>
    public void DeactivateCameraAnimation()
    {
        Damage_Heli.SetActive(true);
        startapache.SetActive(false);
        JoyStickBool = true;
        radar_bool = true;
        Player.SetActive(true);
        Enemiess.SetActive(true);
        Bullet_Camera.SetActive(false);
        PlayerPrefs.SetString("Availabel_Zoom", "True");
        soldiertargethud.SetActive(true);
        FireButtongameobject.SetActive(true);
    }

    /// <summary>
    /// Shows the soldier with rigidbody drag 6. After 1.5 s of scaled time, ActivateParachute
    /// raises the drag to 10, slowing the fall further, and opens the parachute.
    /// </summary>
    public void ActivateApache()
    {
        Soldier.SetActive(true);
        Soldier.rigidbody.drag = 6;
        Invoke("ActivateParachute",1.5f);
    }
    /// <summary>
    /// Hides the intro helicopter object, as DeactivateCameraAnimation also does directly.
    /// </summary>
    public void DeactivateApache()
    {
        startapache.SetActive(false);
    }
    /// <summary>
    /// Plays the legacy RunJump clip at 1.4 times speed. The clip must exist on the soldier's
    /// Animation component, because the name indexer returns null for a missing state and setting
    /// speed on it would throw.
    /// </summary>
    public void ActivateParachute()
    {
        Soldier.rigidbody.drag = 10;
        Soldier.animation.Play("RunJump");
        Soldier.animation["RunJump"].speed = 1.4f;
        Parachute.SetActive(true);

    }

    /// <summary>
    /// Loads dialog, loader and spinner textures by asset name from a Resources folder; a missing
    /// asset loads as null. PauseTexture and GameOverTexture both come from the same Dialog asset.
    /// </summary>
    public void LoadResources()
    {

       
        CompleteTexture = (Texture)Resources.Load("success", typeof(Texture));
        PauseTexture = (Texture)Resources.Load("Dialog", typeof(Texture));
        GameOverTexture = (Texture)Resources.Load("Dialog", typeof(Texture));
        LoadingTexture = (Texture)Resources.Load("loader", typeof(Texture));

        Loader = (Texture)Resources.Load("loader_background", typeof(Texture));
        box = (Texture)Resources.Load("box", typeof(Texture));

        pause_text = (Texture)Resources.Load("pause_text", typeof(Texture));
        game_over_text = (Texture)Resources.Load("game_over_text", typeof(Texture));
    }

    /// <summary>
    /// Coroutine that must be started with StartCoroutine. It turns on the platform's large
    /// activity indicator and then yields once, since WaitForSeconds(0) still resumes on a later
    /// frame. It does not stop the indicator itself.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

}
