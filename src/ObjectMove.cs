using UnityEngine;

// The blade: follows the finger and tells the game whether it moves, and which way.
public class ObjectMove : MonoBehaviour {
	// True only in a frame where the touch moved.
	public static bool touchMove;
	public static string swipe;
	float lastX;

	void Update () {
		touchMove = false;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Moved) {
				touchMove = true;
				if (touch.position.x > lastX) {
					swipe = "Right";
				} else if (touch.position.x < lastX) {
					swipe = "Left";
				}
			}
			lastX = touch.position.x;
			Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0));
			transform.position = new Vector3(point.x, point.y, 0);
		}
	}
}
