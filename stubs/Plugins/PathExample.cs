// Stand-in for the path plugin's example follower that pathFind adds: moves its object along the
// points of path, one loop per loopTime seconds; with no points it stays.
using UnityEngine;

public class PathExample : MonoBehaviour {
	public Transform[] path;
	public float loopTime = 10;
	float elapsed;

	void Update () {
		if (path == null || path.Length == 0) {
			return;
		}
		elapsed = Mathf.Repeat(elapsed + Time.deltaTime, loopTime);
		float along = elapsed / loopTime * path.Length;
		int i = (int)along;
		transform.position = Vector3.Lerp(path[i].position, path[(i + 1) % path.Length].position, along - i);
	}
}
