// Stand-in for the FingerGestures input plugin: only the finger-move event that MoveToFinger
// listens to, raised in Update for each touch that moved.
using UnityEngine;

public class FingerGestures : MonoBehaviour {
	public delegate void FingerMoveEventHandler (int fingerIndex, Vector2 fingerPos);
	public static event FingerMoveEventHandler OnFingerMove;

	void Update () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Moved && OnFingerMove != null) {
				OnFingerMove(touch.fingerId, touch.position);
			}
		}
	}
}
