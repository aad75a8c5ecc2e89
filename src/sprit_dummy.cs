using UnityEngine;

[System.Serializable]
public class sprit_dummy : MonoBehaviour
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
	
}


public virtual void  FixedUpdate1 (){
	// The counter cycles through 61 values and then wraps by the tile count. On a 5x1 sheet, 59
	// maps to tile 4, 60 to tile 0, and the restart gives tile 0 again, so tile 0 shows twice.
	if (index1<60)
	index1++;
   else 
    index1 =0;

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
}
