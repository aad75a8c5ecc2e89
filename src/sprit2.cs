using UnityEngine;
using System.Collections;

[System.Serializable]
public class sprit2 : MonoBehaviour
{
public int uvAnimationTileX1 = 5; //Here you can place the number of columns of your sheet.
public int uvAnimationTileY =1; //Here you can place the number of rows of your sheet.
public float framesPerSecond = 4.0f;
public bool Grow = true;
public bool shrink;
public int index1;
public int count;

// Use this for initialization
public virtual void  Start (){

	index1=0;
    // framesPerSecond is the interval in seconds between frames.
    InvokeRepeating ("FixedUpdate1", 0, framesPerSecond);

// This destroys the object after 2 s, whether or not the animation has finished.
StartCoroutine( waitforLoad() );

}


public virtual void  FixedUpdate1 (){
	// When index reaches 40, the animation stops and the object is destroyed. Destroy takes effect
	// at the end of the frame, so the rest of this method still runs once.
	if (index1<40)
	index1++;
   else {
	 
	    index1=0;
	   CancelInvoke ("FixedUpdate1");
	   Destroy(gameObject);
   }
    
     count++;

    //Calculate index
    index1 = index1 % ( uvAnimationTileX1 * uvAnimationTileY);
    //Size of every tile
    Vector2 size = new Vector2(1.0f / uvAnimationTileX1,1.0f / uvAnimationTileY);
   
    //split into horizontal and vertical index
    int uIndex = index1 % uvAnimationTileX1;
    int vIndex = index1 / uvAnimationTileX1  ;
   
    //build offset
    //v coordinate is the bottom of the image in opengl so we need to invert.
    Vector2 offset = new Vector2((uIndex * size.x) , 1.0f - size.y - vIndex * size.y);
        
    renderer.material.SetTextureOffset ("_MainTex", offset);
    renderer.material.SetTextureScale ("_MainTex", size);

}

public virtual IEnumerator waitforLoad (){
	yield return new WaitForSeconds(2);	
	Destroy(gameObject);

}
}
