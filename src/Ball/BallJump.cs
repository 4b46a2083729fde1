using UnityEngine;

public class BallJump : MonoBehaviour {
	
	public float f;
	public float x, y, z;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only objects tagged Ball get a one-off impulse of (x, y, z) scaled by f.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Ball")
				collision.gameObject.rigidbody.AddForce(new Vector3(x, y, z) * f, ForceMode.Impulse);
	}
}
