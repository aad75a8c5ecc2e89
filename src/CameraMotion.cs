using UnityEngine;

// Shakes its camera while shake is set, then puts it back and clears shake.
public class CameraMotion : MonoBehaviour {
	public bool shake;
	public float duration = 0.5f;
	public float amount = 0.2f;
	Vector3 startPosition;
	float shaken;

	void Start () {
		startPosition = transform.localPosition;
	}

	void Update () {
		if (!shake) {
			return;
		}
		if (shaken < duration) {
			shaken += Time.deltaTime;
			transform.localPosition = startPosition + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
		} else {
			transform.localPosition = startPosition;
			shaken = 0;
			shake = false;
		}
	}
}
