/*
 * Cycles the public cnt counter through 0 to 3 each time the first touch begins on a collider
 * tagged WaveBtn, pulsing this object and playing its audio. UpsideDown reads cnt to pick its
 * mode.
 */
using UnityEngine;
using System.Collections;

public class WaveBtn : MonoBehaviour {

	public int cnt;
	
	private Ray ray;
	private RaycastHit hit;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			ray = Camera.mainCamera.ScreenPointToRay(Input.touches[0].position);
			
			if ( touch.phase == TouchPhase.Began) {
				if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) {	
					if (hit.collider.tag == "WaveBtn"){
						iTween.ScaleFrom(gameObject, new Hashtable{{"x",0.8f},{"z",0.8f},{"time",0.3f},{"easetype",iTween.EaseType.easeOutElastic}});
						audio.Play();
						cnt += 1;
						// Wraps 3 back to 0.
						if(cnt > 3)cnt = 0;
					}
				}
			}
		}
	}
	
	
}
