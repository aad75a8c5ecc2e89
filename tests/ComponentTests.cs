/*
 * Drives each general-purpose script through the stepped engine. Every test first calls
 * World.Reset and builds only the objects it needs. It then advances with Engine.Step, one frame,
 * or Engine.Run, a span of seconds. Last, it reads back transforms, materials, components,
 * GUI.drawn or Engine.Log. Touches and GUI clicks are fed through Host, as during play. Several
 * results live in statics (ZombiesCreation counters, raycast.swipe, Input axes) that the tests set
 * and read directly.
 */
using UnityEngine;
using Xunit;

// The general components, each attached to an object in a stepped scene.
public class ComponentTests
{
	/// <summary>
	/// Adds the Renderer ahead of the animator under test and hands the animator back through out.
	/// A test can then set the animator's fields before the first step and read its counters
	/// afterwards.
	/// </summary>
	static GameObject Sheet<T> (out T animator) where T : Component
	{
		GameObject sheet = new GameObject("sheet");
		sheet.AddComponent<Renderer>();
		animator = sheet.AddComponent<T>();
		return sheet;
	}

	static Material Material (GameObject o) { return o.GetComponent<Renderer>().material; }

	/// <summary>
	/// The target sits at (1, 2, 3), and the camera should end at that point plus (0, 5, −10), i.e.
	/// (1, 7, −7): behind it along −z and above it. After the first frame, y lies between 0.1 and
	/// 1, only part of the way up to 7, which shows the damping. The final check compares the
	/// camera's forward with the unit vector toward the target.
	/// </summary>
	[Fact]
	public void SmoothFollowEndsBehindAndAboveItsTargetLookingAtIt ()
	{
		World.Reset();
		GameObject target = new GameObject("target");
		target.transform.position = new Vector3(1, 2, 3);
		GameObject camera = new GameObject("camera");
		camera.AddComponent<SmoothFollow>().target = target.transform;
		Engine.Step();
		Assert.InRange(camera.transform.position.y, 0.1f, 1f);
		Engine.Run(10);
		World.Near(new Vector3(1, 7, -7), camera.transform.position);
		World.Near((target.transform.position - camera.transform.position).normalized, camera.transform.rotation * Vector3.forward);
	}

	/// <summary>
	/// A yaw of 90° turns the target's forward from +z to +x, so "behind" becomes −x. With the same
	/// 10 back and 5 up, the camera should settle at (−10, 5, 0). Before the target is set, a
	/// second of frames must leave the camera at the origin.
	/// </summary>
	[Fact]
	public void SmoothFollowTurnsWithTheTargetsYawAndWaitsWithoutATarget ()
	{
		World.Reset();
		GameObject target = new GameObject("target");
		target.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject camera = new GameObject("camera");
		SmoothFollow follow = camera.AddComponent<SmoothFollow>();
		Engine.Run(1);
		World.Near(Vector3.zero, camera.transform.position);
		follow.target = target.transform;
		Engine.Run(10);
		World.Near(new Vector3(-10, 5, 0), camera.transform.position);
	}

	/// <summary>
	/// Gravity is off so that only rotation changes. After one frame, forward's x should lie
	/// between 0.05 and 0.5, only partly turned toward the target at (10, 0, 0). The script must
	/// also have set freezeRotation on the body by then. Five seconds later, forward should point
	/// along +x.
	/// </summary>
	[Fact]
	public void SmoothLookAtTurnsTowardItsTargetDampedAndFreezesItsBody ()
	{
		World.Reset();
		GameObject target = new GameObject("target");
		target.transform.position = new Vector3(10, 0, 0);
		GameObject looker = new GameObject("looker");
		Rigidbody body = looker.AddComponent<Rigidbody>();
		body.useGravity = false;
		looker.AddComponent<SmoothLookAt>().target = target.transform;
		Engine.Step();
		Assert.True(body.freezeRotation);
		Assert.InRange((looker.transform.rotation * Vector3.forward).x, 0.05f, 0.5f);
		Engine.Run(5);
		World.Near(Vector3.right, looker.transform.rotation * Vector3.forward);
	}

	/// <summary>
	/// (0, 3, 4) has length 5, so the unit direction the looker must face after a single frame is
	/// (0, 0.6, 0.8).
	/// </summary>
	[Fact]
	public void SmoothLookAtWithoutSmoothingLooksAtOnce ()
	{
		World.Reset();
		GameObject target = new GameObject("target");
		target.transform.position = new Vector3(0, 3, 4);
		GameObject looker = new GameObject("looker");
		SmoothLookAt look = looker.AddComponent<SmoothLookAt>();
		look.target = target.transform;
		look.smooth = false;
		Engine.Step();
		World.Near(new Vector3(0, 0.6f, 0.8f), looker.transform.rotation * Vector3.forward);
	}

	/// <summary>
	/// Expects a time-out of about one second by default: the object is still there after 0.95 s
	/// and gone after 1.05 s. The child goes with it.
	/// </summary>
	[Fact]
	public void TimedObjectDestructorDestroysAfterTimeOutWithItsChildren ()
	{
		World.Reset();
		GameObject timed = new GameObject("timed");
		GameObject child = new GameObject("child");
		child.transform.parent = timed.transform;
		timed.AddComponent<TimedObjectDestructor>();
		Engine.Run(0.95f);
		Assert.True(timed);
		Engine.Run(0.1f);
		Assert.False(timed);
		Assert.False(child);
	}

	/// <summary>
	/// With detachChildren set, the child must outlive the parent and be left with no parent at
	/// all.
	/// </summary>
	[Fact]
	public void TimedObjectDestructorCanLeaveItsChildren ()
	{
		World.Reset();
		GameObject timed = new GameObject("timed");
		GameObject child = new GameObject("child");
		child.transform.parent = timed.transform;
		timed.AddComponent<TimedObjectDestructor>().detachChildren = true;
		Engine.Run(1.1f);
		Assert.False(timed);
		Assert.True(child);
		Assert.Null(child.transform.parent);
	}

	/// <summary>
	/// Tiles are counted along rows of five, so tile n sits at offset (0.2·(n mod 5), 0.8 − 0.2·(n
	/// div 5)) with scale 0.2 both ways. The first step shows tile 1, (0.2, 0.8). Six more steps
	/// give tile 7, (0.4, 0.6), and seventeen more give tile 24, (0.8, 0), the last. The next step
	/// destroys the object tagged bomb, and after another second count must have stopped at 25.
	/// </summary>
	[Fact]
	public void SpritWalksTheFiveByFiveSheetThenDestroysTheBomb ()
	{
		World.Reset();
		GameObject bomb = new GameObject("bomb");
		bomb.tag = "bomb";
		sprit animator;
		GameObject sheet = Sheet(out animator);
		Engine.Step();
		World.Near(0.2f, 0.8f, Material(sheet).mainTextureOffset);
		World.Near(0.2f, 0.2f, Material(sheet).mainTextureScale);
		Engine.Run(6 / 60f);
		World.Near(0.4f, 0.6f, Material(sheet).mainTextureOffset);
		Engine.Run(17 / 60f);
		World.Near(0.8f, 0f, Material(sheet).mainTextureOffset);
		Assert.True(bomb);
		Engine.Step();
		Assert.False(bomb);
		Engine.Run(1);
		Assert.Equal(25, animator.count);
	}

	/// <summary>
	/// With framesPerSecond at 0.01, the test expects one tile per step, starting at tile 0. After
	/// 72 steps the sheet shows tile 72. Its column is 72 mod 5 = 2, so x is 0.4. Its row is 72 div
	/// 5 = 14, and with a y scale of 1 each row moves y by a whole unit, so y is −14. The 73rd step
	/// wraps back to tile 0.
	/// </summary>
	[Fact]
	public void Sprit1WalksSeventyThreeTilesDownTheSheetThenStartsAgain ()
	{
		World.Reset();
		sprit1 animator;
		GameObject sheet = Sheet(out animator);
		animator.framesPerSecond = 0.01f;
		Engine.Run(72 / 60f);
		World.Near(0.4f, -14f, Material(sheet).mainTextureOffset);
		World.Near(0.2f, 1f, Material(sheet).mainTextureScale);
		Engine.Step();
		World.Near(0f, 0f, Material(sheet).mainTextureOffset);
	}

	/// <summary>
	/// One step shows the second tile of a single row, (0.2, 0). The sheet must still exist at 1.9
	/// s and be gone by 2.1 s.
	/// </summary>
	[Fact]
	public void Sprit2DestroysItselfAfterTwoSeconds ()
	{
		World.Reset();
		sprit2 animator;
		GameObject sheet = Sheet(out animator);
		Engine.Step();
		World.Near(0.2f, 0f, Material(sheet).mainTextureOffset);
		Engine.Run(1.9f);
		Assert.True(sheet);
		Engine.Run(0.2f);
		Assert.False(sheet);
	}

	/// <summary>
	/// count is checked after 4.1 s and again after 16.1 s in all. The offset's x tracks the tile,
	/// 0.4 being the third of five, and is back at 0 by the second check.
	/// </summary>
	[Fact]
	public void SpritDummyCyclesTheRowEveryFramesPerSecondSeconds ()
	{
		World.Reset();
		sprit_dummy animator;
		GameObject sheet = Sheet(out animator);
		Engine.Run(4.1f);
		Assert.Equal(2, animator.count);
		World.Near(0.4f, 0f, Material(sheet).mainTextureOffset);
		Engine.Run(12);
		Assert.Equal(5, animator.count);
		World.Near(0f, 0f, Material(sheet).mainTextureOffset);
	}

	/// <summary>
	/// At one tile per step, four steps reach tile 4, x 0.8. The fifth wraps to tile 0, and the
	/// sixth destroys the sheet, so it plays only one pass.
	/// </summary>
	[Fact]
	public void SpritGorePlaysOnePassThenDestroysItself ()
	{
		World.Reset();
		sprit_gore animator;
		GameObject sheet = Sheet(out animator);
		animator.framesPerSecond = 0.01f;
		Engine.Run(4 / 60f);
		World.Near(0.8f, 0f, Material(sheet).mainTextureOffset);
		Engine.Step();
		World.Near(0f, 0f, Material(sheet).mainTextureOffset);
		Assert.True(sheet);
		Engine.Step();
		Assert.False(sheet);
	}

	/// <summary>
	/// With the default orthographicSize of 5, the 480×320 stub screen spans 5 × 480/320 = 7.5
	/// units on either side of the camera. An object at x 20 is therefore outside the view of a
	/// camera near the origin, and its Rigidbody must survive. Once the object is moved to the
	/// origin, one frame is enough to drop the body.
	/// </summary>
	[Fact]
	public void DestroyRigidbodyOnVisibleDropsTheBodyWhenSeen ()
	{
		World.Reset();
		World.MainCamera();
		GameObject o = new GameObject("falling");
		o.transform.position = new Vector3(20, 0, 0);
		o.AddComponent<Renderer>();
		o.AddComponent<Rigidbody>().useGravity = false;
		o.AddComponent<DestroyRigidbodyOnVisible>();
		Engine.Run(0.5f);
		Assert.True(o.GetComponent<Rigidbody>());
		o.transform.position = Vector3.zero;
		Engine.Step();
		Assert.Null(o.GetComponent<Rigidbody>());
	}

	/// <summary>
	/// The camera's orthographicSize is 5 on a 480×320 screen, so one pixel is 10/320 = 0.03125
	/// units. The touch at (288, 320) maps to x = (288 − 240)·0.03125 = 1.5 and y = (320 −
	/// 160)·0.03125 = 5. z stays at the follower's own 5, not the camera's −10. The touch at (0, 0)
	/// with phase Began must not move it yet.
	/// </summary>
	[Fact]
	public void MoveToFingerFollowsAMovingTouchAtItsOwnDepth ()
	{
		World.Reset();
		new GameObject("gestures").AddComponent<FingerGestures>();
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject follower = new GameObject("follower");
		follower.transform.position = new Vector3(0, 0, 5);
		follower.AddComponent<MoveToFinger>();
		Engine.Step();
		Host.Touch(TouchPhase.Began, new Vector2(0, 0));
		World.Near(new Vector3(0, 0, 5), follower.transform.position);
		Host.Touch(TouchPhase.Moved, new Vector2(288, 320));
		World.Near(new Vector3(1.5f, 5, 5), follower.transform.position);
	}

	/// <summary>
	/// Only the object tagged "Zombies" gains a PathExample, and only once a frame has run. The one
	/// tagged "Zombies2" gets none.
	/// </summary>
	[Fact]
	public void PathFindGivesOnlyZombiesAPath ()
	{
		World.Reset();
		GameObject zombie = new GameObject("zombie");
		zombie.tag = "Zombies";
		zombie.AddComponent<pathFind>();
		GameObject other = new GameObject("other");
		other.tag = "Zombies2";
		other.AddComponent<pathFind>();
		Assert.Null(zombie.GetComponent<PathExample>());
		Engine.Step();
		Assert.NotNull(zombie.GetComponent<PathExample>());
		Assert.Null(other.GetComponent<PathExample>());
	}

	/// <summary>
	/// (240, 160) is the centre of the stub screen, so the stub's ScreenPointToRay starts the ray
	/// at the camera's own x and y and runs it along +z. No welcome is logged until the mouse is
	/// set. A move right of the Began point reads "Right", one left of it reads "Left", and a
	/// Stationary touch clears swipe to null.
	/// </summary>
	[Fact]
	public void RaycastWelcomesTheMouseAndReadsTheSwipe ()
	{
		World.Reset();
		World.MainCamera();
		GameObject target = new GameObject("target");
		target.AddComponent<CapsuleCollider>();
		target.AddComponent<raycast>();
		Engine.Step();
		Assert.DoesNotContain("welcome  target", Engine.Log);
		Input.mousePosition = new Vector3(240, 160, 0);
		Engine.Step();
		Assert.Contains("welcome  target", Engine.Log);
		Host.Touch(TouchPhase.Began, new Vector2(100, 100));
		Host.Touch(TouchPhase.Moved, new Vector2(200, 100));
		Assert.Equal("Right", raycast.swipe);
		Host.Touch(TouchPhase.Moved, new Vector2(50, 100));
		Assert.Equal("Left", raycast.swipe);
		Host.Touch(TouchPhase.Stationary, new Vector2(50, 100));
		Assert.Null(raycast.swipe);
	}

	/// <summary>
	/// With combo at 2, a swipe leaves combo and mega as they are. Once combo is set to 0, the next
	/// swipe resets mega to 0.
	/// </summary>
	[Fact]
	public void RaycastResetsTheComboCountersOnlyWhileComboIsBelowOne ()
	{
		World.Reset();
		World.MainCamera();
		new GameObject("target").AddComponent<CapsuleCollider>().gameObject.AddComponent<raycast>();
		Engine.Step();
		ZombiesCreation.combo = 2;
		ZombiesCreation.mega = 100;
		Host.Touch(TouchPhase.Began, new Vector2(100, 100));
		Host.Touch(TouchPhase.Moved, new Vector2(200, 100));
		Assert.Equal(2, ZombiesCreation.combo);
		Assert.Equal(100, ZombiesCreation.mega);
		ZombiesCreation.combo = 0;
		Host.Touch(TouchPhase.Moved, new Vector2(50, 100));
		Assert.Equal(0, ZombiesCreation.mega);
	}

	/// <summary>
	/// Each of the three number clicks raises Number by one. "Next" then takes its ones digit, 3,
	/// and draws that many rows labelled "3btn row :3". Clicking one of those rows logs "1 btn 1".
	/// </summary>
	[Fact]
	public void EnableScriptCountsAndDrawsThatManyRows ()
	{
		World.Reset();
		EnableScript script = new GameObject("rows").AddComponent<EnableScript>();
		Engine.Step();
		for (int i = 0; i < 3; i++) Host.Run("click " + i);
		Assert.Equal(3, script.Number);
		Host.Run("click Next");
		Assert.Equal(3, script.SelectedDigit);
		Assert.Equal(3, GUI.drawn.FindAll(d => d.text == "3btn row :3").Count);
		Host.Run("click 3btn row :3");
		Assert.Contains("1 btn 1", Engine.Log);
	}

	/// <summary>
	/// Number 37 is split into digits: "Pre" selects the tens digit, 3, and "Next" the ones digit,
	/// 7. "Next" then draws seven buttons in the column at x 110.
	/// </summary>
	[Fact]
	public void EnableScriptPreTakesTheTensAndNextTheOnes ()
	{
		World.Reset();
		EnableScript script = new GameObject("rows").AddComponent<EnableScript>();
		script.Number = 37;
		Engine.Step();
		Host.Run("click Pre");
		Assert.Equal(3, script.SelectedDigit);
		Host.Run("click Next");
		Assert.Equal(7, script.SelectedDigit);
		Assert.Equal(7, GUI.drawn.FindAll(d => d.kind == "Button" && d.rect.x == 110).Count);
	}

	/// <summary>
	/// g entries give g/10 full pages and g%10 left over; with g = 37 that is 3 and 7. Page one is
	/// labelled from "1_ /__1". "10_Next" moves to labels 11 to 20, the last being "20_ /__10".
	/// "10_Prev" returns to page 0, and "Load" loads the level named "one".
	/// </summary>
	[Fact]
	public void GUIScriptDummPagesThroughItsEntriesByTens ()
	{
		World.Reset();
		GUIScript_dumm pages = new GameObject("pages").AddComponent<GUIScript_dumm>();
		Engine.Step();
		int g = pages.strArray.Length;
		Assert.InRange(g, 25, 104);
		Assert.Equal(g / 10, pages.tens);
		Assert.Equal(g % 10, pages.ones);
		Assert.Contains(GUI.drawn, d => d.text == "1_ /__1");
		Host.Run("click 10_Next");
		Assert.Contains(GUI.drawn, d => d.text == "11_ /__1");
		Assert.Contains(GUI.drawn, d => d.text == "20_ /__10");
		Host.Run("click 10_Prev");
		Assert.Equal(0, pages.btn_count);
		Host.Run("click Load");
		Assert.Equal("one", Application.loadedLevelName);
	}

	/// <summary>
	/// Paging with "10_Next" until it disappears leaves btn_count at the last full page, g/10 − 1.
	/// "1_Next" then shows the remainder page with g%10 labels, the last being g + "_ % __" + g%10.
	/// For g = 37 that is "37_ % __7". The remainder page offers no "1_Next", and "1_Prev" goes
	/// back to the last full page.
	/// </summary>
	[Fact]
	public void GUIScriptDummShowsTheRemainderOnTheLastPageOnce ()
	{
		World.Reset();
		GUIScript_dumm pages = new GameObject("pages").AddComponent<GUIScript_dumm>();
		Engine.Step();
		int g = pages.strArray.Length;
		while (GUI.drawn.Exists(d => d.text == "10_Next")) Host.Run("click 10_Next");
		Assert.Equal(g / 10 - 1, pages.btn_count);
		Host.Run("click 1_Next");
		Assert.Equal(g % 10, GUI.drawn.FindAll(d => d.text.Contains("_ % __")).Count);
		Assert.Contains(GUI.drawn, d => d.text == g + "_ % __" + g % 10);
		Assert.DoesNotContain(GUI.drawn, d => d.text == "1_Next");
		Host.Run("click 1_Prev");
		Assert.Equal(g / 10 - 1, pages.btn_count);
		Assert.Contains(GUI.drawn, d => d.text == "1_Next");
	}

	/// <summary>
	/// Disabling the blast keeps its own per-frame code out of the test, so only Start1 acts. The
	/// body 2 units away is inside the radius and gains a positive x velocity. The one at 6 is
	/// outside it and keeps zero velocity.
	/// </summary>
	[Fact]
	public void DestroyObjectStart1PushesTheBodiesWithinItsRadiusAway ()
	{
		World.Reset();
		DestroyObject blast = new GameObject("blast").AddComponent<DestroyObject>();
		blast.enabled = false;
		GameObject near = new GameObject("near"), far = new GameObject("far");
		near.transform.position = new Vector3(2, 0, 0);
		far.transform.position = new Vector3(6, 0, 0);
		foreach (GameObject o in new[] { near, far }) {
			o.AddComponent<CapsuleCollider>();
			o.AddComponent<Rigidbody>().useGravity = false;
		}
		blast.Start1();
		Engine.Step();
		Assert.True(near.GetComponent<Rigidbody>().velocity.x > 0);
		Assert.Equal(Vector3.zero, far.GetComponent<Rigidbody>().velocity);
	}

	/// <summary>
	/// The piece is tagged dntDestroy and has no gravity. With no input it gains no x velocity.
	/// With "Vertical" at 0.3, half a second should add about 10·0.5 = 5 to x, the same gain as the
	/// axis at 1 in GameTests, while z is left at 0.
	/// </summary>
	[Fact]
	public void DestroyObjectPushesAlongXOnlyWithInput ()
	{
		World.Reset();
		World.MainCamera();
		GameObject piece = new GameObject("piece");
		piece.tag = "dntDestroy";
		Rigidbody body = piece.AddComponent<Rigidbody>();
		body.useGravity = false;
		piece.AddComponent<ConstantForce>();
		piece.AddComponent<DestroyObject>();
		Engine.Run(0.1f);
		Assert.Equal(0, body.velocity.x);
		Input.axes["Vertical"] = 0.3f;
		Engine.Run(0.5f);
		Assert.InRange(body.velocity.x, 10 * 0.5f - 0.2f, 10 * 0.5f + 0.2f);
		Assert.Equal(0, body.velocity.z);
	}
}
