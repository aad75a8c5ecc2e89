using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]

[System.Serializable]
	public class SmoothLookAt : MonoBehaviour 
{
public Transform target;
public float damping = 6.0f;
public bool smooth = true;

public virtual void  LateUpdate (){
	if (target) {
		if (smooth)
		{
			// Look at and dampen the rotation
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			// With damping 6 at 60 fps, each frame turns about 10% of the way toward the target.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
		else
		{
			// Just lookat
			transform.LookAt(target);
		}
	}
}


/// <summary>
/// Freezing rotation stops physics from fighting the look rotation set in LateUpdate.
/// </summary>
public virtual void  Start (){
	// Make the rigid body not change rotation
   	if (rigidbody)
		rigidbody.freezeRotation = true;

}


}
