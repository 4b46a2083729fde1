using UnityEngine;

public class BallMove2 : MonoBehaviour {
	
	public float f;
	public float x, z;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This runs every physics step while contact lasts, so the push keeps adding up for as long as
	/// the ball rests here.
	/// </summary>
	void OnCollisionStay(Collision collision) {
		if (collision.gameObject.tag == "Ball")
				collision.gameObject.rigidbody.AddForce(new Vector3(x,0,z) * f, ForceMode.Impulse);
	}
}
