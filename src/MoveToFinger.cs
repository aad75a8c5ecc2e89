/*
 * Makes this object follow a finger: while enabled it handles finger-move events, turns each
 * screen position into a world point through the object named "Camera" found at Start, and assigns
 * it.
 */
using UnityEngine;



public class MoveToFinger : MonoBehaviour 
{
	public GameObject game2;

	void OnEnable()
	{
		FingerGestures.OnFingerMove += OnFingerMove;
	}

	void OnDisable()
	{
		FingerGestures.OnFingerMove -= OnFingerMove;
	}

	void OnFingerMove(int fingerIndex, Vector2 fingerPos)
	{
		transform.localPosition = GetWorldPos( fingerPos );
	}


	Vector3 GetWorldPos( Vector2 screenPos )
	{
		// The z gap between this object and the camera is used as the depth, so the converted
		// point lies at this object's distance from the camera.
		return game2.GetComponent<Camera>().ScreenToWorldPoint( new Vector3( screenPos.x, screenPos.y, Mathf.Abs( transform.position.z - game2.transform.position.z ) ) );
	}

    void Update()
    {
    }

	void Start () {
		game2 = GameObject.Find ("Camera");
	}
}
