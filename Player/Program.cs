// The host: builds the game's scene as the game's scene file would hold it, then reads one
// command a line (from the file named first, or standard input) and prints what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Last screen printed; PrintScreen skips unchanged text, so an empty first screen prints
	/// nothing.
	/// </summary>
	static string lastScreen = "";

	public static int Main (string[] args)
	{
		// AddComponent has already woken the behaviours; this first frame runs their Start and the
		// OnGUI pass that fills the first screen.
		BuildScene();
		Engine.Step();
		PrintScreen();
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		for (string line = input.ReadLine(); line != null; line = input.ReadLine()) Run(line);
		return 0;
	}

	public static void BuildScene ()
	{
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = 7.5f;
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject camera2 = new GameObject("Camera2");
		camera2.tag = "cameraSecond";
		camera2.AddComponent<Camera>();
		GameObject gameOver = new GameObject("gameOver");
		gameOver.AddComponent<Renderer>();
		gameOver.transform.localScale = new Vector3(0, 0, 0.01f);
		new GameObject("MainMenuSystem");
		GameObject manager = new GameObject("GameManger");
		manager.AddComponent<Rigidbody>().useGravity = false;
		manager.AddComponent<AudioSource>();
		manager.AddComponent<MainMenu>();
		manager.AddComponent<ZombiesCreation>().xStyle = new GUIStyle();
		GameObject blade = new GameObject("GameObject");
		// The blade has no Rigidbody, so trigger messages for its collider also reach the
		// manager's behaviours.
		blade.transform.parent = manager.transform;
		blade.AddComponent<CapsuleCollider>();
		blade.AddComponent<ObjectMove>();
	}

	// Runs one command; '#' starts a comment.
	public static void Run (string line)
	{
		int hash = line.IndexOf('#');
		// "wait 1 # settle" runs "wait 1"; a line left empty runs no frame and prints nothing.
		line = (hash >= 0 ? line.Substring(0, hash) : line).Trim();
		if (line == "") return;
		Console.WriteLine("> " + line);
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// "click New Game" gives "New Game": inner spaces are kept.
		string rest = w.Length > 1 ? line.Substring(line.IndexOf(' ')).Trim() : "";
		// A missing word or a bad number throws; the message is printed, and the screen below
		// still is.
		try {
			// Only click, swipe, slice and wait run frames.
			switch (w[0]) {
			case "pref":
				int number;
				// "pref best 12" stores the int 12, "pref who a b" the string "a b", and "pref
				// who" an empty string.
				string value = string.Join(" ", w, 2, w.Length - 2);
				if (int.TryParse(value, out number)) PlayerPrefs.SetInt(w[1], number);
				else PlayerPrefs.SetString(w[1], value);
				break;
			case "click":
				Click(rest);
				break;
			case "swipe":
				// The ends are constant here; Swipe takes functions so that Slice can move them.
				Vector2 from = new Vector2(Number(w[1]), Number(w[2])), to = new Vector2(Number(w[3]), Number(w[4]));
				Swipe(() => from, () => to);
				break;
			case "slice":
				Slice(rest);
				break;
			case "wait":
				// "wait 0.5" runs 30 frames of 1/60 s.
				Engine.Run(Number(w[1]));
				break;
			case "show":
				Show();
				break;
			// Reuses the named object or creates one; the new component's Start comes in the next
			// frame.
			case "add":
				(GameObject.Find(w[1]) ?? new GameObject(w[1])).AddComponent(Component(w[2]));
				break;
			case "set":
				Component target = Object(w[1]).GetComponent(Component(w[2]));
				if (!target) throw new ArgumentException(w[1] + " has no " + w[2]);
				Engine.SetField(target, w[3], string.Join(" ", w, 4, w.Length - 4));
				break;
			case "move":
				Object(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
				break;
			case "axis":
				Input.axes[w[1]] = Number(w[2]);
				break;
			case "send":
				Object(w[1]).SendMessage(w[2]);
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
			}
		} catch (Exception e) {
			Console.WriteLine("cannot run '" + line + "': " + e.Message);
		}
		PrintScreen();
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same on any locale.
	/// </summary>
	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Object (string name)
	{
		GameObject found = GameObject.Find(name);
		if (!found) throw new ArgumentException("no object named " + name);
		return found;
	}

	static Type Component (string name)
	{
		Type found = Engine.FindType(name);
		if (found == null) throw new ArgumentException("no component named " + name);
		return found;
	}

	// Clicks a button drawn in the last frame, then lets the screen catch up.
	static void Click (string text)
	{
		// Only what the last OnGUI pass drew counts; the text must match exactly, and the first
		// match wins.
		GUI.Drawn button = GUI.drawn.Find(d => d.kind == "Button" && d.text == text);
		if (button == null) throw new ArgumentException("no button " + text + " on the screen");
		// The button's centre in GUI coordinates: rect (190, 230, 100, 40) gives (240, 250).
		GUI.click = new Vector2(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		// The first frame's OnGUI takes the click, and its Destroy calls end with that frame; the
		// second frame redraws, so the printed screen shows the result.
		Engine.Step();
		Engine.Step();
	}

	// A touch from one screen point to another: Began, Moved over a few frames, Ended.
	static void Swipe (Func<Vector2> from, Func<Vector2> to)
	{
		const int moves = 8;
		Touch(TouchPhase.Began, from());
		for (int i = 1; i <= moves; i++) {
			Vector2 a = from(), b = to();
			// From (0, 0) to (80, 0) the moves fall at x = 10, 20, ..., 80: ten frames in all,
			// with Began and Ended.
			Touch(TouchPhase.Moved, new Vector2(a.x + (b.x - a.x) * i / moves, a.y + (b.y - a.y) * i / moves));
		}
		Touch(TouchPhase.Ended, to());
		// Takes no frame; later frames see no touch.
		Input.touches = new Touch[0];
	}

	public static void Touch (TouchPhase phase, Vector2 position)
	{
		Input.touches = new Touch[] { new Touch { fingerId = 0, position = position, phase = phase } };
		Engine.Step();
	}

	// A swipe from left to right through the first object with the tag, following it.
	static void Slice (string tag)
	{
		GameObject target = GameObject.FindWithTag(tag);
		if (!target) throw new ArgumentException("nothing tagged " + tag);
		// Kept so that a target destroyed mid-swipe, say by the slice itself, leaves the swipe
		// ending where the target was last.
		Vector3 at = target.transform.position;
		Func<Vector2> screen = () => {
			if (target) at = target.transform.position;
			return Camera.main.WorldToScreenPoint(at);
		};
		// 60 screen units either side, left to right, so ObjectMove sets swipe to "Right" while
		// the target keeps still.
		Swipe(() => { Vector2 p = screen(); return new Vector2(p.x - 60, p.y); }, () => { Vector2 p = screen(); return new Vector2(p.x + 60, p.y); });
	}

	// Each object: name, tag, world and screen position, then how it is turned, the tile its
	// texture shows and the components it has, where there are any.
	static void Show ()
	{
		foreach (GameObject o in Engine.Objects) {
			Vector3 screen = Camera.main.WorldToScreenPoint(o.transform.position);
			StringBuilder line = new StringBuilder(string.Format("  {0}  [{1}]  world {2}  screen ({3:F0}, {4:F0})", o.name, o.tag, o.transform.position, screen.x, screen.y));
			Vector3 turned = o.transform.eulerAngles;
			// Shown only when the angles' length is over 0.05, so an unturned object shows none.
			if (turned.magnitude > 0.05f) line.Append("  turned " + turned);
			Renderer renderer = o.GetComponent<Renderer>();
			if (renderer && (renderer.material.mainTextureOffset.x != 0 || renderer.material.mainTextureOffset.y != 0)) line.Append("  tile " + renderer.material.mainTextureOffset);
			foreach (Component c in Engine.Components(o))
				if (!(c is Transform)) line.Append("  " + c.GetType().Name);
			Console.WriteLine(line);
		}
	}

	public static string Screen ()
	{
		StringBuilder text = new StringBuilder();
		foreach (GUI.Drawn d in GUI.drawn) text.AppendLine("  [" + d.kind + "] " + d.text);
		return text.ToString();
	}

	static void PrintScreen ()
	{
		string now = Screen();
		if (now == lastScreen) return;
		lastScreen = now;
		Console.Write("screen:\n" + now);
	}
}
