/*
 * Runs a zombie-slicing round in Unity. callingInvoke builds the list of enabled zombie types and
 * starts zombiesCreate as a once-a-second repeating call. zombiesCreate spawns zombies through
 * short delay coroutines and schedules power-ups from a looping tick counter. OnTriggerEnter
 * reacts to each collider that enters this object's trigger: it reads the tag, adds to the static
 * Score, builds swipe combo chains, fires splash and gore effects, and applies bomb, slow-motion,
 * doubler, potion and timer pickups. State is shared through static fields (Score, time, count,
 * str_gameMode, multply, slowMotionAction, GameOver) and PlayerPrefs keys, which this class both
 * reads and writes. Awake must run first because it fills the prefab fields the other methods
 * instantiate, and both end paths set str_gameMode to "gameOver", which the spawn coroutines test
 * after their delay.
 */
using UnityEngine;
using System.Collections;

public class ZombiesCreation : MonoBehaviour
{
    /// <summary>
    /// Prefab instanced at the world origin next to nearly every hit and pickup, in some arcade
    /// cases once per cut part. LoadComboAndSplashes replaces it in Awake, so a prefab assigned in
    /// the inspector does not survive into play.
    /// </summary>
    public GameObject splashAudio_Obj;
    /// <summary>
    /// Combo badge prefab that OnTriggerEnter instances on a chain's 5th or later hit, then
    /// retextures to "3x" or "4x". The one-badge-at-a-time test searches for the "Comb" tag, so it
    /// only holds back new badges if the instances carry that tag.
    /// </summary>
    public GameObject comb_obj;
    /// <summary>
    /// Splash prefab shared by every zombie type; each use sets its instance's texture straight
    /// after Instantiate. Its roll is a whole number of degrees from 0 to 359, because the int
    /// overload of Random.Range excludes its maximum.
    /// </summary>
    public GameObject splashRedObj;
    GameObject spot_1;
    public GameObject fingerguest;
    int mm;
    /// <summary>
    /// Gore prefabs loaded in Awake from "Splash/..." paths. Each is spawned only when its own pref
    /// is 1: "BloodAndGore_1" gives a blood spot (bloodSpotsprite on a right swipe,
    /// bloodSpotsprite1 for any other swipe value), "BloodAndGore_2" the bone particle and
    /// "BloodAndGore_3" the intestine object. An unset pref reads 0 and so leaves that piece out.
    /// </summary>
    public GameObject boneParticle;
    public GameObject bloodSpotsprite;
    public GameObject bloodSpotsprite1;
    public GameObject Intestine_Obj;
    /// <summary>
    /// Enabled zombie type ids held as boxed ints 1..12. Awake replaces it with an empty list,
    /// ListZombies appends to it and ZombieInstantiate picks an entry at random, so it must be
    /// filled before the first wave coroutine spawns or no zombie appears.
    /// </summary>
    public ArrayList list;
    /// <summary>
    /// Latest zombie or power-up instance; every spawn overwrites it, so it only refers to the most
    /// recent one.
    /// </summary>
    public GameObject Obj;
    public GameObject prefab;
    /// <summary>
    /// Static round clock counted in zombiesCreate ticks. In arcade mode zombiesCreate lowers it by
    /// 1 per tick while slow motion is off, and timer pickups raise it. callingInvoke replaces the
    /// initial 10 with the "butTime" pref at each round start in either mode. OnTriggerEnter scores
    /// nothing while it is below 1, and zombiesCreate ends the round at 0 or below, so it matters
    /// in classic mode too, where this class never lowers it.
    /// </summary>
    public static int time = 10;
    public int time1;
    public int time2;
    public int time3;
    float timeToslow = 1.0f;
    /// <summary>
    /// Static tick counter shared by both modes. zombiesCreate reads it before incrementing to pick
    /// classic waves, and after incrementing to schedule power-ups. callingInvoke does not reset
    /// it; only the game-over branch of zombiesCreate and the classic bomb set it to 0, so a new
    /// round picks up the old cycle unless one of those ran.
    /// </summary>
    public static int count;
    // Normal zombies
    public GameObject zomb1;
    /// <summary>
    /// Zombie prefabs filled in Awake. The digit is the spawn id from the "zombies"+id prefs that
    /// ListZombies and ZombieInstantiate use, and it does not follow the asset names: zomb1 loads
    /// zombie_green1, zomb2 Z2_Animation, zomb3 Zombies_lady1 and zomb6 Zombies3.
    /// </summary>
    public GameObject zomb2;
    public GameObject zomb3;
    public GameObject zomb4;
    public GameObject zomb5;
    public GameObject zomb6;
    public GameObject zomb7;
    public GameObject zomb8;
    public GameObject zomb9;
    public GameObject zomb10;
    public GameObject zomb11;
    public GameObject zomb12;
    // Power ups
    public GameObject power_bomb;
    /// <summary>
    /// Power-up prefabs loaded in Awake. Two names differ from their assets: power_spider holds the
    /// Multiplyer2x prefab, whose instances zombiesCreate renames "mult", and power_slowMotion
    /// holds the Skull prefab.
    /// </summary>
    public GameObject power_slowMotion;
    public GameObject power_spider;
    public GameObject power_sliceAll;
    /// <summary>
    /// Two severed-part prefabs per zombie type, allocated and filled in Awake, where the slot
    /// pairs are listed. The slice code reads slot ger + k for ger 1 and 2, so each type's k must
    /// point at its own pair.
    /// </summary>
    public GameObject[] zombies_slices;
    /// <summary>
    /// X of the next spawn, 3 to 7 units right or left of centre. ZombieInstantiate and
    /// zombiesCreate both write it, and the power-ups in zombiesCreate use the value rolled just
    /// before them.
    /// </summary>
    public float objPos;
    public int[] zombiesArray;
    int zz;
    /// <summary>
    /// The chosen list entry as text; ZombieInstantiate parses it back to an int to select the
    /// prefab.
    /// </summary>
    string str;
    public GameObject bombPopupObj;
    public GameObject clockPopupObj;
    public GameObject skullPopupObj;
    public GameObject spiderPopupObj;
    int rand;
    /// <summary>
    /// Found by name in Start. Every popup coroutine disables its ObjectMove, so Start must have
    /// found the object before the first popup fires; nothing in this class turns that component
    /// back on.
    /// </summary>
    public GameObject bladeObject;
    /// <summary>
    /// Counts multipl2X calls since a doubler was picked up; multipl2X sets it back to 0 when it
    /// ends the doubler.
    /// </summary>
    public int mult2X;
    /// <summary>
    /// Style for both OnGUI labels. OnGUI sets its alignment before each label, so the alignment
    /// given in the inspector does not show while either label is drawn.
    /// </summary>
    public GUIStyle xStyle;
    /// <summary>
    /// Static combo flags. mega is 100 after a right-swipe zombie hit and 0 after a left one or any
    /// power-up, and combo is 100 after a left-swipe hit; Update clears them every frame as
    /// described there.
    /// </summary>
    public static int mega;
    public static int combo;
    /// <summary>
    /// Sprite grown and spun by gameOverEffect after a classic bomb. Awake falls back to the scene
    /// object named "gameOver" when none is assigned; if that search also finds nothing, the bomb
    /// branch throws when it moves the sprite.
    /// </summary>
    public GameObject spriteEffectObj;
    /// <summary>
    /// Scale factor of the bomb effect. It is set to 1 when a classic bomb is cut, raised by 0.1
    /// per gameOverEffect call and set to 0 when the effect ends.
    /// </summary>
    public float pos;
    /// <summary>
    /// Position of the last zombie sliced singly in arcade mode, for the types whose case records
    /// it.
    /// </summary>
    Vector3 splashVector3;
    GameObject splash;
    /// <summary>
    /// Static doubler flag. While true, each zombie scored in arcade mode and in the classic potion
    /// sweep gives 2 instead of 1, zombiesCreate spawns no further doubler, and OnGUI draws "2x".
    /// multipl2X sets it back to false.
    /// </summary>
    public static bool multply;
    public string touchString;
    public string CaptionText;
    public GameObject particle;
    public GameObject game;
    public GameObject game1;
    public GameObject game2;
    /// <summary>
    /// Static running score. Hits raise it, arcade bombs can cut it, and callingInvoke sets it to 0
    /// unless MainMenu.backDead is set. It is copied into the "updateScore" pref at several points.
    /// </summary>
    public static int Score;
    /// <summary>
    /// Static mode string. This class compares it with "ClassicMode", "ArcadeMode", "Video",
    /// "gameOver" and "delayGameOver", and the only value it writes is "gameOver". Any value other
    /// than "ArcadeMode" takes the classic wave path in zombiesCreate, and any value other than the
    /// two play modes makes the tag switch in OnTriggerEnter do nothing.
    /// </summary>
    public static string str_gameMode;
    /// <summary>
    /// Right-swipe and left-swipe hit chains. Each counts zombie hits in a row. A badge at 5 or
    /// more resets it, and so do a power-up hit, a hit while time is below 1, a hit with the
    /// opposite swipe, or Update.
    /// </summary>
    public int megaPack;
    public int megaPack1;
    public int hitTotal;
    public int hitTotalAlt;
    /// <summary>
    /// Scratch reference reused for almost every instanced effect. Where a texture is set, the
    /// assignment has to come on the line straight after the Instantiate it belongs to, because the
    /// next Instantiate replaces this reference.
    /// </summary>
    GameObject splsh;
    /// <summary>
    /// Static slow-motion flag. It is set when a collider tagged "slowMotion" is cut and cleared by
    /// slowMotionFun. While it is true the arcade clock holds still and OnGUI shows "Slow Motion".
    /// </summary>
    public static bool slowMotionAction;
    public Material HighlightMaterial;
    public Material ShadowMaterial;
    public Material OverlayMaterial;
    /// <summary>
    /// Static flag that gameOverEffect sets; once it is true, OnGUI draws neither label.
    /// </summary>
    public static bool GameOver;
    public static bool PlayMode1;
    /// <summary>
    /// Number of slowMotionFun calls in the current slow-motion spell.
    /// </summary>
    int slowValue;

    /// <summary>
    /// Loads the combo badge and the two splash prefabs by Resources path. The as-cast gives null
    /// when a path is missing or is not a GameObject, and the first Instantiate of that field then
    /// fails. Awake calls this before it loads anything else.
    /// </summary>
    private void LoadComboAndSplashes()
    {
        this.comb_obj = (Resources.Load("Comb") as GameObject);
        this.splashAudio_Obj = (Resources.Load("zombiesObjects/SplashAudio") as GameObject);
        this.splashRedObj = (Resources.Load("Splash/red") as GameObject);
    
    }

    /// <summary>
    /// Runs 0.5 s after zombiesCreate spawns a bomb while that mode's popup flag is 0.
    /// zombiesCreate sets "bomb_popup" to 1 in classic mode and "bomb_popup_arcade" to 1 otherwise,
    /// and this coroutine reads the same key for the same mode, so each mode shows its own tip
    /// once.
    /// </summary>
    IEnumerator bombPopup()
    {
        // WaitForSeconds uses scaled time, so this delay stalls if timeScale is already 0 when it
        // is reached.
        yield return new WaitForSeconds(0.5f);
        // The mode is read after the wait. Any mode other than classic, including "gameOver" if
        // the round ended during the 0.5 s, uses the arcade key.
        if (str_gameMode != "ClassicMode")
        {

            // The flag is only acted on while it is below 2. Writing 2 below stops the popup from
            // showing again, and pausing with timeScale 0 freezes play until the popup restores
            // it.
            if (PlayerPrefs.GetInt("bomb_popup_arcade") < 2)
            {
                // The blade's movement script is turned off so that slices cannot land while the
                // popup is up.
                bladeObject.GetComponent<ObjectMove>().enabled = false;
                // The popup comes from the "bombPopupObj" resource. The clock, potion and spider
                // popups load the same resource.
                Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
                PlayerPrefs.SetInt("bomb_popup_arcade", 2);
                Time.timeScale = 0.0f;
            }
        }
        else
        {
            // Classic mode keeps its own key, so having seen the tip in arcade mode does not hide
            // it here.
            if (PlayerPrefs.GetInt("bomb_popup") < 2)
            {
                bladeObject.GetComponent<ObjectMove>().enabled = false;
                Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
                PlayerPrefs.SetInt("bomb_popup", 2);
                Time.timeScale = 0.0f;
            }
        }
    }
    /// <summary>
    /// Started by zombiesCreate when a clock spawns while "clock_popup" is 0. Clocks spawn only
    /// outside classic mode, so one key covers both modes, and a flag already at 2 makes this
    /// coroutine do nothing after its delay.
    /// </summary>
    IEnumerator clockPopup()
    {
        yield return new WaitForSeconds(0.5f);
        // zombiesCreate moves the flag to 1 before starting this coroutine, so testing for below
        // 2, rather than for 0, is what lets the first popup through.
        if (PlayerPrefs.GetInt("clock_popup") < 2)
        {
            bladeObject.GetComponent<ObjectMove>().enabled = false;
            Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
            PlayerPrefs.SetInt("clock_popup", 2);
            // A timeScale of 0 also holds back every wave coroutine still in WaitForSeconds, and
            // every InvokeRepeating in this class, until the scale is raised again.
            Time.timeScale = 0.0f;
        }
    }
    /// <summary>
    /// StartCoroutine("potion_popup") finds this method by its name, which is also the PlayerPrefs
    /// key it reads. It runs only after zombiesCreate has spawned a potion while the flag was 0 and
    /// then set it to 1.
    /// </summary>
    IEnumerator potion_popup()
    {
        yield return new WaitForSeconds(0.5f);
        if (PlayerPrefs.GetInt("potion_popup") < 2)
        {
            bladeObject.GetComponent<ObjectMove>().enabled = false;
            Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
            PlayerPrefs.SetInt("potion_popup", 2);

            // zombiesCreate runs on scaled time, so the spawner stops ticking here as well and the
            // arcade clock stops counting down while the popup is shown.
            Time.timeScale = 0.0f;
        }
    }
    /// <summary>
    /// Started by zombiesCreate when it spawns a doubler while "spider_popup" is 0.
    /// </summary>
    IEnumerator spiderPopup()
    {
        yield return new WaitForSeconds(0.5f);
        // The spider spawns only outside classic mode, so this branch is the one zombiesCreate
        // schedules. It uses the same "spider_popup" key that zombiesCreate sets to 1.
        if (str_gameMode != "ClassicMode")
        {
            // As with the other popups, the flag already reads 1 when this check runs, so the test
            // passes once and then the 2 written below shuts it.
            if (PlayerPrefs.GetInt("spider_popup") < 2)
            {
                bladeObject.GetComponent<ObjectMove>().enabled = false;
                Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
                PlayerPrefs.SetInt("spider_popup", 2);
                Time.timeScale = 0.0f;
            }
        }
        else
        {

            if (PlayerPrefs.GetInt("spider_popup_Arcade") < 2)
            {
                bladeObject.GetComponent<ObjectMove>().enabled = false;
                Instantiate(Resources.Load("bombPopupObj"), Vector3.zero, Quaternion.identity);
                PlayerPrefs.SetInt("spider_popup_Arcade", 2);
                Time.timeScale = 0.0f;
            }

        }
    }
    /// <summary>
    /// Arcade single spawn, used when the clock reads 41..49, 51..60, 21..29 or 6..9 after that
    /// tick's decrement. The mode is tested after the delay, so if the round ended in the meantime
    /// nothing spawns.
    /// </summary>
    IEnumerator NormalZombie()
    {
        // Even this short wait moves the spawn to a later frame, after zombiesCreate has returned.
        yield return new WaitForSeconds(0.005f);
        // Both end states block the spawn. This class compares with "delayGameOver" but never
        // writes it.
        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            ZombieInstantiate();
        }
    }
    /// <summary>
    /// Arcade wave for a clock of 31..39. Each call spawns 2 or 3 zombies with equal odds, 2.5 on
    /// average.
    /// </summary>
    IEnumerator Speed_1_Zombie()
    {

        yield return new WaitForSeconds(0.75f);
        {
            // The bound is rolled again on every pass: passes 0 and 1 always run and pass 2 runs
            // only when the roll is 3, so one call spawns 2 or 3 zombies. The mode is checked on
            // each pass.
            for (int i = 0; (i < UnityEngine.Random.Range(2, 4)); i++)
            {
                if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
                {
                    ZombieInstantiate();
                }
            }
        }
    }
    /// <summary>
    /// Arcade wave for a clock of 11..19. Worked odds: 2 zombies with 1/3, 3 with 2/3 × 2/3 = 4/9
    /// and 4 with 2/3 × 1/3 = 2/9, about 2.9 per call.
    /// </summary>
    IEnumerator Speed_2_Zombie()
    {

        yield return new WaitForSeconds(0.5f);


        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            // The bound is rolled again on every pass, with values 2 to 4: passes 0 and 1 always
            // run, pass 2 runs when the roll is 3 or 4, and pass 3 only when it is 4. One call
            // spawns 2 to 4 zombies, and the mode is checked once before the loop.
            for (int i = 0; (i < UnityEngine.Random.Range(2, 5)); i++)
            {
                ZombieInstantiate();
            }
        }
    }
    /// <summary>
    /// Arcade wave for a clock of 1..4, the last stretch of a round. Re-rolling the bound gives 3
    /// zombies with 1/3, 4 with 4/9 and 5 with 2/9, about 3.9 per call.
    /// </summary>
    IEnumerator Speed_3_Zombie()
    {
        // The 0.001 s wait still defers the spawn to a later frame.
        yield return new WaitForSeconds(0.001f);


        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            // The bound is rolled again on every pass, with values 3 to 5, so one call spawns 3 to
            // 5 zombies.
            for (int i = 0; (i < UnityEngine.Random.Range(3, 6)); i++)
            {
                ZombieInstantiate();
            }
        }
    }
    /// <summary>
    /// Classic single spawn after a full second, so with zombiesCreate ticking once a second the
    /// zombie appears about one tick after it was scheduled. It is used for counts below 10 and for
    /// most counts in the higher bands.
    /// </summary>
    IEnumerator NormalZombie1()
    {
        yield return new WaitForSeconds(1f);
        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            ZombieInstantiate();
        }
    }
    /// <summary>
    /// Classic wave for counts 12, 15, 18, 24, 28, 32, 34, 38, 44, 46, 51, 54 and 57. It spawns one
    /// zombie like NormalZombie1 but after 0.75 s instead of 1 s.
    /// </summary>
    IEnumerator Speed_1_Zombie1()
    {
        yield return new WaitForSeconds(0.75f);
        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            // Random.Range(1, 2) with ints always returns 1, so this loop always spawns exactly
            // one zombie.
            for (int i = 0; (i < UnityEngine.Random.Range(1, 2)); i++)
            {
                ZombieInstantiate();
            }
        }
    }
    /// <summary>
    /// Classic wave that zombiesCreate starts for counts 35 and 49. Each of those ticks yields one
    /// or two zombies with equal odds after 0.5 s.
    /// </summary>
    IEnumerator Speed_2_Zombie1()
    {
        yield return new WaitForSeconds(0.5f);
        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            // The bound is 1 or 2 and is rolled again on every pass, so one call spawns 1 or 2
            // zombies.
            for (int i = 0; (i < UnityEngine.Random.Range(1, 3)); i++)
            {
                ZombieInstantiate();
            }
        }
    }
    /// <summary>
    /// Worked odds for the re-rolled bound: 1 zombie with 1/4, 2 with 3/8, 3 with 9/32 and 4 with
    /// 3/32.
    /// </summary>
    IEnumerator Speed_3_Zombie1()
    {
        yield return new WaitForSeconds(0.001f);
        if (str_gameMode != "gameOver" && str_gameMode != "delayGameOver")
        {
            // The bound is 1 to 4 and is rolled again on every pass, so one call spawns 1 to 4
            // zombies.
            for (int i = 0; (i < UnityEngine.Random.Range(1, 5)); i++)
            {
                ZombieInstantiate();
            }
        }
    }

    /// <summary>
    /// Unity calls this when a collider enters this object's trigger. The guard passes only outside
    /// "Video" mode while ObjectMove.touchMove is true. The hit then updates the combo chains,
    /// handles a doubler pickup whatever the mode, and finally branches on the mode and the
    /// collider's tag. Classic mode fades zombies in place and scores 1 each. Arcade mode destroys
    /// them, spawns two body parts and scores 1 or 2. A tag that matches no case changes only the
    /// chains.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        // Slices count only outside the "Video" mode and while the blade is moving. When time has
        // run out (below 1), the combo counters are reset instead of scoring.
        if (str_gameMode != "Video" && ObjectMove.touchMove == true)
        {
            if (time >= 1)
            {
                // Power-ups break a combo chain. Only zombie hits advance megaPack or megaPack1.
                if (col.gameObject.tag != "multplyer2X" && col.gameObject.tag != "slowMotion" && col.gameObject.tag != "sliceAll" && col.gameObject.tag != "bomb")
                {
                    // ObjectMove.swipe is compared as text. Only "Right" and "Left" change the
                    // chains, so any other value leaves both chains and the flags as they were.
                    if (ObjectMove.swipe == "Right")
                    {
                        // A right swipe feeds megaPack and clears the left chain. Update also
                        // clears megaPack1 every frame while the swipe is right, so the two chains
                        // never build together.
                        mega = 100;
                        // Example: five right-swipe zombie hits in a row take megaPack through 1,
                        // 2, 3, 4 and 5. On the 5th a "3x" badge drops at that zombie if no badge
                        // is showing.
                        megaPack = megaPack + 1;
                        megaPack1 = 0;
                        // A right-swipe hit zeroes combo; only a left-swipe hit sets it.
                        combo = 0;
                        // The 5th hit in a chain shows "3x" and resets the chain. The inner > 2
                        // and > 3 tests always hold when the value is 5. The "4x" branch at 6 or
                        // more can only be reached when a "Comb" was still on screen at 5 and so
                        // the chain was not reset.
                        if (megaPack == 5)
                        {
                            if (megaPack > 2)
                            {
                                if (megaPack > 3)
                                {
                                    // Only one combo badge is shown at a time. A hit while one is
                                    // up still advances the chain.
                                    if (GameObject.FindGameObjectWithTag("Comb") == null)
                                    {

                                        // The badge appears at the hit object's own position, z
                                        // included.
                                        splsh = Instantiate(comb_obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        // Reading renderer.material gives this instance its own
                                        // material copy, so changing the texture leaves the
                                        // prefab's shared material untouched.
                                        splsh.renderer.material.mainTexture = Resources.Load("3x") as Texture2D;
                                        megaPack = 0;
                                    }
                                }
                            }
                        }
                        // A separate check, not an else. After the 5th hit has reset megaPack to 0
                        // this is skipped, so a single hit shows at most one badge.
                        if (megaPack >= 6)
                        {
                            if (GameObject.FindGameObjectWithTag("Comb") == null)
                            {
                                if (megaPack > 3)
                                {
                                    splsh = Instantiate(comb_obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                    splsh.renderer.material.mainTexture = Resources.Load("4x") as Texture2D;
                                    megaPack = 0;
                                }
                            }
                        }
                    }
                    else if (ObjectMove.swipe == "Left")
                    {
                        // combo is set to 100 here, but Update clears it every frame, so it only
                        // holds until the next Update.
                        combo = 100;
                        // A left-swipe hit zeroes the right chain and mega, so changing swipe
                        // direction mid-run starts the other chain from nothing.
                        megaPack = 0;
                        mega = 0;
                        megaPack1 = megaPack1 + 1;
                        // The left chain looks for a showing badge before the count tests, the
                        // reverse of the right chain's order, with the same outcome.
                        if (megaPack1 == 5)
                        {
                            if (GameObject.FindGameObjectWithTag("Comb") == null)
                            {
                                if (megaPack1 > 2)
                                {
                                    if (megaPack1 > 3)
                                    {
                                        // Left-swipe badges are placed at z = -5 and right-swipe
                                        // ones at the hit's own z.
                                        splsh = Instantiate(comb_obj, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, -5), Quaternion.identity) as GameObject;
                                        splsh.renderer.material.mainTexture = Resources.Load("3x") as Texture2D;
                                        megaPack1 = 0;
                                    }
                                }
                            }
                        }
                        // Reached as on the right-swipe side: when a badge was still up at the 5th
                        // left hit, the next hit after it has gone shows "4x" and resets the
                        // chain.
                        if (megaPack1 >= 6)
                        {
                            if (GameObject.FindGameObjectWithTag("Comb") == null)
                            {
                                if (megaPack1 > 3)
                                {
                                    splsh = Instantiate(comb_obj, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, -5), Quaternion.identity) as GameObject;
                                    splsh.renderer.material.mainTexture = Resources.Load("4x") as Texture2D;
                                    megaPack1 = 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    mega = 0;
                    megaPack = 0;
                    megaPack1 = 0;
                }
                // Handled before the mode switch, so a doubler works in any mode that passes the
                // guard. zombiesCreate only spawns doublers outside classic mode.
                if (col.gameObject.tag == "multplyer2X")
                {

                    // The audio prefab is instanced at the origin for the pickup, as it is for
                    // zombie hits.
                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                    // The splash goes at z = -5 with a random roll so that it draws in front and
                    // no two look alike.
                    splsh = UnityEngine.Object.Instantiate(splashRedObj, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, -5f), Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                    // The doubler splash always uses the "Splash/5" texture.
                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/5") as Texture2D);

                    // A second pickup while the doubler is active adds another repeating multipl2X
                    // on the same counter. The first call that passes 15 cancels all of them.
                    if (!multply)
                    {
                        multply = true;
                    }
                    InvokeRepeating("multipl2X", 0.01f, 1f);
                    // The collider sits three levels below the pickup's root, so the root is
                    // destroyed to remove the whole pickup.
                    UnityEngine.Object.Destroy(col.transform.parent.transform.parent.transform.parent.gameObject);
                }
                // Modes other than classic and arcade get nothing more from a hit. That includes
                // "gameOver", so slices after the end of a round score nothing.
                switch (str_gameMode)
                {
                    // Classic mode scores zombie tags and handles bomb, potion and skull pickups.
                    // Timer pickups have no effect here.
                    case "ClassicMode":
                        if (col.gameObject.tag == "bomb")
                        {
                            // The bomb ends a classic round at once: the count is reset and
                            // spawning stops before the effect runs.
                            count = 0;
                            // The spawner stops at once. zombiesCreate's end check and tag sweep
                            // do not run after a classic bomb unless callingInvoke restarts it.
                            CancelInvoke("zombiesCreate");
                            // The camera tagged "cameraSecond" is shaken through a CameraMotion
                            // component added here. FindWithTag runs twice, and both calls must
                            // find that same camera.
                            GameObject.FindWithTag("cameraSecond").AddComponent<CameraMotion>();
                            GameObject.FindWithTag("cameraSecond").GetComponent<CameraMotion>().shake = true;
                            // The effect grows from a scale of 1. gameOverEffect adds 0.1 per call
                            // and stops after 20, which takes about 190 calls.
                            pos = 1;
                            // The effect sprite is moved onto the bomb so that it grows from where
                            // the bomb was cut.
                            spriteEffectObj.transform.position = col.gameObject.transform.position;
                            // Destroy takes effect at the end of the frame, so col is still
                            // readable by the tag checks that follow.
                            Destroy(col.gameObject);
                            InvokeRepeating("gameOverEffect", 0.01f, 0.001f);

                        }
                        if (col.gameObject.tag == "sliceAll")
                        {
                            // The spatter is made at (0, 0, 1) in world space and then parented to
                            // the object named "Camera". Setting localPosition after the parenting
                            // puts it one unit along that camera's forward axis, so it stays in
                            // front of the camera.
                            GameObject obj = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(0, 0, 1), Quaternion.identity) as GameObject;
                            // GameObject.Find needs an active object named "Camera"; if none
                            // exists, this assignment throws.
                            obj.transform.parent = GameObject.Find("Camera").transform;
                            obj.transform.localPosition = new Vector3(0, 0, 1);
                            UnityEngine.Object.Destroy(col.gameObject);

                            // The classic potion sweep covers only three tags, zombileLady,
                            // zombileGreen1 and Zombies2, so other zombie types stay on screen.
                            // FindGameObjectsWithTag returns only active objects that still carry
                            // the tag, so zombies already untagged by an earlier slice are left
                            // out.
                            GameObject[] arrGameObj = GameObject.FindGameObjectsWithTag("zombileLady");
                            // Store length of array
                            int arrLength = arrGameObj.Length;
                            // The outer foreach and the inner for both cover the same array, so
                            // each object is handled n times. For example, 3 ladies give 9 points,
                            // or 18 while the doubler is on, and each gets FadeBool/FadeIn three
                            // times.
                            foreach (UnityEngine.Object gameObj in arrGameObj)
                            {
                                for (int j = 0; j < arrLength; j++)
                                {

                                    if (multply == true)
                                    {
                                        Score = Score + 2;
                                    }
                                    else 
                                    {
                                        Score = Score + 1;
                                    }
                                    PlayerPrefs.SetInt("updateScore", Score);
                                    // Each swept zombie needs a child "anim" with a child "part"
                                    // that has a renderer. If either is missing, the chained
                                    // lookup throws and the rest of the sweep is skipped.
                                    arrGameObj[j].gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.shader = Shader.Find("Transparent/Diffuse");
                                    // SendMessage uses the RequireReceiver default, so the zombie
                                    // needs components with FadeBool and FadeIn methods or Unity
                                    // logs an error.
                                    arrGameObj[j].gameObject.SendMessage("FadeBool");
                                    arrGameObj[j].SendMessage("FadeIn");
                                    // Untagging keeps later tag searches from finding a zombie
                                    // that is already fading out.
                                    arrGameObj[j].tag = "Untagged";
                                    // One audio prefab is instanced per inner pass, so n zombies
                                    // of one tag make n × n audio instances.
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    // Removing the collider stops the fading body from being
                                    // sliced again.
                                    UnityEngine.Object.Destroy(arrGameObj[j].transform.GetComponent<CapsuleCollider>());
                                }
                            }
                            // Worked total with the doubler on: 2 ladies, 1 green zombie and no
                            // Zombies2 give 2 × 2 × 2 + 1 × 1 × 2 = 10 points.
                            GameObject[] arrGameObj1 = GameObject.FindGameObjectsWithTag("zombileGreen1");
                            // Store length of array
                            int arrLength1 = arrGameObj1.Length;
                            foreach (UnityEngine.Object gameObj in arrGameObj1)
                            {

                                for (int j = 0; j < arrLength1; j++)
                                {
                                    if (multply == true)
                                    {
                                        Score = Score + 2;
                                    }
                                    else
                                    {
                                        Score = Score + 1;
                                    }
                                    PlayerPrefs.SetInt("updateScore", Score);
                                    arrGameObj1[j].gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.shader = Shader.Find("Transparent/Diffuse");
                                    arrGameObj1[j].gameObject.SendMessage("FadeBool");
                                    arrGameObj1[j].SendMessage("FadeIn");
                                    arrGameObj1[j].tag = "Untagged";
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    UnityEngine.Object.Destroy(arrGameObj1[j].transform.GetComponent<CapsuleCollider>());
                                }
                            }
                            // Zombies2 is the third and last tag of the classic sweep. Its block
                            // matches the two above.
                            GameObject[] arrGameObj2 = GameObject.FindGameObjectsWithTag("Zombies2");
                            int arrLength2 = arrGameObj2.Length;
                            foreach (UnityEngine.Object gameObj in arrGameObj2)
                            {
                                for (int j = 0; j < arrLength2; j++)
                                {
                                    if (multply == true)
                                    {
                                        Score = Score + 2;
                                    }
                                    else
                                    {
                                        Score = Score + 1;
                                    }
                                    PlayerPrefs.SetInt("updateScore", Score);
                                    arrGameObj2[j].gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.shader = Shader.Find("Transparent/Diffuse");
                                    arrGameObj2[j].gameObject.SendMessage("FadeBool");
                                    arrGameObj2[j].SendMessage("FadeIn");
                                    arrGameObj2[j].tag = "Untagged";
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    UnityEngine.Object.Destroy(arrGameObj2[j].transform.GetComponent<CapsuleCollider>());
                                }
                            }

                        }

                        // The classic skull does what the arcade one does. It resets the
                        // slow-motion counter, swaps the "GameManger" AudioSource to the
                        // "slomotion" clip, halves timeScale, and starts slowMotionFun once per
                        // scaled second with its first call after 0.1 s.
                        if (col.gameObject.tag == "slowMotion")
                        {
                            slowValue = 0;
                            slowMotionAction = true;
                            Destroy(col.gameObject);
                            // The clip is cleared before the new one is set. slowMotionFun later
                            // checks whether a clip is still set to decide whether to restore the
                            // music.
                            GameObject.Find("GameManger").GetComponent<AudioSource>().clip = null;
                            GameObject.Find("GameManger").GetComponent<AudioSource>().clip = (Resources.Load("Zombie sounds/slomotion") as AudioClip);
                            GameObject.Find("GameManger").GetComponent<AudioSource>().Play();
                            // Here timeScale is set after the clip starts, the reverse of the
                            // arcade order. Both reach half speed before slowMotionFun is
                            // scheduled.
                            Time.timeScale = 0.5f;
                            InvokeRepeating("slowMotionFun", 0.1f, 1);
                        }

                        // In classic mode a single slice always scores exactly 1. The doubler does
                        // not apply here, unlike the potion sweep above.
                        if (col.gameObject.tag == "Zombies12" || col.gameObject.tag == "Zombies11" || col.gameObject.tag == "Zombies10" || col.gameObject.tag == "Zombies9" || col.gameObject.tag == "Zombies8" || col.gameObject.tag == "Zombies7" || col.gameObject.tag == "Zombies" || col.gameObject.tag == "Zombies5" || col.gameObject.tag == "Zombies3" || col.gameObject.tag == "Zombies2" || col.gameObject.tag == "zombies4" || (col.gameObject.tag == "zombileLady" || col.gameObject.tag == "zombileGreen1"))
                        {
                            // Each case sets only the splash texture for its type and instances
                            // the audio prefab; the steps after the switch do the fading and
                            // scoring. A collider tagged "Zombies" passes the test above but has
                            // no case, so it fades and scores without a splash.
                            switch (col.gameObject.tag)
                            {
                                case "zombileLady":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    // This splash keeps the zombie's own z, unlike the doubler
                                    // splash, which is placed at z = -5.
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z5") as Texture2D);
                                    break;
                                case "zombileGreen1":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z1_1") as Texture2D);
                                    break;
                                // Zombies2 shares the "Splash/Z1_1" texture with the green zombie.
                                case "Zombies2":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z1_1") as Texture2D);
                                    break;
                                case "zombies4":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z4_1") as Texture2D);
                                    break;
                                case "Zombies5":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z3_1") as Texture2D);
                                    break;
                                case "Zombies3":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                    break;
                                case "Zombies7":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z7") as Texture2D);
                                    break;
                                case "Zombies8":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z8") as Texture2D);
                                    break;
                                case "Zombies9":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z9") as Texture2D);
                                    break;
                                case "Zombies10":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z10") as Texture2D);
                                    break;
                                case "Zombies11":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z11") as Texture2D);
                                    break;
                                case "Zombies12":
                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z12") as Texture2D);
                                    break;
                            }
                            // The shader is switched to Transparent/Diffuse so that FadeIn can
                            // lower the alpha. The collider is then removed so that the zombie
                            // scores only once.
                            col.gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.shader = Shader.Find("Transparent/Diffuse");
                            // Sent through the collider. SendMessage calls every matching method
                            // on the components of the collider's object.
                            col.SendMessage("FadeBool");
                            col.SendMessage("FadeIn");
                            UnityEngine.Object.Destroy(col.gameObject.GetComponent<CapsuleCollider>());
                            Score++;
                            PlayerPrefs.SetInt("updateScore", Score);
                        }
                        break;

                    // Arcade mode scores everything through one switch on the tag. A tag with no
                    // case here, such as a doubler already handled above, passes through
                    // untouched.
                    case "ArcadeMode":
                        {
                            // Arcade hits destroy the zombie outright and put two part prefabs in
                            // its place, where classic mode fades the zombie. Timer pickups are
                            // only acted on in this mode.
                            switch (col.gameObject.tag)
                            {
                                case "sliceAll":
                                    {
                                        // Slicing the potion uses up one owned potion and disarms
                                        // any further potion for this round.
                                        if (PlayerPrefs.GetInt("sliceAllPortion") == 1)
                                        {
                                            PlayerPrefs.SetInt("sliceAllPortion", 0);
                                            // Example: with 3 potions owned and the flag at 1,
                                            // slicing this potion leaves 2 owned and the flag at
                                            // 0.
                                            PlayerPrefs.SetInt("sliceAllCount", PlayerPrefs.GetInt("sliceAllCount") - 1);
                                        }
                                        // Each tag block below follows one pattern. It finds that
                                        // tag's objects, then for each one scores 1 (2 with the
                                        // doubler), drops a spatter at the potion's x and y with z
                                        // = -2, places a splash, optional gore, a blood particle
                                        // and the type's two parts at that zombie, and destroys
                                        // it. All twelve zombie tags are swept, in a fixed order
                                        // that starts with the ladies.
                                        GameObject[] arrGameObj = GameObject.FindGameObjectsWithTag("zombileLady");
                                        // Store length of array
                                        int arrLength = arrGameObj.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj)
                                        {

                                            // Each pass scores 1 (or 2 with the doubler) and the
                                            // inner loop destroys one lady from the end of the array.
                                            if (arrLength > 0)
                                            {
                                                if (multply == true)
                                                {
                                                    Score = Score + 2;
                                                }
                                                else 
                                                {
                                                    Score = Score + 1;
                                                }
                                                // The spatter sits at the potion's position, not the
                                                // zombie's, so every swept zombie adds a spatter at
                                                // that one spot.
                                                Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                                // arrLength counts down here, so each pass works on
                                                // the last lady not yet handled.
                                                for (int i1 = 1; i1 > 0; i1--)
                                                {
                                                    splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                                    // arrLength - 1 is the next index to handle, so the
                                                    // ladies are taken from the end of the array towards
                                                    // the start.
                                                    splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                                    splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z3_1") as Texture2D);
                                                    // The three gore prefs are read separately, so any
                                                    // mix of blood spot, bone and intestine can appear
                                                    // on one zombie.
                                                    if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                                    {
                                                        if (ObjectMove.swipe == "Right")
                                                        {
                                                            splsh = Instantiate(bloodSpotsprite, arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                        }
                                                        else
                                                        {
                                                            splsh = Instantiate(bloodSpotsprite1, arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                        }
                                                    }
                                                    if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                                    {
                                                        splsh = Instantiate(boneParticle, arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                    }
                                                    if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                                    {
                                                        splsh = Instantiate(Intestine_Obj, arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                    }
                                                    // The particle gets a random x tilt of 0..359 and a
                                                    // y of 45..89 degrees, since the int Range excludes
                                                    // its maximum. ParticleRenderer is the legacy
                                                    // particle component, and its first material takes
                                                    // the type's particle texture.
                                                    splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                                    (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                                    // Slots 0 and 1 are the lady's two parts.
                                                    for (int ger = 1; ger <= 2; ger++)
                                                    {
                                                        game2 = Instantiate(zombies_slices[ger - 1], arrGameObj[arrLength - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                                    }
                                                    UnityEngine.Object.Destroy(arrGameObj[arrLength - 1]);
                                                    arrLength--;
                                                }

                                            }
                                        }
                                        // As with the ladies, each pass handles one object from
                                        // the end of the array, so each zombie scores 1 (or 2).
                                        GameObject[] arrGameObj1 = GameObject.FindGameObjectsWithTag("zombileGreen1");
                                        // arrLength1 drops by one per foreach pass, so pass k
                                        // handles element Length - k and each green zombie is
                                        // visited once.
                                        int arrLength1 = arrGameObj1.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj1)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else 
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z1_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z1") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                // ger + 1 selects slots 2 and 3, the green parts.
                                                game2 = Instantiate(zombies_slices[ger + 1], arrGameObj1[arrLength1 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj1[arrLength1 - 1]);
                                            arrLength1--;
                                        }
                                        GameObject[] arrGameObj2 = GameObject.FindGameObjectsWithTag("Zombies2");
                                        int arrLength2 = arrGameObj2.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj2)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z1_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z1") as Texture2D;
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                // ger + 3 picks slots 4 and 5, the Zombies2 parts.
                                                game2 = Instantiate(zombies_slices[ger + 3], arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            // The zombie is destroyed before its gore is placed.
                                            // Destroy is deferred, so its position is still valid
                                            // for the lines below.
                                            UnityEngine.Object.Destroy(arrGameObj2[arrLength2 - 1]);
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj2[arrLength2 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            // Zombies2 lowers its index at the very end of the
                                            // pass, after the gore lines that still read it.
                                            arrLength2--;

                                        }
                                        // zombies4 uses slots 6 and 7 and the Z4 splash and
                                        // particle textures.
                                        GameObject[] arrGameObj3 = GameObject.FindGameObjectsWithTag("zombies4");
                                        int arrLength3 = arrGameObj3.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj3)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z4_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z4") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 5], arrGameObj3[arrLength3 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj3[arrLength3 - 1]);
                                            arrLength3--;
                                        }
                                        // Zombies5 uses slots 8 and 9, the Z3_1 splash and the
                                        // Particle_Z5 particle texture.
                                        GameObject[] arrGameObj4 = GameObject.FindGameObjectsWithTag("Zombies5");
                                        int arrLength4 = arrGameObj4.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj4)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z3_1") as Texture2D);
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            // Zombies5 places its blood particle after the gore,
                                            // where the blocks above place it before.
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z5") as Texture2D;
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 7], arrGameObj4[arrLength4 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj4[arrLength4 - 1]);
                                            arrLength4--;
                                        }
                                        // Zombies3 uses slots 10 and 11, the Z6_1 splash and the
                                        // Particle_Z6 texture.
                                        GameObject[] arrGameObj5 = GameObject.FindGameObjectsWithTag("Zombies3");
                                        int arrLength5 = arrGameObj5.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj5)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z6") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 9], arrGameObj5[arrLength5 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj5[arrLength5 - 1]);
                                            arrLength5--;
                                        }
                                        // Repeated Destroy calls on col are harmless, because the
                                        // object stays valid until the end of the frame.
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        // Zombies7 uses slots 12 and 13. Its splash shares the
                                        // Z6_1 texture with Zombies3, and its particle uses
                                        // Particle_Z7.
                                        GameObject[] arrGameObj6 = GameObject.FindGameObjectsWithTag("Zombies7");
                                        int arrLength6 = arrGameObj6.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj6)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z7") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 11], arrGameObj6[arrLength6 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj6[arrLength6 - 1]);
                                            arrLength6--;
                                        }
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        // Zombies8 uses slots 14 and 15 with the "New Splash"
                                        // Splash_Z8 texture and Particle_Z8.
                                        GameObject[] arrGameObj7 = GameObject.FindGameObjectsWithTag("Zombies8");
                                        int arrLength7 = arrGameObj7.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj7)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {

                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z8") as Texture2D);
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z8") as Texture2D;
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 13], arrGameObj7[arrLength7 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj7[arrLength7 - 1]);
                                            arrLength7--;
                                        }
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        // Zombies9 uses slots 16 and 17 with Splash_Z9 and
                                        // Particle_Z9.
                                        GameObject[] arrGameObj8 = GameObject.FindGameObjectsWithTag("Zombies9");
                                        int arrLength8 = arrGameObj8.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj8)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z9") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z9") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 15], arrGameObj8[arrLength8 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj8[arrLength8 - 1]);
                                            arrLength8--;
                                        }
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        // Zombies10 uses slots 18 and 19 with Splash_Z10 and
                                        // Particle_Z10.
                                        GameObject[] arrGameObj9 = GameObject.FindGameObjectsWithTag("Zombies10");
                                        int arrLength9 = arrGameObj9.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj9)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z10") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z10") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 17], arrGameObj9[arrLength9 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj9[arrLength9 - 1]);
                                            arrLength9--;
                                        }
                                        UnityEngine.Object.Destroy(col.gameObject);

                                        // arrGameObj11 pairs with arrLength10. The numbers in the
                                        // two names differ, but both belong to Zombies11, which
                                        // uses slots 20 and 21.
                                        GameObject[] arrGameObj11 = GameObject.FindGameObjectsWithTag("Zombies11");
                                        // Store length of array
                                        int arrLength10 = arrGameObj11.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj11)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z11") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z11") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }

                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 19], arrGameObj11[arrLength10 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj11[arrLength10 - 1]);
                                            arrLength10--;
                                        }
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        // Zombies12 uses slots 22 and 23, the last filled entries
                                        // of zombies_slices. Its splash uses Z6_1 and its particle
                                        // Particle_Z12.
                                        GameObject[] arrGameObj12 = GameObject.FindGameObjectsWithTag("Zombies12");
                                        int arrLength11 = arrGameObj12.Length;
                                        foreach (UnityEngine.Object gameObj in arrGameObj12)
                                        {
                                            if (multply == true)
                                            {
                                                Score = Score + 2;
                                            }
                                            else
                                            {
                                                Score = Score + 1;
                                            }
                                            Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity);
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashRedObj, arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                            splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                            splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                            (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Particle_Z12") as Texture2D;
                                            if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                            {
                                                if (ObjectMove.swipe == "Right")
                                                {
                                                    splsh = Instantiate(bloodSpotsprite, arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                                else
                                                {
                                                    splsh = Instantiate(bloodSpotsprite1, arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                                }
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                            {
                                                splsh = Instantiate(boneParticle, arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                            {
                                                splsh = Instantiate(Intestine_Obj, arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            for (int ger = 1; ger <= 2; ger++)
                                            {
                                                game2 = Instantiate(zombies_slices[ger + 21], arrGameObj12[arrLength11 - 1].gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(-90, -100), col.transform.rotation.y, col.transform.rotation.z)) as GameObject;
                                            }
                                            UnityEngine.Object.Destroy(arrGameObj12[arrLength11 - 1]);
                                            arrLength11--;
                                        }
                                        // The potion's position is last needed for the spatters
                                        // above, and it is passed to Destroy once more here.
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        break;
                                    }
                                // Timer pickups only raise the shared clock. They have effect only
                                // in arcade mode, where the clock counts down each tick.
                                case "timer1":
                                    {
                                        // The timer pickups add 2, 5 or 7 seconds to the shared
                                        // arcade clock.
                                        time = time + 2;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                        break;
                                    }

                                case "timer2":
                                    // time2 and time3 are only reset here. Once one has gone above
                                    // 2, its "timeObjN" flag is cleared as well.
                                    if (time2 > 2)
                                    {
                                        // time2 is only compared and reset here. Clearing
                                        // "timeObj2" happens only once it is above 2.
                                        PlayerPrefs.SetInt("timeObj2", 0);
                                        time2 = 0;
                                    }
                                    time = time + 5;
                                    UnityEngine.Object.Destroy(col.gameObject);
                                    break;

                                // Example: at time 8, a timer3 pickup makes it 15. The next tick
                                // lowers it to 14 and so starts Speed_2_Zombie instead of
                                // NormalZombie.
                                case "timer3":
                                    if (time3 > 2)
                                    {
                                        PlayerPrefs.SetInt("timeObj3", 0);
                                        time3 = 0;
                                    }
                                    time = time + 7;
                                    UnityEngine.Object.Destroy(col.gameObject);
                                    break;

                                // Worked cases. Score 7 with no packs drops to max(7 - 10, 0) = 0
                                // and the penalty text shows. Score 25 with 2 packs stays 25, the
                                // packs drop to 1, and no text shows. Score 0 stays 0 with no pack
                                // spent, and the text shows only if no packs were owned.
                                case "bomb":
                                    // Without bomb packs a bomb costs 10 points, down to no less
                                    // than 0. At a score of 0 or less no pack is spent.
                                    int bombPacks = PlayerPrefs.GetInt("bombPacksCount");
                                    if (Score > 0)
                                    {
                                        if (PlayerPrefs.GetInt("bombPacksCount") < 1)
                                        {
                                            Score = Mathf.Max(Score - 10, 0);
                                        }
                                        else
                                        {
                                            PlayerPrefs.SetInt("bombPacksCount", PlayerPrefs.GetInt("bombPacksCount") - 1);
                                        }
                                    }
                                    else
                                    {
                                        Score = 0;
                                    }
                                    // The score is saved whichever branch ran.
                                    PlayerPrefs.SetInt("updateScore", Score);
                                    // The pack count from before the bomb, so spending the last
                                    // pack shows no penalty text.
                                    if (bombPacks < 1)
                                    {
                                        // The "zombiesObjects/text" prefab appears where the bomb
                                        // was cut.
                                        Instantiate(Resources.Load("zombiesObjects/text"), col.gameObject.transform.position, Quaternion.identity);
                                    }
                                    UnityEngine.Object.Destroy(col.gameObject);
                                    break;
                                case "slowMotion":
                                    // Slow motion halves timeScale. slowMotionFun is then called
                                    // every scaled second and restores speed on its 6th call,
                                    // about 5 scaled seconds or 10 real seconds later.
                                    Time.timeScale = 0.5f;
                                    slowValue = 0;
                                    slowMotionAction = true;
                                    Destroy(col.gameObject);
                                    GameObject.Find("GameManger").GetComponent<AudioSource>().clip = null;
                                    GameObject.Find("GameManger").GetComponent<AudioSource>().clip = (Resources.Load("Zombie sounds/slomotion") as AudioClip);
                                    GameObject.Find("GameManger").GetComponent<AudioSource>().Play();
                                    // A second skull cut before slowMotionFun ends starts another
                                    // repeating call. With two running, slowValue rises twice per
                                    // scaled second, and the first CancelInvoke stops both.
                                    InvokeRepeating("slowMotionFun", 0.1f, 1);
                                    break;
                                // The single-slice cases below share one sequence: score, spatter
                                // at z = -2, two parts, splash, optional gore from the
                                // BloodAndGore prefs, blood particle, then destroying the zombie.
                                // The slot pair and textures change per case. The green zombie
                                // uses slots 2 and 3 and the Z2 textures.
                                case "zombileGreen1":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            // Single-slice parts use a fixed rotation of 270
                                            // degrees about x, where the potion sweep gives them a
                                            // random tilt.
                                            game2 = Instantiate(zombies_slices[ger + 1], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z2_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                // Logs the object's name, tab-prefixed, on green
                                                // hits whose swipe is not "Right".
                                                Debug.Log("\t" + col.gameObject.name);
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z2") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                case "zombies4":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        // zombies4 uses slots 6 and 7 and the Z4 textures, and
                                        // instances its splash before the audio prefab.
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 5], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z4_1") as Texture2D);
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z4") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                // The lady uses slots 0 and 1 and the Z3 splash and particle
                                // textures.
                                case "zombileLady":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        // This case writes "updateScore" straight after scoring.
                                        PlayerPrefs.SetInt("updateScore", Score);
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger - 1], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z3_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                Debug.Log("\t" + col.gameObject.name);
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }

                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                case "Zombies2":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        // Untagging at once keeps a potion sweep in the same frame
                                        // from finding and scoring this zombie again.
                                        col.tag = "Untagged";
                                        // These stored rotations are only written here and are
                                        // read elsewhere.
                                        PlayerPrefs.SetFloat("X_rotation1", col.transform.rotation.x);
                                        PlayerPrefs.SetFloat("Y_rotation1", 180);
                                        PlayerPrefs.SetFloat("Z_rotation1", 0);
                                        // Each of the two part spawns also instances the audio
                                        // prefab, so a Zombies2 cut makes two audio instances.
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 3], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        // splashVector3 keeps this zombie's position after the
                                        // zombie is destroyed.
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z1_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z1") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                // Zombies3 uses slots 10 and 11, the Z6_1 splash and the Z6
                                // particle, and instances the audio prefab once.
                                case "Zombies3":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else 
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        // As for Zombies2, untagging at once keeps a potion sweep
                                        // from finding this zombie again.
                                        col.tag = "Untagged";
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        PlayerPrefs.SetFloat("X_rotation2", col.transform.rotation.x);
                                        PlayerPrefs.SetFloat("Y_rotation2", 180);
                                        // These store quaternion components rather than angles: X
                                        // gets rotation.x and Z gets rotation.y, with Y fixed at
                                        // 180.
                                        PlayerPrefs.SetFloat("Z_rotation2", col.transform.rotation.y);
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 9], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z6") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;

                                // Zombies5 uses slots 8 and 9 and the Z3 textures. It instances
                                // the audio prefab once per part and once more after the gore,
                                // three times in all.
                                case "Zombies5":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 7], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z3_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                // Zombies7 uses slots 12 and 13, the Z6_1 splash and the Z6
                                // particle, with three audio instances, like Zombies5.
                                case "Zombies7":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 11], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/Z6_1") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }

                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }

                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z6") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;

                                // Zombies8 uses slots 14 and 15 and the Splash_Z8 splash, but the
                                // Z3 particle texture. It instances the audio prefab twice after
                                // the gore.
                                case "Zombies8":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 13], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z8") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;

                                // Zombies9 uses slots 16 and 17, the Splash_Z9 splash and the Z3
                                // particle, with audio instanced once per part and once more.
                                case "Zombies9":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 15], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z9") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;

                                // Zombies10 uses slots 18 and 19, the Splash_Z10 splash and the Z3
                                // particle, with one audio instance.
                                case "Zombies10":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 17], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z10") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                // Zombies11 uses slots 20 and 21, the Splash_Z11 splash and the
                                // "New Splash/Particle_Z1" particle texture, and instances its
                                // audio right after the splash.
                                case "Zombies11":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 19], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;

                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z11") as Texture2D);
                                        splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/New Splash/Particle_Z1") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                                // Zombies12 uses slots 22 and 23, the Splash_Z12 splash and the Z3
                                // particle, with one audio instance per part.
                                case "Zombies12":
                                    {
                                        if (multply == true)
                                        {
                                            Score = Score + 2;
                                        }
                                        else
                                        {
                                            Score = Score + 1;
                                        }
                                        spot_1 = Instantiate(Resources.Load("bloodSpatterObj"), new Vector3(col.gameObject.transform.position.x, col.transform.position.y, -2), Quaternion.identity) as GameObject;
                                        col.tag = "Untagged";
                                        for (int ger = 1; ger <= 2; ger++)
                                        {
                                            game2 = Instantiate(zombies_slices[ger + 21], col.gameObject.transform.position, Quaternion.Euler(270, 0, 0)) as GameObject;
                                            splsh = UnityEngine.Object.Instantiate(splashAudio_Obj, Vector3.zero, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(splashRedObj, col.gameObject.transform.position, Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 360))) as GameObject;
                                        splashVector3 = col.gameObject.transform.position;
                                        splsh.renderer.material.mainTexture = (Resources.Load("Splash/New Splash/Splash_Z12") as Texture2D);
                                        if (PlayerPrefs.GetInt("BloodAndGore_1") == 1)
                                        {
                                            if (ObjectMove.swipe == "Right")
                                            {
                                                splsh = Instantiate(bloodSpotsprite, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                            else
                                            {
                                                splsh = Instantiate(bloodSpotsprite1, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                            }
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_2") == 1)
                                        {
                                            splsh = Instantiate(boneParticle, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        if (PlayerPrefs.GetInt("BloodAndGore_3") == 1)
                                        {
                                            splsh = Instantiate(Intestine_Obj, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                                        }
                                        splsh = UnityEngine.Object.Instantiate(Resources.Load("Splash/Blood_particle"), col.gameObject.transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(45, 90), 0)) as GameObject;
                                        (splsh.GetComponent<ParticleRenderer>()).materials[0].mainTexture = Resources.Load("Splash/Z3") as Texture2D;
                                        UnityEngine.Object.Destroy(col.gameObject);
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            else
            {
                megaPack = 0;
                megaPack1 = 0;
                mega = 0;
            }
        }
    }


    /// <summary>
    /// Every prefab field is reloaded from Resources here, replacing any inspector value. The
    /// exception is spriteEffectObj, which is only filled when it is empty.
    /// </summary>
    void Awake()
    {
        // LoadComboAndSplashes runs first so that the comb and splash prefabs are loaded before
        // any trigger can fire.
        LoadComboAndSplashes();
        // Gore prefabs are loaded whatever the BloodAndGore prefs say. The prefs are read at each
        // hit, so changing one takes effect without reloading.
        bloodSpotsprite = Resources.Load("Splash/bloodGore") as GameObject;
        bloodSpotsprite1 = Resources.Load("Splash/bloodGore1") as GameObject;
        boneParticle = Resources.Load("Splash/Bone_Particle") as GameObject;
        Intestine_Obj = Resources.Load("Splash/Intestine_Obj") as GameObject;
        // A fresh empty list on each Awake; ListZombies fills it when callingInvoke runs.
        list = new ArrayList();
        // A value set in the inspector is kept. Otherwise the scene object named "gameOver" is
        // used as the bomb effect sprite.
        if (spriteEffectObj == null)
        {
            spriteEffectObj = GameObject.Find("gameOver");
        }
        // The "backBg" pref is set to 1 every time this component wakes.
        PlayerPrefs.SetInt("backBg", 1);
        // Ids map to prefabs as in ZombieInstantiate. If a path here loads nothing, the field is
        // null and any spawn of that id fails in Instantiate.
        zomb1 = Resources.Load("zombiesObjects/zombie_green1") as GameObject;
        zomb3 = Resources.Load("zombiesObjects/Zombies_lady1") as GameObject;
        zomb2 = Resources.Load("zombiesObjects/Z2_Animation") as GameObject;
        zomb4 = Resources.Load("zombiesObjects/zombie4") as GameObject;
        zomb6 = Resources.Load("zombiesObjects/Zombies3") as GameObject;
        zomb5 = Resources.Load("zombiesObjects/Zombies5") as GameObject;
        zomb7 = Resources.Load("zombiesObjects/Zombies7") as GameObject;
        zomb8 = Resources.Load("zombiesObjects/Zombies8") as GameObject;
        zomb9 = Resources.Load("zombiesObjects/Zombies9") as GameObject;
        zomb10 = Resources.Load("zombiesObjects/Zombies10") as GameObject;
        zomb11 = Resources.Load("zombiesObjects/Zombies11") as GameObject;
        zomb12 = Resources.Load("zombiesObjects/Zombies12") as GameObject;
        // "bomb" sits at the Resources root, while the other power-ups come from zombiesObjects.
        power_bomb = Resources.Load("bomb") as GameObject;
        power_sliceAll = Resources.Load("zombiesObjects/Potion") as GameObject;
        power_spider = Resources.Load("zombiesObjects/Multiplyer2x") as GameObject;
        power_slowMotion = Resources.Load("zombiesObjects/Skull") as GameObject;
        // There are 25 slots but only 0..23 are filled. Each type owns two consecutive slots,
        // which the slice code reaches as ger + k with ger 1..2: lady 0-1, green 2-3, Zombies2
        // 4-5, zombies4 6-7, Zombies5 8-9, Zombies3 10-11, Zombies7 12-13, Zombies8 14-15,
        // Zombies9 16-17, Zombies10 18-19, Zombies11 20-21, Zombies12 22-23.
        zombies_slices = new GameObject[25];
        // Slot 24 stays null. The highest index the slice code reaches is ger + 21 with ger 2,
        // that is 23.
        zombies_slices[0] = Resources.Load("zombiesObjects/part_lady1") as GameObject;
        zombies_slices[1] = Resources.Load("zombiesObjects/part_lady2") as GameObject;
        zombies_slices[2] = Resources.Load("zombiesObjects/part_green1") as GameObject;
        zombies_slices[3] = Resources.Load("zombiesObjects/part_green2") as GameObject;
        zombies_slices[4] = Resources.Load("zombiesObjects/Z2_Body1") as GameObject;
        zombies_slices[5] = Resources.Load("zombiesObjects/Z2_Body2") as GameObject;
        zombies_slices[6] = Resources.Load("zombiesObjects/Z4_part1") as GameObject;
        zombies_slices[7] = Resources.Load("zombiesObjects/Z4_part2") as GameObject;
        zombies_slices[8] = Resources.Load("zombiesObjects/Zombies5_part1") as GameObject;
        zombies_slices[9] = Resources.Load("zombiesObjects/Zombies5_part2") as GameObject;
        zombies_slices[10] = Resources.Load("zombiesObjects/Zombies3_part1") as GameObject;
        zombies_slices[11] = Resources.Load("zombiesObjects/Zombies3_part2") as GameObject;
        zombies_slices[12] = Resources.Load("zombiesObjects/Z7_Part1") as GameObject;
        zombies_slices[13] = Resources.Load("zombiesObjects/Z7_Part2") as GameObject;
        zombies_slices[14] = Resources.Load("zombiesObjects/Z8_Part1") as GameObject;
        zombies_slices[15] = Resources.Load("zombiesObjects/Z8_Part2") as GameObject;
        zombies_slices[16] = Resources.Load("zombiesObjects/Z9_Part1") as GameObject;
        zombies_slices[17] = Resources.Load("zombiesObjects/Z9_Part2") as GameObject;
        zombies_slices[18] = Resources.Load("zombiesObjects/Z10_Part1") as GameObject;
        zombies_slices[19] = Resources.Load("zombiesObjects/Z10_Part2") as GameObject;
        zombies_slices[20] = Resources.Load("zombiesObjects/Z11_Part1") as GameObject;
        zombies_slices[21] = Resources.Load("zombiesObjects/Z11_Part2") as GameObject;
        zombies_slices[22] = Resources.Load("zombiesObjects/Z12_Part1") as GameObject;
        zombies_slices[23] = Resources.Load("zombiesObjects/Z12_Part2") as GameObject;
    }

    /// <summary>
    /// Run from callingInvoke at every round start.
    /// </summary>
    void ListZombies()
    {
        // Ids 1..12 map to zomb1..zomb12 in ZombieInstantiate. A type is included when its
        // "zombies"+id flag is 1, and Contains keeps an id from being added twice.
        for (int i = 1; i <= 12; i++)
        {
            // ArrayList.Contains compares the boxed ints by value, so an id added in an earlier
            // round is not added again.
            if (!list.Contains(i))
            {
                // GetInt gives 0 for a key never set, so a type stays off until its pref is
                // exactly 1.
                if (PlayerPrefs.GetInt("zombies" + i) == 1)
                {
                    list.Add(i);
                }
            }
        }
    }

    void ZombieInstantiate()
    {
        // With no enabled types nothing is spawned, and the wave coroutines then do nothing.
        if (list.Count > 0)
        {
            // Every enabled type has the same chance, because the int Range excludes its maximum
            // and so covers each list index.
            str = list[UnityEngine.Random.Range(0, list.Count)].ToString();
            // The int Range(1, 3) gives 1 or 2: the zombie rises 3..7 units to the right or to the
            // left of centre.
            switch (UnityEngine.Random.Range(1, 3)) // zombiesRegion
            {
                case 1:
                    objPos = UnityEngine.Random.Range(3.0f, 7.0f);
                    break;
                case 2:
                    // Unity's float Range accepts reversed bounds, so this gives a value between
                    // -7 and -3.
                    objPos = UnityEngine.Random.Range(-3.0f, -7.0f);
                    break;
            }

            // The list only holds ids 1..12, so every parsed value matches one case below.
            switch (int.Parse(str))
            {
                case 1:
                    // The zombie enters at y = -4.5, turned 180 degrees about y.
                    Obj = Instantiate(zomb1, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 2:
                    Obj = Instantiate(zomb2, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 3:
                    Obj = Instantiate(zomb3, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 4:
                    Obj = Instantiate(zomb4, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 5:
                    Obj = Instantiate(zomb5, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 6:
                    Obj = Instantiate(zomb6, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 7:
                    Obj = Instantiate(zomb7, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 8:
                    Obj = Instantiate(zomb8, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 9:
                    Obj = Instantiate(zomb9, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 10:
                    Obj = Instantiate(zomb10, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 11:
                    Obj = Instantiate(zomb11, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
                case 12:
                    Obj = Instantiate(zomb12, new Vector3(objPos, -4.5f, 0f), Quaternion.Euler(0, 180, 0)) as GameObject;
                    break;
            }
        }
        
    }
    /// <summary>
    /// Called once per scaled second by the InvokeRepeating in callingInvoke. While
    /// MainMenu.isReady is true it runs a spawn stage, skipped while MainMenu.gamequit is true,
    /// that starts wave coroutines by mode, advances count and spawns power-ups. An end check
    /// follows that runs either way. The waves are coroutines with their own delays, so their
    /// zombies appear after this method returns.
    /// </summary>
    void zombiesCreate()
    {
        // While isReady is false, the tick does nothing at all, not even the end check.
        if (MainMenu.isReady == true)
        {
            if (MainMenu.gamequit == false)
            {
                // Any mode other than "ArcadeMode" takes the classic spawn path below, and only
                // arcade mode lowers the clock.
                if (str_gameMode == "ArcadeMode")
                {
                    // While slow motion is on, the arcade clock does not count down. Because
                    // zombiesCreate runs on scaled time, at timeScale 0.5 each tick also takes two
                    // real seconds.
                    if (slowMotionAction == false)
                    {
                        // time is static and is shared with the timer pickups in OnTriggerEnter,
                        // which add 2, 5 or 7 to it.
                        time--;
                    }
                    // time is decremented above before these checks, so each band sees the new
                    // value. The bounds are strict, so at 40, 50, 30, 20, 10, 5 and at 61 or more
                    // no wave starts on that tick.
                    if (time < 40 && time > 30)
                    {
                       
                        // Worked arcade round with "butTime" 60, where the first tick already sees
                        // 59: ticks 59..51 start NormalZombie, 50 nothing, 49..41 NormalZombie, 40
                        // nothing, 39..31 Speed_1_Zombie, 30 nothing, 29..21 NormalZombie, 20
                        // nothing, 19..11 Speed_2_Zombie, 10 nothing, 9..6 NormalZombie, 5
                        // nothing, 4..1 Speed_3_Zombie, and at 0 the end check closes the round.
                        StartCoroutine("Speed_1_Zombie");

                    }
                    if (time < 50 && time > 40)
                    {
                        
                        StartCoroutine("NormalZombie");
                    }
                    if (time < 61 && time > 50)
                    {
                        StartCoroutine("NormalZombie");
                    }
                    if (time < 30 && time > 20)
                    {
                        StartCoroutine("NormalZombie");
                    }
                    if (time < 20 && time > 10)
                    {
                        StartCoroutine("Speed_2_Zombie");
                    }
                    if (time < 10 && time > 5)
                    {
                        StartCoroutine("NormalZombie"); 
                    }
                    if (time < 5 && time > 0)
                    {
                        StartCoroutine("Speed_3_Zombie");
                    }
                    // This log line runs on every arcade tick.
                    Debug.Log("welcome  arcade");
                }
                else
                {
                    // The count bands use strict bounds, so on counts 10, 20, 30, 40 and 50 no
                    // branch matches and no zombie is started on that tick.
                    if (count<10)
                    {
                        // count < 10 also covers 0, the value on the first tick after a reset, so
                        // a fresh cycle opens with single zombies.
                        StartCoroutine("NormalZombie1");
                    }
                    else if (count > 10 && count < 20)
                    {
                        // Example for 11..19: counts 12, 15 and 18 start Speed_1_Zombie1, and the
                        // other six counts start NormalZombie1.
                        if (count % 3 == 0)
                        {

                            StartCoroutine("Speed_1_Zombie1");
                        }
                        else 
                        {
                            StartCoroutine("NormalZombie1");
                        
                        }
                    }
                    else if (count > 20 && count < 30)
                    {
                        // In 21..29, only 24 and 28 start Speed_1_Zombie1.
                        if (count % 4 == 0)
                        {
                           
                            StartCoroutine("Speed_1_Zombie1");
                        }
                        else
                        {
                            StartCoroutine("NormalZombie1");
                        }
                    }
                    else if (count > 30 && count < 40)
                    {
                        // Order matters: multiples of 3 win over multiples of 2, and a multiple of
                        // 7 only triggers Speed_2 when it is odd and not a multiple of 3. In this
                        // band that is 35 alone. Counts such as 31 or 37 start nothing.
                        if (count % 3 == 0)
                        {
                            // In 31..39, counts 33, 36 and 39 start NormalZombie1, and 32, 34 and
                            // 38 start Speed_1_Zombie1.
                            StartCoroutine("NormalZombie1");
                        }
                        else if (count % 2 == 0)
                        {
                            StartCoroutine("Speed_1_Zombie1");
                        }
                        else if (count % 7 == 0)
                        {
                            StartCoroutine("Speed_2_Zombie1");
                        }
                        
                    }
                    else if (count > 40 && count < 50)
                    {
                        // In this band 49 is the only count that reaches Speed_2. Odd counts that
                        // are not multiples of 3 or 7, such as 41, 43 and 47, start nothing.
                        if (count % 3 == 0)
                        {
                            // In 41..49, counts 42, 45 and 48 start NormalZombie1, and 44 and 46
                            // start Speed_1_Zombie1.
                            StartCoroutine("NormalZombie1");
                        }
                        else if (count % 2 == 0)
                        {
                          
                            StartCoroutine("Speed_1_Zombie1");
                        }
                        else if (count % 7 == 0)
                        {
                            StartCoroutine("Speed_2_Zombie1");
                        }
                        
                    }
                    else if (count > 50 && count < 60)
                    {
                        // In this band the roles swap: multiples of 3 get the faster wave and even
                        // counts get the normal one. Of the remaining odd counts only none reach
                        // Speed_2, because 56 is even.
                        if (count % 3 == 0)
                        {     
                            // In 51..59, counts 51, 54 and 57 start Speed_1_Zombie1, 52, 56 and 58
                            // start NormalZombie1, and 53, 55 and 59 start nothing.
                            StartCoroutine("Speed_1_Zombie1");
                        }
                        else if (count % 2 == 0)
                        {
                           
                            StartCoroutine("NormalZombie1");
                        }
                        else if (count % 7 == 0)
                        {
                            StartCoroutine("Speed_2_Zombie1");
                        }
                    }
                }
                // count goes up once per tick and wraps from 60 back to 1, so the cycle is 1..59
                // and count is never 0 after the first wrap. Every power-up below is scheduled by
                // count modulo, against this cycle.
                count++;
                // After the wrap, counts 20, 40 (spider), 45 (slow motion), 25 and 50 (clock,
                // potion) and every multiple of 5 (bomb) come round once per 59-tick cycle.
                if (count > 59)
                {
                    count = 1;
                }
                // A new x is rolled here because the wave coroutines started above each wait
                // before spawning and roll their own x when they do. The power-ups below therefore
                // use this value and do not share a position with this tick's zombies.
                switch (UnityEngine.Random.Range(1, 3)) // zombiesRegion
                {
                    case 1:
                        objPos = UnityEngine.Random.Range(3.0f, 7.0f);
                        break;
                    case 2:
                        objPos = UnityEngine.Random.Range(-3.0f, -7.0f);
                        break;
                }
                // Only one doubler is spawned while none is active, because multply blocks a
                // second one until multipl2X clears it.
                if (str_gameMode != "ClassicMode" && count % 20 == 0 && multply == false)
                {
                    // The doubler enters from above at y = 10, while the other power-ups start
                    // below at y = -6. Example: on count 40 a doubler and a bomb spawn on the same
                    // tick, the bomb at the same x.
                    Obj = Instantiate(power_spider, new Vector3(objPos, 10f, 0), Quaternion.Euler(0, 90, -90)) as GameObject;
                    Obj.name = "mult";
                    Debug.Log("spider");

                    if (str_gameMode != "ClassicMode")
                    {
                        // The popup flag moves 0 -> 1 when it is scheduled and to 2 once the popup
                        // is shown, so the tip appears at most once per stored flag.
                        if (PlayerPrefs.GetInt("spider_popup") == 0)
                        {
                            // The flag is set to 1 before the coroutine starts, so a later doubler
                            // does not start a second popup while the first one waits out its 0.5
                            // s.
                            PlayerPrefs.SetInt("spider_popup", 1);
                            StartCoroutine("spiderPopup");
                        }
                    }
                }
                if (str_gameMode != "ClassicMode" && count % 45 == 0)
                {
                    Obj = Instantiate(power_slowMotion, new Vector3(objPos, -6f, 0), Quaternion.Euler(-90, 180, 0)) as GameObject;
                }
                // Slow motion is spawned on count 45 in both modes. The two branches differ only
                // in the mode test.
                if (str_gameMode == "ClassicMode" && count % 45 == 0)
                {
                    // Example: on count 45 a skull and a bomb come up together at the same x.
                    Obj = Instantiate(power_slowMotion, new Vector3(objPos, -6f, 0), Quaternion.Euler(-90, 180, 0)) as GameObject;
                }

                // A bomb comes every fifth tick in both modes: counts 5, 10, ... 55.
                if (count % 5 == 0)
                {
                    // This gives eleven bombs per 59-tick cycle, at counts 5 through 55.
                    Obj = Instantiate(power_bomb, new Vector3(objPos, -6f, 0), Quaternion.Euler(-90, 180, 0)) as GameObject;
                    if (str_gameMode == "ClassicMode")
                    {
                        if (PlayerPrefs.GetInt("bomb_popup") == 0)// if bomb popup not shown then call this condition
                        {
                            PlayerPrefs.SetInt("bomb_popup", 1);
                            StartCoroutine("bombPopup");
                        }
                    }
                    else if (str_gameMode != "ClassicMode")
                    {
                        if (PlayerPrefs.GetInt("bomb_popup_arcade") == 0)// if bomb popup not shown then call this condition
                        {
                            PlayerPrefs.SetInt("bomb_popup_arcade", 1);
                            StartCoroutine("bombPopup");
                        }
                    }
                }
                // Clocks come at counts 25 and 50 outside classic mode. The "Clock1" prefab is
                // loaded from Resources on every spawn rather than kept in a field like the other
                // power-ups.
                if (str_gameMode != "ClassicMode" && count % 25 == 0)
                {
                    // The clock's x is drawn from its own range rather than from objPos, so it can
                    // appear near the centre.
                    Obj = Instantiate(Resources.Load("Clock1"), new Vector3(UnityEngine.Random.Range(-2.5f, 5.5f), -6f, 0), Quaternion.Euler(270, 0, 0)) as GameObject;
                    if (PlayerPrefs.GetInt("clock_popup") == 0)// if clock popup not shown then call this condition
                    {
                        PlayerPrefs.SetInt("clock_popup", 1);
                        StartCoroutine("clockPopup");
                    }
                    Debug.Log("clock");
                }
                // A potion is only spawned while the player owns one ("sliceAllCount" > 0) and
                // while "sliceAllPortion" is still 1. That flag is set per round in callingInvoke
                // and cleared when a potion is sliced, so at most one potion is sliced per round.
                if (PlayerPrefs.GetInt("sliceAllCount") > 0)
                {
                    if (str_gameMode != "ClassicMode" && count % 25 == 0 && PlayerPrefs.GetInt("sliceAllPortion") == 1)
                    {
                        // The potion shares counts 25 and 50 with the clock and a bomb. It uses
                        // objPos, like the bomb, so those two start at the same x.
                        Obj = Instantiate(power_sliceAll, new Vector3(objPos, -6f, 0), Quaternion.Euler(-90, 90, 0)) as GameObject;
                        if (PlayerPrefs.GetInt("potion_popup") == 0)// if potion popup not shown then call this condition
                        {
                            PlayerPrefs.SetInt("potion_popup", 1);
                            StartCoroutine("potion_popup");
                        }
                    }
                }
            }
            // The round ends when the arcade clock reaches 0 or when "zombiesFall" reaches 3.
            // Classic mode never decrements time here, so in classic mode only the fall count, or
            // a bomb through gameOverEffect, ends it. This check sits outside the gamequit test
            // but inside the isReady test.
            if (time <= 0 || PlayerPrefs.GetInt("zombiesFall") >= 3)
            {
                // Setting the mode first makes every coroutine that is still waiting skip its
                // spawn, because they all test for "gameOver" after their delay.
                str_gameMode = "gameOver";
                count = 0;
                // This stops later ticks; the current call still finishes the sweep below.
                CancelInvoke("zombiesCreate");
                // Objects are found by tag and destroyed at the end of the frame. The sweep covers
                // the twelve zombie tags and the "slowMotion", "sliceAll", "multplyer2X", "bomb",
                // "Angel", "body" and "legs" tags; timer pickups and clocks are not in it.
                GameObject[] arrGameObj12 = GameObject.FindGameObjectsWithTag("zombies4");
                foreach (UnityEngine.Object gameObj in arrGameObj12)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj = GameObject.FindGameObjectsWithTag("Zombies5");
                foreach (UnityEngine.Object gameObj in arrGameObj)
                {
                    Destroy(gameObj); //delete float objects
                }
                // Skull pickups still on screen are removed with the zombies.
                GameObject[] arrGameObj1 = GameObject.FindGameObjectsWithTag("slowMotion");
                foreach (UnityEngine.Object gameObj in arrGameObj1)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj2 = GameObject.FindGameObjectsWithTag("Zombies2");
                foreach (UnityEngine.Object gameObj in arrGameObj2)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj3 = GameObject.FindGameObjectsWithTag("Zombies3");
                foreach (UnityEngine.Object gameObj in arrGameObj3)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj4 = GameObject.FindGameObjectsWithTag("Zombies7");
                foreach (UnityEngine.Object gameObj in arrGameObj4)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj5 = GameObject.FindGameObjectsWithTag("Zombies8");
                foreach (UnityEngine.Object gameObj in arrGameObj5)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj6 = GameObject.FindGameObjectsWithTag("Zombies9");
                foreach (UnityEngine.Object gameObj in arrGameObj6)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj7 = GameObject.FindGameObjectsWithTag("Zombies10");
                foreach (UnityEngine.Object gameObj in arrGameObj7)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj8 = GameObject.FindGameObjectsWithTag("Zombies11");
                foreach (UnityEngine.Object gameObj in arrGameObj8)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj9 = GameObject.FindGameObjectsWithTag("Zombies12");
                foreach (UnityEngine.Object gameObj in arrGameObj9)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj11 = GameObject.FindGameObjectsWithTag("Angel");
                foreach (UnityEngine.Object gameObj in arrGameObj11)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj13 = GameObject.FindGameObjectsWithTag("sliceAll");
                foreach (UnityEngine.Object gameObj in arrGameObj13)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj14 = GameObject.FindGameObjectsWithTag("multplyer2X");
                foreach (UnityEngine.Object gameObj in arrGameObj14)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj15 = GameObject.FindGameObjectsWithTag("zombileLady");
                foreach (UnityEngine.Object gameObj in arrGameObj15)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj16 = GameObject.FindGameObjectsWithTag("zombileGreen1");
                foreach (UnityEngine.Object gameObj in arrGameObj16)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj17 = GameObject.FindGameObjectsWithTag("body");
                foreach (UnityEngine.Object gameObj in arrGameObj17)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj18 = GameObject.FindGameObjectsWithTag("legs");
                foreach (UnityEngine.Object gameObj in arrGameObj18)
                {
                    Destroy(gameObj); //delete float objects
                }
                GameObject[] arrGameObj19 = GameObject.FindGameObjectsWithTag("bomb");
                foreach (UnityEngine.Object gameObj in arrGameObj19)
                {
                    Destroy(gameObj); //delete float objects
                }
                // The fall counter is cleared here so that the next round does not end on its
                // first tick.
                PlayerPrefs.SetInt("zombiesFall", 0);
            }
        }
    }
    /// <summary>
    /// Starts or restarts a round. It sets the global volume from "soundEnable" (0 mutes, any other
    /// value is full volume), refreshes the zombie list, restarts the spawner, resets Score and
    /// time, and arms the potion. It leaves count, str_gameMode, multply, slowMotionAction and
    /// GameOver as they are.
    /// </summary>
    void callingInvoke()
    {
        // AudioListener.volume is global, so muting here silences every audio source in the scene.
        if (PlayerPrefs.GetInt("soundEnable") == 0)
        {
            AudioListener.volume = 0f;
        }
        else
        {
            AudioListener.volume = 1f;
        }
        // ListZombies only adds ids, so enabled types stay in the list across rounds even if their
        // flag is later cleared.
        ListZombies();
        // Both branches restart the spawner. Cancelling first stops a second InvokeRepeating from
        // stacking, which would run zombiesCreate twice a second.
        if(IsInvoking("zombiesCreate") == true)
        {
            cancelInvoke();
            // The score carries over only when MainMenu.backDead is set, and the flag is consumed
            // here. Any other start resets the score to 0.
            if (MainMenu.backDead == true)
            {
                MainMenu.backDead = false;
            }
            else
            {
                Score = 0;
            }
            // The round length comes from "butTime". An unset key reads 0, which ends an arcade
            // round on the first tick.
            time = PlayerPrefs.GetInt("butTime");
            // The first tick comes after 0.1 s and then every second of scaled time.
            InvokeRepeating("zombiesCreate", 0.1f, 1.0f);
        }
        else
        {
            if (MainMenu.backDead == true)
            {
                MainMenu.backDead = false;
            }
            else
            {
                Score = 0;
            }
            // The same start as in the branch above, for the case where no spawner was running.
            time = PlayerPrefs.GetInt("butTime");
            InvokeRepeating("zombiesCreate", 0.1f, 1.0f);
        }


        // This arms the one potion per round that zombiesCreate may spawn.
        if (PlayerPrefs.GetInt("sliceAllCount") > 0)
        {
            PlayerPrefs.SetInt("sliceAllPortion", 1);
        }

    }
    /// <summary>
    /// Public wrapper that stops only zombiesCreate. multipl2X, slowMotionFun, gameOverEffect and
    /// any wave coroutine already started keep running; the coroutines still test the mode before
    /// spawning.
    /// </summary>
    public void cancelInvoke()
    {
        CancelInvoke("zombiesCreate");
    }
    void Start()
    {
        // The blade is parked far off screen at start so that it cannot touch anything before
        // play.
        bladeObject = GameObject.Find("GameObject");
        // GameObject.Find returns the first active object named "GameObject". If there is none,
        // bladeObject is null and this line throws.
        bladeObject.transform.position = new Vector3(0, 1000, 0);
    }
    void Update()
    {
        // A quit from the menu stops spawning and is acknowledged by clearing the flag.
        if (MainMenu.gamequit == true)
        {
            // Clearing gamequit right away lets zombiesCreate's spawn stage run again. The spawner
            // has just been cancelled, though, so ticks only resume when callingInvoke runs again.
            cancelInvoke();
            MainMenu.gamequit = false;
        }
        // In a play mode only the chain for the other swipe direction is cleared, so a run
        // continues while the player keeps swiping one way. Outside play all counters stay at 0.
        if (str_gameMode == "ArcadeMode" || str_gameMode == "ClassicMode")
        {
            // Only the chain of the opposite direction is cleared. OnTriggerEnter already does
            // this on each hit, so this matters when the swipe changes without a hit.
            if (ObjectMove.swipe == "Left")
            {
                megaPack = 0;
                mega = 0;
            }
            else if (ObjectMove.swipe == "Right")
            {
                megaPack1 = 0;
            }
            // combo is zeroed every frame in every mode.
            combo = 0;
        }
        else
        {
            // Outside the two play modes all four values are forced to 0 every frame, so no chain
            // can build.
            combo = 0;
            mega = 0;
            megaPack1 = 0;
            megaPack = 0;
        }
    }
    /// <summary>
    /// Runs on the InvokeRepeating that a doubler pickup starts.
    /// </summary>
    void multipl2X()
    {
        // The first call comes 0.01 s after pickup, and one comes each scaled second after that.
        // The doubler ends on the 16th call, about 15 seconds later, or 30 real seconds under slow
        // motion.
        mult2X = mult2X + 1;
        if (mult2X > 15)
        {
            multply = false;
            mult2X = 0;
            CancelInvoke("multipl2X");
        }
    }
    void OnGUI()
    {
        // Both labels are hidden once GameOver is true.
        if (multply == true)
        {
            if(GameOver ==false)
            {
                // xStyle is shared by both labels, so its alignment is set just before each one is
                // drawn.
                xStyle.alignment = TextAnchor.MiddleLeft;
                // The rectangle goes through ScaleRect_C.scaledRect before drawing, and the "2x"
                // label is left-aligned within it.
                GUI.Label(ScaleRect_C.scaledRect(15, 0, 120f, 150f), "2x", xStyle);
            }
        }
        if (slowMotionAction == true)
        {
            if (GameOver == false)
            {
                xStyle.alignment = TextAnchor.MiddleRight;
                if (str_gameMode == "ClassicMode" || str_gameMode == "ArcadeMode")
                {
                    // The slow-motion label is only drawn in the two play modes.
                    GUI.Label(ScaleRect_C.scaledRect(320, -35, 130f, 170), "Slow Motion", xStyle);
                }
            }
        }
    }
    /// <summary>
    /// Runs every frame after a classic bomb until the sprite's scale passes 20.
    /// </summary>
    void gameOverEffect()
    {
        // Each call adds 0.1 to the scale and turns the sprite by pos * 10 degrees, reaching about
        // 200 degrees at the end. InvokeRepeating cannot run faster than once per frame, so the
        // 0.001 s rate means one step per frame.
        pos = pos + 0.1f;
        // z stays at 0.01 so the sprite stays flat while x and y grow.
        spriteEffectObj.transform.localScale = new Vector3(pos, pos, 0.01f);
        spriteEffectObj.transform.eulerAngles = new Vector3(0, 0, pos * 10);
        // Past 20 the sprite is shrunk to 0 and the game-over screen is shown.
        if (pos > 20) 
        {
            CancelInvoke("gameOverEffect");
            pos = 0;
            spriteEffectObj.transform.localScale = new Vector3(pos, pos, 0.01f);
            // This path ends the round on its own terms. It sets the mode, switches the MainMenu
            // component on "GameManger" to the "gameOver" screen and sets GameOver. It does not
            // run the tag sweep from zombiesCreate or clear "zombiesFall"; the bomb had already
            // cancelled zombiesCreate.
            str_gameMode = "gameOver";
            GameObject.Find("GameManger").GetComponent<MainMenu>().SCREEN_NAME = "gameOver";
            GameOver = true;
        }
    }
    void DestroyAll()
    {
        // This clears zombies, power-ups and body parts by tag. Unlike the game-over sweep, it
        // does not touch Zombies7 to Zombies12 or bombs.
        GameObject[] arrGameObj1 = GameObject.FindGameObjectsWithTag("slowMotion");
        foreach (UnityEngine.Object gameObj in arrGameObj1)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj2 = GameObject.FindGameObjectsWithTag("Zombies2");
        foreach (UnityEngine.Object gameObj in arrGameObj2)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj3 = GameObject.FindGameObjectsWithTag("Zombies3");
        foreach (UnityEngine.Object gameObj in arrGameObj3)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj11 = GameObject.FindGameObjectsWithTag("Angel");
        foreach (UnityEngine.Object gameObj in arrGameObj11)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj13 = GameObject.FindGameObjectsWithTag("sliceAll");
        foreach (UnityEngine.Object gameObj in arrGameObj13)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj14 = GameObject.FindGameObjectsWithTag("multplyer2X");
        foreach (UnityEngine.Object gameObj in arrGameObj14)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj15 = GameObject.FindGameObjectsWithTag("zombileLady");
        foreach (UnityEngine.Object gameObj in arrGameObj15)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj16 = GameObject.FindGameObjectsWithTag("zombileGreen1");
        foreach (UnityEngine.Object gameObj in arrGameObj16)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj17 = GameObject.FindGameObjectsWithTag("body");
        foreach (UnityEngine.Object gameObj in arrGameObj17)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj18 = GameObject.FindGameObjectsWithTag("legs");
        foreach (UnityEngine.Object gameObj in arrGameObj18)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj4 = GameObject.FindGameObjectsWithTag("Zombies5");
        foreach (UnityEngine.Object gameObj in arrGameObj4)
        {
            Destroy(gameObj); //delete float objects
        }
        GameObject[] arrGameObj5 = GameObject.FindGameObjectsWithTag("zombies4");
        foreach (UnityEngine.Object gameObj in arrGameObj5)
        {
            Destroy(gameObj); //delete float objects
        }
    }

    IEnumerator wait()
    {
        // The menu is moved off screen after 0.9 s of scaled time, so the move waits while
        // timeScale is 0.
        yield return new WaitForSeconds(0.9f);
        GameObject.Find("MainMenuSystem").transform.position = new Vector3(1000, 0, 0);
    }
    /// <summary>
    /// Runs once per scaled second after a skull hit, first after 0.1 s; at timeScale 0.5 that is
    /// every two real seconds.
    /// </summary>
    void slowMotionFun()
    {
        // slowValue counts the calls since slow motion began and is reset to 0 both at the pickup
        // and here.
        slowValue = slowValue + 1;
        Debug.Log("  obnora   " + slowValue);
        // Worked timing: calls come at 0.1, 1.1, 2.1, 3.1, 4.1 and 5.1 scaled seconds, and the 6th
        // makes slowValue 6 and restores normal speed.
        if (slowValue > 5)
        {
            Time.timeScale = 1.0f;
            slowValue = 0;
            slowMotionAction = false;
            // When the slow-motion clip is still set, the music source is rebuilt and the mode's
            // theme is started on a loop. Otherwise the repeat is only cancelled.
            if (GameObject.Find("GameManger").GetComponent<AudioSource>().clip != null)
            {
                CancelInvoke("slowMotionFun");
                GameObject.Find("GameManger").GetComponent<AudioSource>().clip = null;
                // DestroyImmediate removes the AudioSource at once, so AddComponent gives a fresh
                // source with default settings and the later GetComponent calls find that new one.
                DestroyImmediate(GameObject.Find("GameManger").GetComponent<AudioSource>());
                GameObject.Find("GameManger").AddComponent<AudioSource>();
                if (str_gameMode == "ClassicMode")
                {
                    // Classic mode gets "sound/backsound"; every other mode gets the "Paranoia
                    // (Theme)" clip.
                    GameObject.Find("GameManger").GetComponent<AudioSource>().clip = (Resources.Load("sound/backsound") as AudioClip);
                }
                if (str_gameMode != "ClassicMode")
                {
                    GameObject.Find("GameManger").GetComponent<AudioSource>().clip = (Resources.Load("Zombie sounds/Paranoia (Theme)") as AudioClip);
                }
                GameObject.Find("GameManger").GetComponent<AudioSource>().Play();
                // loop is set after Play and still applies to the clip that is playing.
                GameObject.Find("GameManger").GetComponent<AudioSource>().loop = true;
                timeToslow = 1.0f;
                // Any earlier "soundLoad" object is removed first, so only one is alive after the
                // new one is created.
                if (GameObject.FindWithTag("soundLoad"))
                {
                    Destroy(GameObject.FindWithTag("soundLoad"));
                }

                // A new "sound_load" object is made from Resources at the origin.
                Instantiate(Resources.Load("sound_load"), Vector3.zero, Quaternion.identity);
            }
            else
            {
                CancelInvoke("slowMotionFun");
            }
        }
    }
}
