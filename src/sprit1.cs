using UnityEngine;

[System.Serializable]
public class sprit1 : MonoBehaviour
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
    // framesPerSecond is used as the repeat interval in seconds, so 4.0 means one frame every 4 s.
    InvokeRepeating ("FixedUpdate1", 0, framesPerSecond);
}


public virtual void  FixedUpdate1 (){
	// Index runs from 0 to 72 and then restarts at 0. There is no wrap by tile count here, so the
	// sheet has to hold 73 tiles. With 5 columns, index 72 gives u=2 and v=14.
	if (index1<72)
	index1++;
    else 
	 index1 =0;
	   
     count++;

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

public virtual void  waitforLoad (){
    print("invoke access");
}
}
