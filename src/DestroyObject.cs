/*
 * Launches a spawned object with random impulse, sideways push and spin, then each frame caps its
 * height at 7.5 and destroys it once it falls below a floor chosen by its tag. Objects tagged
 * dntDestroy, body or legs get a separate launch and gravity after 0.2 seconds instead of 1. In
 * ClassicMode, zombie tags falling past -7 may raise the shared static missingZombies counter,
 * which is saved as zombiesFall and sends DestroyAll to GameManger on the third miss.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyObject : MonoBehaviour
{
    public float ff;
    public GameObject game;

public float radius = 5f;
public float power = 100;
private float ve;
private bool bool_1;
public static int missingZombies;
public static GameObject gameOverObject;
public float speed =10;

private float duration = 1f;
private bool fade = false;
public float fadeValue;


    public virtual void  Start1 (){
	Vector3 explosionPos = transform.position;
	Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
	foreach (Collider hit in colliders) {
		if (!hit)
		continue;
		
		if (hit.rigidbody)
		hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0F);
	}

}


public virtual void  Start (){
      
     // gameOverObject is static, so every new instance looks it up again; Update reads its scale
     // when counting misses.
     gameOverObject = GameObject.Find("gameOver");

    // Resets the shared counter once it is 3 or more, so an instance starting after the third miss
    // counts from zero again.
    if(DestroyObject.missingZombies>=3)
    DestroyObject.missingZombies =0;

    if(gameObject.tag!="dntDestroy" && gameObject.tag!="body" && gameObject.tag!="legs"){
    			   		  
    // Random.Range with int arguments excludes the maximum, so the upward impulse is 12 to 16 and
    // the sideways part is -5 to 4.
    rigidbody.AddForce(new Vector3(UnityEngine.Random.Range(-5, 5),UnityEngine.Random.Range(12, 17),0), ForceMode.Impulse);
	
	rigidbody.AddForceAtPosition(new Vector3(UnityEngine.Random.Range(2, 6),5,0), new Vector3(5,6,0));

    // Requires a ConstantForce component; its relativeTorque keeps spinning the object about its
    // local axes every physics step.
    gameObject.rigidbody.constantForce.relativeTorque = new Vector3(UnityEngine.Random.Range(-3, 3),0,UnityEngine.Random.Range(-1,2));
    
    // For x between -2 and 2 both checks pass, so an object near the centre gets opposite pushes
    // of independent size, each 180 to 349.
    if(gameObject.transform.position.x<2)
	gameObject.rigidbody.AddRelativeForce (Vector3.right *  UnityEngine.Random.Range(180, 350));


	if(gameObject.transform.position.x>-2)
	gameObject.rigidbody.AddRelativeForce (Vector3.left *  UnityEngine.Random.Range(180, 350));
	 
    
    // Gravity is switched on after 1 second, so until then only the forces above move the object.
    StartCoroutine(forceImpuse() );

    }
    
     else
    {
    StartCoroutine(waitForRotaion());
    StartCoroutine(forceImpuse1());

    if(gameObject.tag =="body")
    gameObject.rigidbody.AddRelativeForce (Vector3.right *  180);

    if(gameObject.tag =="legs")
    gameObject.rigidbody.AddRelativeForce (Vector3.left *  100);

    gameObject.rigidbody.constantForce.relativeTorque = new Vector3(UnityEngine.Random.Range(-5, 5),UnityEngine.Random.Range(-1,1),UnityEngine.Random.Range(-5,5));
	}
	
}



    public virtual IEnumerator waitForRotaion(){
 		yield return new WaitForSeconds(0.9f);  	
 	
    }
    public virtual IEnumerator forceImpuse (){
    yield return new WaitForSeconds(1.0f);
    rigidbody.useGravity = true;
    

    }
    public virtual IEnumerator forceImpuse1 (){
    yield return new WaitForSeconds(0.2f);
    rigidbody.useGravity = true;
    }
    
    
    public virtual void  Update (){
    
    // Caps the height at y 7.5 by moving the object back down each frame.
    if(gameObject.transform.position.y>=7.5f)
{
float newY=7.5f;//Max height you want between 0 and 7.5
		    Vector3 newPos = gameObject.transform.position;
		    newPos.y = newY;
		    gameObject.transform.position = newPos;

}


// Outside ClassicMode, body parts are removed at -4, higher than the -7 floor used for zombies.
if(PlayerPrefs.GetString("gameMode")!="ClassicMode")


{

		if (gameObject.tag=="dntDestroy" || gameObject.tag=="body"  || gameObject.tag=="legs") 
		{

			if (gameObject.transform.position.y<=-4)
			UnityEngine.Object.Destroy(gameObject);
		}
		
}

		if (PlayerPrefs.GetString("gameMode")=="ClassicMode") 
		{
		if(gameObject.tag == "Zombies12" ||gameObject.tag == "Zombies11" || gameObject.tag=="Zombies10" || gameObject.tag == "Zombies9"  || gameObject.tag == "Zombies8"  || gameObject.tag == "Zombies7"   || gameObject.tag == "Zombies5"   || gameObject.tag == "Zombies" || gameObject.tag == "Zombies2"
                || gameObject.tag == "zombies4" || gameObject.tag == "Zombies3" || gameObject.tag == "zombileLady" || gameObject.tag == "zombileGreen1")

			if (gameObject.transform.position.y<=-7)
			{
					
						if(PlayerPrefs.GetString("gameMode")=="ClassicMode"){
						
						// A fall is counted only while gameOverObject's x scale is zero or less;
						// the zombie is destroyed either way.
						if(DestroyObject.gameOverObject.transform.localScale.x<=0)
						DestroyObject.missingZombies++;

					// Written on every counted or uncounted classic fall, so the preference always
					// holds the current count.
					PlayerPrefs.SetInt("zombiesFall" , DestroyObject.missingZombies);
					
					// The check uses == rather than >=, so only the third miss sends
					// DestroyAll. A fourth or later miss does not send it again.
					if(DestroyObject.missingZombies==3)
					GameObject.Find("GameManger").SendMessage("DestroyAll");

						}
						
						UnityEngine.Object.Destroy(gameObject);
					
			
			}
	}



		if(PlayerPrefs.GetString("gameMode")!="ClassicMode")

		{
		if(gameObject.tag == "Zombies12" ||gameObject.tag == "Zombies11" || gameObject.tag=="Zombies10" || gameObject.tag == "Zombies9"  || gameObject.tag == "Zombies8"  || gameObject.tag == "Zombies7"   || gameObject.tag == "Zombies5"   || gameObject.tag == "Zombies" || gameObject.tag == "Zombies2"
                || gameObject.tag == "zombies4" || gameObject.tag == "Zombies3" || gameObject.tag == "zombileLady" || gameObject.tag == "zombileGreen1")
		{

			if (gameObject.transform.position.y<=-7)
			UnityEngine.Object.Destroy(gameObject);
		}

		}
		
		
		// Power-up tags are removed at -7.5 in every mode.
		if (gameObject.tag == "multplyer2X" || gameObject.tag == "bomb" || gameObject.tag == "slowMotion" || gameObject.tag == "sliceAll"){
	
					if (gameObject.transform.position.y<=-7.5f)
					UnityEngine.Object.Destroy(gameObject);
		
			}
}


/// <summary>
/// Input axes are rotated by the main camera, then y and z are zeroed, so only a push along world x
/// remains; normalizing makes the force always equal speed, or none when the input is zero.
/// </summary>
public virtual void  FixedUpdate (){

// Our movements

  Vector3 forward = new Vector3(Input.GetAxis("Vertical"),0,Input.GetAxis("Horizontal"));
  
  forward=Camera.main.transform.TransformDirection(forward);
  
  
  forward.y=0;
  forward.z=0;
  
  rigidbody.AddForceAtPosition(forward.normalized * speed, new Vector3(5,6,0));

}

void FadeBool(){

	fade = true;
}


 /// <summary>
 /// Fades the child anim/part material alpha from 1 toward 0.01 over 0.1 seconds; at t 0.05, a is
 /// Lerp(1, 0.01, 0.5) = 0.505. Each pass removes the ConstantForce and starts another Destroy
 /// coroutine, so the object goes about 1 second later.
 /// </summary>
 IEnumerator FadeIn (){
		
		float duration = 0.1f;

		// Fade from 1 to 0
		if(gameObject.tag == "Zombies12" ||gameObject.tag == "Zombies11" || gameObject.tag =="Zombies10" || gameObject.tag == "Zombies9"  || gameObject.tag == "Zombies8"  || gameObject.tag == "Zombies7"   || gameObject.tag == "Zombies5"   ||  gameObject.tag == "Zombies3"
                || gameObject.tag == "zombies4" || gameObject.tag == "Zombies2" || gameObject.tag == "zombileLady" || gameObject.tag == "zombileGreen1")
		Instantiate (Resources.Load("classicSound"), Vector3.zero , Quaternion.identity);
	
		for (float t = 0; t < duration; t += Time.deltaTime) {
			float a = Mathf.Lerp(1.0f, 0.01f, t / duration);
		 Color color = gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.color;
		 color.a = a;
		 gameObject.transform.FindChild("anim").transform.Find("part").renderer.material.color = color;
		 Destroy(constantForce);
		 yield return null;
		 StartCoroutine(Destroy());
		}



    }
    
     /// <summary>
     /// Takes no arguments, so Destroy(gameObject) below resolves to Unity's Object.Destroy rather
     /// than this coroutine.
     /// </summary>
     public virtual IEnumerator Destroy (){
    	yield return new WaitForSeconds(1);
		Destroy (gameObject);
    }
    
    

}
