using UnityEngine;

[System.Serializable]
public class sprit : MonoBehaviour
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

	// These override the inspector values with a 5x5 grid of 25 tiles. The frame advances every
	// 0.01 s, and framesPerSecond is not used.
	uvAnimationTileX1 =5;
	index1=0;
	uvAnimationTileY =5;
	InvokeRepeating ("FixedUpdate1", 0, 0.01f);
}


public virtual void  FixedUpdate1 (){
	// After index 24, the last of the 25 tiles, playback stops and the first object tagged bomb is
	// destroyed.
	if (index1<24)
	index1++;
   else {
	   
	   CancelInvoke ("FixedUpdate1");
	   Destroy(GameObject.FindWithTag("bomb"));
   }
     count++;

    //Calculate index
    index1 = index1 % ( uvAnimationTileX1 * uvAnimationTileY);
    //Size of every tile
    Vector2 size = new Vector2(1.0f / uvAnimationTileX1,1.0f / uvAnimationTileY);
   
    //split into horizontal and vertical index
    int uIndex = index1 % uvAnimationTileX1;
    // Example on the 5x5 grid: index 7 gives u=2 and v=1, so the offset is (0.4, 1-0.2-0.2 = 0.6).
    int vIndex = index1 / uvAnimationTileX1  ;
   
    //build offset
    //v coordinate is the bottom of the image in opengl so we need to invert.
    Vector2 offset = new Vector2((uIndex * size.x) , 1.0f - size.y - vIndex * size.y);
        
    renderer.material.SetTextureOffset ("_MainTex", offset);
    renderer.material.SetTextureScale ("_MainTex", size);

}

public virtual void  waitforLoad (){
     print("invoke access");
}
}
