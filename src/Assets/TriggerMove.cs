/*
 * On every stay callback, pushes any Ball-tagged body inside this trigger with an impulse of (x,
 * 0, z) times f.
 */
using UnityEngine;

public class TriggerMove : MonoBehaviour {
	public float f;
	public float x,z;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void  OnTriggerStay ( Collider collision  ){
		if (collision.gameObject.tag=="Ball")
		collision.gameObject.rigidbody.AddForce(new Vector3(x,0,z) * f, ForceMode.Impulse);
		
	}
}
