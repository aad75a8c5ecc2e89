using UnityEngine;

public class pathFind : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Only objects tagged exactly "Zombies" get path-following, added once at start.
		if(gameObject.tag == "Zombies"){
			gameObject.AddComponent<PathExample>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
