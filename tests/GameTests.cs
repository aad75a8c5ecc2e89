/*
 * Plays the whole game through Host, the way a player would: it builds the scene, sets prefs,
 * clicks menu and GUI buttons, feeds swipes and slices, then steps the engine. Round starts a game
 * from the menu with the tips marked seen and every zombie type off unless a pref turns it on.
 * Throw, ThrowAndSlice and LeftHit put objects into play as the spawner does, and Spawned, Named,
 * Tagged and Showing count what is in the scene or drawn. Tests poke statics on ZombiesCreation,
 * MainMenu and DestroyObject directly to reach a given tick or state quickly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The game as the Player plays it: its scene, prefs set, buttons clicked, touches fed.
public class GameTests : System.IDisposable
{
	// No script may fail on the way.
	public void Dispose ()
	{
		// xUnit calls Dispose after each test. The stub's Debug.LogError writes lines that begin
		// "Error: ", so any script error logged during the test fails it here.
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Error"));
	}

	/// <summary>
	/// A value of 2 marks each tip as already seen. TheBombTipPausesPlayOnceUntilOk leaves these
	/// prefs unset and gets the bomb tip.
	/// </summary>
	static readonly string[] NoTips = { "bomb_popup 2", "bomb_popup_arcade 2", "clock_popup 2", "potion_popup 2", "spider_popup 2" };

	// A round started from the menu with the tips already seen and no zombie type thrown but
	// those the prefs turn on.
	static GameObject Round (string button, params string[] prefs)
	{
		World.Game();
		foreach (string pref in NoTips) Host.Run("pref " + pref);
		// All twelve types are switched off before the extra prefs are applied, so a pref such as
		// "zombies1 1" turns that one type back on.
		for (int i = 1; i <= 12; i++) Host.Run("pref zombies" + i + " 0");
		foreach (string pref in prefs) Host.Run("pref " + pref);
		Host.Run("click " + button);
		// Looks up the spawner's object, named "GameManger" in the scene.
		return GameObject.Find("GameManger");
	}

	/// <summary>
	/// Tags of the twelve types in the order of their zombiesN prefs. For example, zombies3 maps to
	/// Zombies[2], "zombileLady", and zombies9 to "Zombies9", as ArcadeStartsARoundFromThePrefs
	/// checks.
	/// </summary>
	static readonly string[] Zombies = { "zombileGreen1", "Zombies2", "zombileLady", "zombies4", "Zombies5", "Zombies3", "Zombies7", "Zombies8", "Zombies9", "Zombies10", "Zombies11", "Zombies12" };

	// Thrown as the spawner throws its zombies, from the bottom unless y says otherwise.
	static GameObject Throw (string prefab, float x = 0, float y = -4.5f)
	{
		// Euler(0, 180, 0) turns the object half round about y, so its forward is −z.
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, y, 0), Quaternion.Euler(0, 180, 0));
	}

	// How many zombies come into the scene in that time.
	static int Spawned (float seconds)
	{
		HashSet<GameObject> before = new HashSet<GameObject>(Tagged(Zombies)), seen = new HashSet<GameObject>();
		// Runs at 60 steps a second, so 2.5 s is 150 steps. A zombie counts once, from the first
		// frame it is seen, even if it is destroyed later. Zombies already present beforehand
		// never count.
		for (int i = (int)System.Math.Round(seconds * 60); i > 0; i--) {
			Engine.Step();
			foreach (GameObject z in Tagged(Zombies)) if (!before.Contains(z)) seen.Add(z);
		}
		return seen.Count;
	}

	// Thrown, then sliced on its way up.
	static GameObject ThrowAndSlice (string prefab, string tag)
	{
		GameObject thrown = Throw(prefab);
		// One step first, so the thrown object is moving in the scene before the slice command.
		Engine.Step();
		Host.Run("slice " + tag);
		return thrown;
	}

	static bool Showing (string text) { return GUI.drawn.Exists(d => d.text == text); }

	static int Named (string name)
	{
		int n = 0;
		// Clones carry the prefab name plus "(Clone)", which is how the tests below count what a
		// slice produced.
		foreach (GameObject o in Engine.Objects) if (o.name == name) n++;
		return n;
	}

	static List<GameObject> Tagged (params string[] tags)
	{
		List<GameObject> found = new List<GameObject>();
		foreach (string tag in tags) found.AddRange(GameObject.FindGameObjectsWithTag(tag));
		return found;
	}

	/// <summary>
	/// Slicing the skull halves Time.timeScale, shows "Slow Motion" and switches the manager's clip
	/// to "slomotion". The effect must last more than 10 s and end by 10.5 s, after which the
	/// mode's music loops again.
	/// </summary>
	[Fact]
	public void SlowMotionHalvesTimeThenRestoresItWithTheModesMusic ()
	{
		GameObject manager = Round("Arcade");
		ThrowAndSlice("zombiesObjects/Skull", "slowMotion");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(Showing("Slow Motion"));
		Assert.Equal("slomotion", manager.GetComponent<AudioSource>().clip.name);
		Engine.Run(10);
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Run(0.5f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Showing("Slow Motion"));
		AudioSource music = manager.GetComponent<AudioSource>();
		Assert.Equal("Paranoia (Theme)", music.clip.name);
		Assert.True(music.isPlaying && music.loop);
	}

	/// <summary>
	/// With no prefs at all, the first start must turn on all 12 types and set the clock to 60. It
	/// must also leave the purchase counts unset.
	/// </summary>
	[Fact]
	public void AFirstStartPlaysAClassicRoundWithEveryTypeAndNothingBought ()
	{
		World.Game();
		Host.Run("click Classic");
		Assert.True(Spawned(4) > 0);
		Assert.True(Showing("Quit"));
		Assert.Equal(60, ZombiesCreation.time);
		Assert.Equal(12, GameObject.Find("GameManger").GetComponent<ZombiesCreation>().list.Count);
		Assert.False(PlayerPrefs.HasKey("sliceAllCount") || PlayerPrefs.HasKey("bombPacksCount"));
	}

	// Prefs kept from before the game starts are not overwritten by the first-start settings.
	[Fact]
	public void ArcadeStartsARoundFromThePrefs ()
	{
		// BuildScene runs only after the prefs are written, so the round must use the 45-second
		// clock and just zombies 3 and 9. The score of 7 set before the click must be reset to 0.
		// The menu object is moved aside to x 1000.
		World.Reset();
		PlayerPrefs.SetInt("butTime", 45);
		for (int i = 1; i <= 12; i++) PlayerPrefs.SetInt("zombies" + i, i == 3 || i == 9 ? 1 : 0);
		Host.BuildScene();
		Engine.Step();
		ZombiesCreation.Score = 7;
		foreach (string pref in new[] { "soundEnable 0", "bomb_popup_arcade 2" }) Host.Run("pref " + pref);
		Host.Run("click Arcade");
		Assert.True(Showing("Score: 0") && Showing("Time: 45") && Showing("Quit"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Spawned(8) > 0);
		foreach (GameObject z in Tagged(Zombies)) Assert.True(z.tag == "zombileLady" || z.tag == "Zombies9", z.tag);
		Assert.Equal(1000, GameObject.Find("MainMenuSystem").transform.position.x);
	}

	/// <summary>
	/// Classic shows misses instead of a clock, and with soundEnable 1 the listener volume stays at
	/// 1.
	/// </summary>
	[Fact]
	public void ClassicShowsTheMissesAndSoundOnKeepsTheVolume ()
	{
		Round("Classic", "soundEnable 1");
		Assert.True(Showing("Missed: 0"));
		Assert.False(Showing("Time: 60"));
		Assert.Equal(1f, AudioListener.volume);
	}

	/// <summary>
	/// backDead keeps the score through exactly one Arcade start and is then cleared. The next
	/// start resets the score to 0.
	/// </summary>
	[Fact]
	public void BackDeadKeepsTheScoreOnce ()
	{
		Round("Arcade");
		Host.Run("click Quit");
		ZombiesCreation.Score = 4;
		MainMenu.backDead = true;
		Host.Run("click Arcade");
		Assert.Equal(4, ZombiesCreation.Score);
		Assert.False(MainMenu.backDead);
		Host.Run("click Quit");
		Host.Run("click Arcade");
		Assert.Equal(0, ZombiesCreation.Score);
	}

	/// <summary>
	/// With the clock set to 49, eight seconds spawn exactly 8 zombies. The next second spawns
	/// none, and the two after spawn 2 or 3, so the rate follows the clock band.
	/// </summary>
	[Fact]
	public void ArcadeWavesFollowTheClockBands ()
	{
		Round("Arcade", "zombies1 1");
		Engine.Run(0.5f);
		ZombiesCreation.time = 49;
		Assert.Equal(8, Spawned(8));
		Assert.Equal(0, Spawned(1));
		Assert.InRange(Spawned(2), 2, 3);
	}

	/// <summary>
	/// From a tick count of 30, the next 2.5 s spawn nothing and the following second spawns one
	/// zombie.
	/// </summary>
	[Fact]
	public void ClassicWavesFollowTheTickCount ()
	{
		Round("Classic", "zombies1 1");
		ZombiesCreation.count = 30;
		Assert.Equal(0, Spawned(2.5f));
		Assert.Equal(1, Spawned(1));
	}

	/// <summary>
	/// count is set just before each expected tick, then a second is run. Tick 4 brings a bomb and
	/// tick 19 a doubler named "mult". Tick 24 brings a clock and, because sliceAllCount is 1, a
	/// potion. Tick 44 brings the skull. While multply is on, tick 39 must add no further doubler.
	/// </summary>
	[Fact]
	public void ArcadePowerUpsComeOnTheirTicks ()
	{
		Round("Arcade", "sliceAllCount 1");
		Engine.Run(0.5f);
		ZombiesCreation.count = 4;
		Engine.Run(1);
		Assert.Single(Tagged("bomb"));
		ZombiesCreation.count = 19;
		Engine.Run(1);
		Assert.Equal(1, Named("mult"));
		ZombiesCreation.count = 24;
		Engine.Run(1);
		Assert.Single(Tagged("timer1"));
		Assert.Single(Tagged("sliceAll"));
		ZombiesCreation.count = 44;
		Engine.Run(1);
		Assert.Single(Tagged("slowMotion"));
		ZombiesCreation.multply = true;
		int doublers = Named("mult");
		ZombiesCreation.count = 39;
		Engine.Run(1);
		Assert.True(Named("mult") <= doublers);
	}

	/// <summary>
	/// The same ticks in Classic give bombs and the skull only: no doubler, clock or potion, even
	/// with a potion owned.
	/// </summary>
	[Fact]
	public void ClassicGetsBombsAndTheSkullOnly ()
	{
		Round("Classic", "sliceAllCount 1");
		ZombiesCreation.count = 19;
		Engine.Run(1.5f);
		ZombiesCreation.count = 24;
		Engine.Run(1);
		Assert.Equal(0, Named("mult"));
		Assert.NotEmpty(Tagged("bomb"));
		Assert.Empty(Tagged("timer1", "sliceAll"));
		ZombiesCreation.count = 44;
		Engine.Run(1);
		Assert.Single(Tagged("slowMotion"));
	}

	/// <summary>
	/// Thrown from y −4.5, the zombie rises without gravity for about the first second. It then
	/// falls under gravity, stays between −7 and 7.5 on the way, and is destroyed within 600 steps,
	/// i.e. 10 s.
	/// </summary>
	[Fact]
	public void ThrownZombiesRiseFallUnderGravityAndLeaveBelowTheScreen ()
	{
		Round("Arcade", "zombies1 1");
		GameObject zombie = null;
		while (!zombie) {
			Engine.Step();
			zombie = GameObject.FindWithTag("zombileGreen1");
		}
		Assert.Equal(-4.5f, zombie.transform.position.y);
		Engine.Run(0.9f);
		Assert.False(zombie.rigidbody.useGravity);
		Engine.Run(0.2f);
		Assert.True(zombie.rigidbody.useGravity);
		for (int frame = 0; zombie && frame < 600; frame++) {
			Assert.InRange(zombie.transform.position.y, -7f, 7.5f);
			Engine.Step();
		}
		Assert.False(zombie);
	}

	/// <summary>
	/// A part thrown at −3.9 falls below −4 within a second. Arcade removes it there, while in
	/// Classic it is still present below −4.
	/// </summary>
	[Fact]
	public void BodyPartsLeaveBelowMinusFourOutsideClassicOnly ()
	{
		Round("Arcade");
		GameObject part = Throw("zombiesObjects/part_green1", 0, -3.9f);
		Engine.Run(1);
		Assert.False(part);
		Round("Classic");
		part = Throw("zombiesObjects/part_green1", 0, -3.9f);
		Engine.Run(1);
		Assert.True(part.transform.position.y < -4);
	}

	/// <summary>
	/// A bomb thrown at −6 must be gone before it drops past −7.5, within 10 s of steps.
	/// </summary>
	[Fact]
	public void PowerUpsLeaveBelowMinusSevenAndAHalf ()
	{
		Round("Arcade");
		GameObject bomb = Throw("bomb", 0, -6);
		for (int frame = 0; bomb && frame < 600; frame++) {
			Assert.True(bomb.transform.position.y > -7.5f);
			Engine.Step();
		}
		Assert.False(bomb);
	}

	// The arrow keys push along x through "Vertical"; "Horizontal" goes to z, which is dropped.
	[Fact]
	public void AHeldAxisPushesThrownPiecesAlongXUntilReleased ()
	{
		// The expected gain of 4.9 to 5.1 is 10 units/s² held for 0.5 s. Releasing the axis stops
		// any further change in x velocity.
		Round("Arcade");
		GameObject piece = Throw("zombiesObjects/part_green1", 0, 5);
		Engine.Step();
		float before = piece.rigidbody.velocity.x;
		Host.Run("axis Horizontal 1");
		Engine.Run(0.5f);
		Assert.Equal(before, piece.rigidbody.velocity.x);
		Host.Run("axis Vertical 1");
		Engine.Run(0.5f);
		Assert.InRange(piece.rigidbody.velocity.x - before, 4.9f, 5.1f);
		Host.Run("axis Vertical 0");
		before = piece.rigidbody.velocity.x;
		Engine.Run(0.5f);
		Assert.Equal(before, piece.rigidbody.velocity.x);
	}

	/// <summary>
	/// Same blast as in ComponentTests, built through Host commands. The body at 2 units ends with
	/// an x velocity of 1 to three decimal places, and the one at 6 is left at 0.
	/// </summary>
	[Fact]
	public void StartOnePushesTheBodiesWithinItsRadiusAway ()
	{
		World.Game();
		foreach (string line in new[] { "add Blast DestroyObject", "set Blast DestroyObject enabled false", "add Near Rigidbody", "add Near CapsuleCollider", "move Near 2 0 0", "add Far Rigidbody", "add Far CapsuleCollider", "move Far 6 0 0", "send Blast Start1" })
			Host.Run(line);
		Engine.Step();
		Assert.Equal(1f, GameObject.Find("Near").rigidbody.velocity.x, 3);
		Assert.Equal(0f, GameObject.Find("Far").rigidbody.velocity.x);
	}

	/// <summary>
	/// The blade's point is the swipe's end, (300, 200), at 15/320 units a pixel from the screen
	/// centre: x = (300 − 240)·15/320 = 2.8125 and y = (200 − 160)·15/320 = 1.875. A zombie resting
	/// at the blade for 0.2 s must not score. A slice does, and a reversed swipe reads "Left".
	/// </summary>
	[Fact]
	public void TheBladeFollowsTheSwipeAndScoresOnlyWhileMoving ()
	{
		Round("Arcade");
		Host.Run("swipe 100 100 300 200");
		GameObject blade = GameObject.Find("GameObject");
		World.Near(new Vector3(2.8125f, 1.875f, 0), blade.transform.position);
		Assert.Equal("Right", ObjectMove.swipe);
		Throw("zombiesObjects/zombie_green1", 2.8125f, 1.875f);
		Engine.Run(0.2f);
		Assert.Equal(0, ZombiesCreation.Score);
		Host.Run("slice zombileGreen1");
		Assert.Equal(1, ZombiesCreation.Score);
		Host.Run("swipe 300 200 100 100");
		Assert.Equal("Left", ObjectMove.swipe);
	}

	/// <summary>
	/// A Classic slice scores 1 and removes the zombie's collider. It switches the body part's
	/// material to "Transparent/Diffuse" with alpha below 1 and plays one classicSound clone. The
	/// zombie is gone after about a second.
	/// </summary>
	[Fact]
	public void ClassicSliceScoresOneAndTheZombieFadesAway ()
	{
		Round("Classic");
		GameObject lady = ThrowAndSlice("zombiesObjects/Zombies_lady1", "zombileLady");
		Assert.Equal(1, ZombiesCreation.Score);
		Assert.Null(lady.GetComponent<CapsuleCollider>());
		Material skin = lady.transform.FindChild("anim").Find("part").renderer.material;
		Assert.Equal("Transparent/Diffuse", skin.shader.name);
		Assert.True(skin.color.a < 1);
		Assert.Equal(1, Named("classicSound(Clone)"));
		Engine.Run(1.1f);
		Assert.False(lady);
	}

	/// <summary>
	/// With all three gore prefs on, an Arcade slice destroys the zombie and makes one of each of
	/// the two parts and each gore piece.
	/// </summary>
	[Fact]
	public void ArcadeSliceScoresThrowsTwoPartsAndTheChosenGore ()
	{
		Round("Arcade", "BloodAndGore_1 1", "BloodAndGore_2 1", "BloodAndGore_3 1");
		GameObject green = ThrowAndSlice("zombiesObjects/zombie_green1", "zombileGreen1");
		Assert.Equal(1, ZombiesCreation.Score);
		Assert.False(green);
		foreach (string made in new[] { "part_green1(Clone)", "part_green2(Clone)", "bloodGore(Clone)", "Bone_Particle(Clone)", "Intestine_Obj(Clone)" })
			Assert.Equal(1, Named(made));
	}

	/// <summary>
	/// Without the gore prefs, only the body part clone appears and none of the four gore prefabs.
	/// </summary>
	[Fact]
	public void ArcadeSliceWithoutGorePrefsMakesNoGore ()
	{
		Round("Arcade");
		ThrowAndSlice("zombiesObjects/Z2_Animation", "Zombies2");
		Assert.Equal(1, ZombiesCreation.Score);
		Assert.Equal(1, Named("Z2_Body1(Clone)"));
		foreach (string gore in new[] { "bloodGore(Clone)", "bloodGore1(Clone)", "Bone_Particle(Clone)", "Intestine_Obj(Clone)" })
			Assert.Equal(0, Named(gore));
	}

	/// <summary>
	/// Five slices in a row of the same kind add one point each. The fifth spawns a "Comb" badge
	/// textured "3x", which is gone about a second later.
	/// </summary>
	[Fact]
	public void TheFifthHitInOneDirectionShowsAThreeTimesBadgeForASecond ()
	{
		Round("Arcade");
		for (int hit = 1; hit <= 5; hit++) {
			Assert.Null(GameObject.FindWithTag("Comb"));
			ThrowAndSlice("zombiesObjects/zombie4", "zombies4");
			Assert.Equal(hit, ZombiesCreation.Score);
		}
		GameObject badge = GameObject.FindWithTag("Comb");
		Assert.Equal("3x", badge.renderer.material.mainTexture.name);
		Engine.Run(1.1f);
		Assert.False(badge);
	}

	// A zombie held still in the middle of the screen, for swipes that go left.
	static void LeftHit ()
	{
		GameObject z = Throw("zombiesObjects/Zombies5", 0, 0);
		Engine.Step();
		z.rigidbody.velocity = Vector3.zero;
		// The swipe runs right to left along the middle row, y 160, from x 340 to 140. It crosses
		// the centre column (x 240 of 480), where the zombie was thrown and held still.
		Host.Run("swipe 340 160 140 160");
	}

	/// <summary>
	/// Four left hits score 4, and slicing the doubler breaks that chain. Four more left hits then
	/// show no badge, and the fifth does, at z −5. The score becomes 4 + 5·2, so every hit after
	/// the doubler counts twice.
	/// </summary>
	[Fact]
	public void LeftHitsMakeTheirOwnChainWhichAPowerUpBreaks ()
	{
		Round("Arcade");
		for (int hit = 1; hit <= 4; hit++) LeftHit();
		Assert.Equal(4, ZombiesCreation.Score);
		ThrowAndSlice("zombiesObjects/Multiplyer2x", "multplyer2X");
		for (int hit = 1; hit <= 4; hit++) LeftHit();
		Assert.Null(GameObject.FindWithTag("Comb"));
		LeftHit();
		Assert.Equal(4 + 5 * 2, ZombiesCreation.Score);
		Assert.Equal(-5, GameObject.FindWithTag("Comb").transform.position.z);
	}

	/// <summary>
	/// The doubler shows "2x" and removes itself. The next zombie scores 2. The effect is still on
	/// at 14.5 s and off by 15.5 s, after which a zombie scores 1 again.
	/// </summary>
	[Fact]
	public void TheDoublerShowsTwoTimesAndDoublesScoresForFifteenTicks ()
	{
		Round("Arcade");
		ThrowAndSlice("zombiesObjects/Multiplyer2x", "multplyer2X");
		Assert.True(Showing("2x"));
		Assert.Empty(Tagged("multplyer2X"));
		ThrowAndSlice("zombiesObjects/Zombies3", "Zombies3");
		Assert.Equal(2, ZombiesCreation.Score);
		Engine.Run(14.5f);
		Assert.True(ZombiesCreation.multply);
		Engine.Run(1);
		Assert.False(Showing("2x"));
		ThrowAndSlice("zombiesObjects/Zombies7", "Zombies7");
		Assert.Equal(3, ZombiesCreation.Score);
	}

	/// <summary>
	/// A Classic bomb starts the camera shake and grows the gameOver sprite. By 0.7 s the shake has
	/// stopped and the camera is back at the origin. "Game Over" appears only after about 3 s more,
	/// by which point the sprite's scale is 0 and spawning has stopped.
	/// </summary>
	[Fact]
	public void ClassicBombShakesTheCameraGrowsTheSpriteThenEndsTheRound ()
	{
		Round("Classic");
		GameObject sprite = GameObject.Find("gameOver"), camera = GameObject.Find("Camera2");
		ThrowAndSlice("bomb", "bomb");
		Assert.True(camera.GetComponent<CameraMotion>().shake);
		Engine.Run(0.2f);
		Assert.NotEqual(Vector3.zero, camera.transform.position);
		Assert.True(sprite.transform.localScale.x > 1);
		Engine.Run(0.5f);
		Assert.False(camera.GetComponent<CameraMotion>().shake);
		Assert.Equal(Vector3.zero, camera.transform.position);
		Assert.False(Showing("Game Over  Score: 0"));
		Engine.Run(3);
		Assert.True(Showing("Game Over  Score: 0"));
		Assert.Equal(0, sprite.transform.localScale.x);
		Assert.False(GameObject.Find("GameManger").GetComponent<ZombiesCreation>().IsInvoking("zombiesCreate"));
	}

	/// <summary>
	/// An Arcade bomb takes 10 points, 15 to 5, spawns one text clone and updates the score shown.
	/// </summary>
	[Fact]
	public void ArcadeBombCostsTenPointsAndShowsTheText ()
	{
		Round("Arcade");
		ZombiesCreation.Score = 15;
		ThrowAndSlice("bomb", "bomb");
		Assert.Equal(5, ZombiesCreation.Score);
		Assert.Equal(1, Named("text(Clone)"));
		Assert.True(Showing("Score: 5"));
	}

	/// <summary>
	/// With packs owned, a bomb at score 5 uses one pack (2 to 1) instead of the penalty and spawns
	/// no text. At score 0 the next bomb uses no pack, so the count stays 1 and the score stays 0.
	/// </summary>
	[Fact]
	public void ABombPackTakesTheBombInsteadAndAScoreOfZeroStays ()
	{
		Round("Arcade", "bombPacksCount 2");
		ZombiesCreation.Score = 5;
		ThrowAndSlice("bomb", "bomb");
		Assert.Equal(5, ZombiesCreation.Score);
		Assert.Equal(1, PlayerPrefs.GetInt("bombPacksCount"));
		Assert.Equal(0, Named("text(Clone)"));
		ZombiesCreation.Score = 0;
		ThrowAndSlice("bomb", "bomb");
		Assert.Equal(0, ZombiesCreation.Score);
		Assert.Equal(1, PlayerPrefs.GetInt("bombPacksCount"));
	}

	[Fact]
	public void ArcadePotionSlicesEveryZombieOnScreenAndUsesOnePotion ()
	{
		Round("Arcade", "sliceAllCount 2");
		float x = -7;
		foreach (string z in new[] { "Zombies_lady1", "Zombies_lady1", "zombie_green1", "Zombies9", "Zombies10", "Zombies11", "Zombies12" })
			Throw("zombiesObjects/" + z, x += 2, 5);
		// The potion must slice all seven for 7 points, use one potion (2 to 1) and leave
		// sliceAllPortion at 0. Types 9 to 12 each drop both of their parts, while no Z8 part
		// appears.
		ThrowAndSlice("zombiesObjects/Potion", "sliceAll");
		Assert.Empty(Tagged(Zombies));
		Assert.Equal(7, ZombiesCreation.Score);
		Assert.Equal(1, PlayerPrefs.GetInt("sliceAllCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("sliceAllPortion"));
		foreach (string n in new[] { "9", "10", "11", "12" }) {
			Assert.Equal(1, Named("Z" + n + "_Part1(Clone)"));
			Assert.Equal(1, Named("Z" + n + "_Part2(Clone)"));
		}
		Assert.Equal(0, Named("Z8_Part1(Clone)"));
	}

	[Fact]
	public void ClassicPotionFadesLadiesGreensAndZombies2 ()
	{
		Round("Classic");
		List<GameObject> hit = new List<GameObject>();
		foreach (string z in new[] { "Zombies_lady1", "Zombies_lady1", "zombie_green1", "Z2_Animation" })
			hit.Add(Throw("zombiesObjects/" + z, hit.Count * 3 - 5, 5));
		GameObject other = Throw("zombiesObjects/Zombies7", 6, 5);
		ThrowAndSlice("zombiesObjects/Potion", "sliceAll");
		Assert.Equal(2 * 2 + 1 + 1, ZombiesCreation.Score);
		foreach (GameObject z in hit) {
			Assert.Equal("Untagged", z.tag);
			Assert.Null(z.GetComponent<CapsuleCollider>());
		}
		Assert.Equal("Zombies7", other.tag);
		Engine.Run(1.1f);
		Assert.True(hit.TrueForAll(z => !z));
	}

	/// <summary>
	/// Half a second in, slicing the clock must leave ZombiesCreation.time at 61.
	/// </summary>
	[Fact]
	public void TheClockAddsTwoSecondsInArcade ()
	{
		Round("Arcade");
		Engine.Run(0.5f);
		ThrowAndSlice("Clock1", "timer1");
		Assert.Equal(61, ZombiesCreation.time);
	}

	/// <summary>
	/// A 5-second clock shows 2 after 2.5 s and holds there while slowMotionAction is set. Once
	/// released, it runs out within 2 s and shows the round's final score of 3. The screen is then
	/// clear of zombies and no more spawn.
	/// </summary>
	[Fact]
	public void TheArcadeClockRunsDownOutsideSlowMotionThenTheRoundEnds ()
	{
		Round("Arcade", "butTime 5", "zombies1 1");
		Engine.Run(2.5f);
		Assert.True(Showing("Time: 2"));
		ZombiesCreation.slowMotionAction = true;
		Engine.Run(2);
		Assert.True(Showing("Time: 2"));
		ZombiesCreation.slowMotionAction = false;
		ZombiesCreation.Score = 3;
		Engine.Run(2);
		Assert.True(Showing("Game Over  Score: 3"));
		Assert.Empty(Tagged(Zombies));
		Assert.Equal(0, Spawned(3));
	}

	/// <summary>
	/// Runs up to 3600 steps (60 s) until three zombies are missed, catching the moment "Missed: 1"
	/// is shown. A little over a second later, the round must show "Game Over".
	/// </summary>
	[Fact]
	public void TheThirdMissEndsAClassicRound ()
	{
		Round("Classic", "zombies1 1", "zombies3 1");
		bool sawMiss = false;
		for (int frame = 0; DestroyObject.missingZombies < 3 && frame < 3600; frame++) {
			Engine.Step();
			sawMiss |= Showing("Missed: 1");
		}
		Assert.True(sawMiss);
		Assert.Empty(Tagged("zombileGreen1", "zombileLady"));
		Engine.Run(1.1f);
		Assert.True(Showing("Game Over  Score: 0"));
	}

	/// <summary>
	/// Without the NoTips prefs, the bomb tip appears within 5 s. It sets timeScale to 0 and
	/// disables the blade, and the clock stays at 55 while it is up. After OK, play resumes and the
	/// tip never returns, with the clock reaching 49 six seconds later.
	/// </summary>
	[Fact]
	public void TheBombTipPausesPlayOnceUntilOk ()
	{
		World.Game();
		Host.Run("click Arcade");
		Engine.Run(5);
		Assert.True(Showing("OK"));
		Assert.Equal(0f, Time.timeScale);
		ObjectMove blade = GameObject.Find("GameObject").GetComponent<ObjectMove>();
		Assert.False(blade.enabled);
		Engine.Run(3);
		Assert.True(Showing("Time: 55"));
		Host.Run("click OK");
		Assert.False(Showing("OK"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(blade.enabled);
		Engine.Run(6);
		Assert.False(Showing("OK"));
		Assert.True(Showing("Time: 49"));
	}

	/// <summary>
	/// Tick 19 brings one tip and tick 24 two more, each with its own "OK". Once all are dismissed,
	/// timeScale is back to 1, and reaching tick 24 again shows no tip.
	/// </summary>
	[Fact]
	public void TheSpiderClockAndPotionTipsShowOnTheirTicks ()
	{
		Round("Arcade", "sliceAllCount 1", "spider_popup 0", "clock_popup 0", "potion_popup 0");
		Engine.Run(0.5f);
		ZombiesCreation.count = 19;
		Engine.Run(1.2f);
		Assert.Single(GUI.drawn.FindAll(d => d.text == "OK"));
		Host.Run("click OK");
		ZombiesCreation.count = 24;
		Engine.Run(1.2f);
		Assert.Equal(2, GUI.drawn.FindAll(d => d.text == "OK").Count);
		Host.Run("click OK");
		Host.Run("click OK");
		Assert.Equal(1f, Time.timeScale);
		ZombiesCreation.count = 24;
		Engine.Run(1.2f);
		Assert.False(Showing("OK"));
	}

	/// <summary>
	/// Quitting two seconds into a round brings the menu back and cancels the spawner's repeating
	/// call. Three more seconds bring no zombies.
	/// </summary>
	[Fact]
	public void QuitStopsSpawningAndShowsTheMenu ()
	{
		GameObject manager = Round("Arcade", "zombies1 1");
		Engine.Run(2);
		Host.Run("click Quit");
		Assert.True(Showing("Classic") && Showing("Arcade"));
		Assert.False(manager.GetComponent<ZombiesCreation>().IsInvoking("zombiesCreate"));
		Engine.Run(1);
		Assert.Equal(0, Spawned(3));
	}
}
