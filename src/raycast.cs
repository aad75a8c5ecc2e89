/*
 * Each frame it casts a ray from the mouse position against this object's own collider and logs
 * any hit within 100 units. It then tracks touches to classify horizontal swipes, publishing the
 * direction in the static swipe field by comparing x only.
 */
using UnityEngine;

public class raycast : MonoBehaviour {
	
	public float xStart = 0;
	public float yStart = 0;
	public float xEnd = 0;
	public float yEnd = 0;
	public bool sendCall = false;
	public bool couldBeSwipe;
	
	public bool bool_swipeDir;
	public static string swipe;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

    	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    	RaycastHit hit;
    
    	if (collider.Raycast (ray, out hit, 100)){
        	Debug.Log ("welcome  "+hit.collider.name);
    	}
		
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				xStart = touch.position.x;
				yStart = touch.position.y;
			}
			
			if(touch.phase == TouchPhase.Moved)
			{
				xEnd = touch.position.x;
				yEnd = touch.position.y;

				if (!bool_swipeDir) {
					bool_swipeDir = true;					
				}

				if (xStart < xEnd) {
					swipe = "Right";
					// On either swipe direction, a combo below 1 is forced to 0 and the shared
					// mega counter is cleared.
					if (ZombiesCreation.combo<1) {
						ZombiesCreation.combo = 0;
					}
					if (ZombiesCreation.combo<1) {
						ZombiesCreation.mega = 0;
					}
				}
				
				if (xStart > xEnd) {
					swipe = "Left";
					if (ZombiesCreation.combo<1) {
						ZombiesCreation.combo = 0;
					}
					if (ZombiesCreation.combo<1) {
						ZombiesCreation.mega = 0;
					}
				}
			}
			
			if(touch.phase == TouchPhase.Stationary)
			{
				// A resting finger rebases the start point and clears swipe, so the next move is
				// measured from where it paused.
				xStart = touch.position.x;
				yStart = touch.position.y;
				xEnd = 0;
				yEnd = 0;
				bool_swipeDir = false;
				sendCall = true;
				couldBeSwipe = true;
				swipe = null;
			}
			if(touch.phase == TouchPhase.Ended)
			{
				bool_swipeDir = false;
				xStart = 0;
				xEnd = 0;
				sendCall = true;
				couldBeSwipe = true;
			}
		}
	}
}
