/*
 * Plays a sprite-sheet animation once on this object's material: a repeating timer advances a tile
 * index, turns it into a UV offset and scale, and destroys the object after the last frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sprit_gore : MonoBehaviour {
	
    public  int uvAnimationTileX1;
    
    public int uvAnimationTileY;
	public	float framesPerSecond;
	public bool Grow;
	public bool shrink;
    public 	int index1;
    public int count;
	public sprit_gore ()
	{
		uvAnimationTileX1 = 5;
		uvAnimationTileY = 1;
		framesPerSecond = 4.0f;
		Grow = true;
	}
	
	public void  Start (){
		
		index1 = 0;
		// The third argument is the repeat interval in seconds, so the default 4 advances one
		// frame every 4 seconds, starting at once.
		InvokeRepeating ("FixedUpdate1", 0, framesPerSecond);
	}

    public void  FixedUpdate1() {
		// With 5x1 tiles index1 runs 1 to 5; at 5 the modulo wraps to tile 0, and the next call
		// destroys the object.
		if (index1 < uvAnimationTileX1 * uvAnimationTileY)
		{
			index1++;
		}
		else
		{
			index1 = 0;
            CancelInvoke("FixedUpdate1");
            Destroy(this.gameObject);
		}
        count++;
		 int index = index1 % (uvAnimationTileX1 * uvAnimationTileY);

        // Size of every tile  
        Vector2 size = new Vector2(1.0f / uvAnimationTileX1, 1.0f / uvAnimationTileY);
		
		// split into horizontal and vertical index  
		 int uIndex = index % uvAnimationTileX1;  
    	 int vIndex = index / uvAnimationTileX1;  
		
		  // build offset  
    	// v coordinate is the bottom of the image in opengl so we need to invert.  
    	 Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

     	this.renderer.material.SetTextureOffset("_MainTex", offset);  
     	this.renderer.material.SetTextureScale("_MainTex", size);  
    }

	public IEnumerator waitforLoad ()
	{
		yield return new WaitForSeconds(2);
	}
	
	public void Main() {}
}
