using UnityEngine;

// On a tip popup: OK lets play go on.
public class PopupClose : MonoBehaviour {

	void OnGUI () {
		if (GUI.Button(ScaleRect_C.scaledRect(190, 230, 100, 40), "OK")) {
			Time.timeScale = 1.0f;
			GameObject.Find("GameObject").GetComponent<ObjectMove>().enabled = true;
			Destroy(gameObject);
		}
	}
}
