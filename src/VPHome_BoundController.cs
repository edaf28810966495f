/*
 * After a 0.1 s delay, copies the x and z of two marker objects into the static home-scene
 * movement bounds.
 */
using UnityEngine;

public class VPHome_BoundController : MonoBehaviour {
	
	public GameObject min_XZ;
	public GameObject max_XZ;
	// Move Between Min And Max

	void Awake(){

		// Delay Desimal Value
		Invoke("SetBound",0.1f);
		
	}
	
	/// <summary>
	/// This method is invoked by name, so renaming it breaks the call.
	/// </summary>
	void SetBound(){
	
		StaticPetStatus_Home.bound_minX = min_XZ.transform.position.x;
		StaticPetStatus_Home.bound_minZ = min_XZ.transform.position.z;
		StaticPetStatus_Home.bound_maxX = max_XZ.transform.position.x;
		StaticPetStatus_Home.bound_maxZ = max_XZ.transform.position.z;
	
	}
	
}
