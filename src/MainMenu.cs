/*
 * Drives the game's screens through the SCREEN_NAME string: OnGUI draws the screen it names, and
 * the buttons change it. Play starts a round by setting PlayerPrefs, ZombiesCreation's static
 * state and isReady, then messaging this object's scripts. Update moves a running round to the
 * game-over screen once ZombiesCreation reports it.
 */
using UnityEngine;

// The menu and the round's screens on GameManger: "mainMenu", "game" and "gameOver".
public class MainMenu : MonoBehaviour {
	public static bool isReady;
	public static bool gamequit;
	public static bool backDead;
	public string SCREEN_NAME = "mainMenu";

	// The settings a round reads and nothing else writes, where they are not set yet: a minute on
	// the clock and every zombie type thrown.
	void Start () {
		if (!PlayerPrefs.HasKey("butTime")) {
			PlayerPrefs.SetInt("butTime", 60);
		}
		for (int i = 1; i <= 12; i++) {
			if (!PlayerPrefs.HasKey("zombies" + i)) {
				PlayerPrefs.SetInt("zombies" + i, 1);
			}
		}
	}

	void Update () {
		// Only a running round switches, so the menu is never replaced by game over.
		if (SCREEN_NAME == "game" && ZombiesCreation.str_gameMode == "gameOver") {
			SCREEN_NAME = "gameOver";
		}
	}

	void OnGUI () {
		if (SCREEN_NAME == "mainMenu") {
			// Rects are given in the 480x320 layout that ScaleRect_C scales to the screen.
			if (GUI.Button(ScaleRect_C.scaledRect(190, 110, 100, 40), "Classic")) {
				Play("ClassicMode");
			}
			if (GUI.Button(ScaleRect_C.scaledRect(190, 170, 100, 40), "Arcade")) {
				Play("ArcadeMode");
			}
		} else if (SCREEN_NAME == "game") {
			GUI.Label(ScaleRect_C.scaledRect(10, 290, 150, 30), "Score: " + ZombiesCreation.Score);
			// Arcade rounds show ZombiesCreation.time; any other mode shows the missed count kept
			// in PlayerPrefs.
			if (PlayerPrefs.GetString("gameMode") == "ArcadeMode") {
				GUI.Label(ScaleRect_C.scaledRect(10, 260, 150, 30), "Time: " + ZombiesCreation.time);
			} else {
				GUI.Label(ScaleRect_C.scaledRect(10, 260, 150, 30), "Missed: " + PlayerPrefs.GetInt("zombiesFall"));
			}
			if (GUI.Button(ScaleRect_C.scaledRect(400, 5, 70, 30), "Quit")) {
				// Nothing in this class clears gamequit.
				gamequit = true;
				SCREEN_NAME = "mainMenu";
			}
		} else if (SCREEN_NAME == "gameOver") {
			GUI.Label(ScaleRect_C.scaledRect(190, 110, 150, 40), "Game Over  Score: " + ZombiesCreation.Score);
			if (GUI.Button(ScaleRect_C.scaledRect(190, 170, 100, 40), "Menu")) {
				SCREEN_NAME = "mainMenu";
			}
		}
	}

	void Play (string mode) {
		PlayerPrefs.SetString("gameMode", mode);
		ZombiesCreation.str_gameMode = mode;
		ZombiesCreation.GameOver = false;
		isReady = true;
		SCREEN_NAME = "game";
		// SendMessage runs the named method on every script on this GameObject, after the mode and
		// flags above are already set.
		SendMessage("callingInvoke");
		SendMessage("wait");
	}
}
