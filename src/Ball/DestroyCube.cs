using UnityEngine;

public class DestroyCube : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This trigger removes any Ball that enters it. Other objects are left alone.
	/// </summary>
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag=="Ball")
			Destroy(obj.gameObject);
		}
}
