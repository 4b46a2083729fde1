/*
 * Toggles a target between two heights when the first touch begins on a collider with this tag,
 * pulsing this object's scale and playing its audio each time.
 */
using UnityEngine;
using System.Collections;

public class PartsUpDown : MonoBehaviour {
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
					if (hit.collider.tag == "PartsUpDownBtn"){
						iTween.ScaleFrom(gameObject, new Hashtable{{"x",0.8f},{"z",0.8f},{"time",0.3f},{"easetype",iTween.EaseType.easeOutElastic}});
						flag = !flag;
						audio.Play();

						if(flag){	
							iTween.MoveTo(target,new Hashtable{{"y",-1},{"time",0.8f},{"easetype",iTween.EaseType.easeOutElastic}});
						}
						else {
							// Rising to y 4 takes 4 seconds, five times as long as the 0.8 second
							// drop to y -1.
							iTween.MoveTo(target,new Hashtable{{"y",4},{"time",4f},{"easetype",iTween.EaseType.easeOutElastic}});
						}
					}
				}
			}
		}
	}
}
