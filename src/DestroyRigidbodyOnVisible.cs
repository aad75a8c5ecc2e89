using UnityEngine;

public class DestroyRigidbodyOnVisible : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Once visible, the object loses its Rigidbody, so physics no longer moves it.
	/// </summary>
	void OnBecameVisible () {
		Destroy(GetComponent<Rigidbody>());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
