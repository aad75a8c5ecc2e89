using UnityEngine;

public class ScaleRect_C {

	// The GUI is laid out for a 480x320 screen; this scales a rect to the real one.
	public static Rect scaledRect (float x, float y, float width, float height) {
		float scaleX = Screen.width / 480f;
		float scaleY = Screen.height / 320f;
		return new Rect(x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
