/*
 * Each frame, checks whether the first touch has just begun over a collider with this tag. If so,
 * it pulses this object's scale, plays its audio and toggles the target's x rotation between 0 and
 * 90 degrees.
 */
using UnityEngine;
using System.Collections;

public class PartsRotation : MonoBehaviour {
	public Camera myCamera;
	public GameObject target;

	private Ray ray;
	private RaycastHit hit;
	private bool flag = false;

	void Start () {
	
	}
	
	void Update () {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			ray = myCamera.ScreenPointToRay(Input.touches[0].position);
			
			if ( touch.phase == TouchPhase.Began) {
				if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) {	
					if (hit.collider.tag == "PoolBtn"){
						iTween.ScaleFrom(gameObject, new Hashtable{{"x",0.8f},{"z",0.8f},{"time",0.3f},{"easetype",iTween.EaseType.easeOutElastic}});
						// Starts false, so the first tap rotates to 0.
						flag = !flag;
						audio.Play();

						if(flag){	

					 	iTween.RotateTo(target,new Hashtable{{"x",0},{"time",0.4f},{"easetype",iTween.EaseType.easeOutElastic}});
						}
						else {
						iTween.RotateTo(target,new Hashtable{{"x",90},{"time",0.4f},{"easetype",iTween.EaseType.easeOutElastic}});
						}
					}
				}
			}
		}
	}
}
