/*
 * Toggles a fade of the body object when the first touch begins on a collider tagged "AlphaBtn",
 * bouncing this button and playing its audio source each time.
 */
using UnityEngine;

public class BodyFadaInOut : MonoBehaviour
{
	
	public Camera myCamera;
	public GameObject body;
	/// <summary>
	/// Public so Gravity_Reverse can read it; true means the body has been faded to alpha 0.
	/// </summary>
	public bool flag;
	private Ray ray;
	private RaycastHit hit; 
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 0) {
			Touch t0 = Input.touches[0];
			
			ray = myCamera.ScreenPointToRay (Input.touches [0].position); // Rayを生成
			if (t0.phase == TouchPhase.Began) {
				if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) { // rayがguvの上を通っているかを判定
					
					if (hit.collider.tag == "AlphaBtn") {
						//位置変更
						Vector3 vPosition = this.gameObject.transform.position;	// 現在値を取ってくる
						// Snapping to y 48 and then tweening elastically to 40 over 0.5 seconds
						// gives the press bounce.
						vPosition.y = 48;	//画面外に移動
						this.gameObject.transform.position = vPosition;
						
						iTween.MoveTo (this.gameObject, iTween.Hash ("y", 40, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
						
						flag= !flag;
						
						audio.Play();
						
						// Starting from false, the first press fades to alpha 0 over 0.8 seconds
						// and the next press fades back to 1.
						if (flag) {
							iTween.FadeTo(body,iTween.Hash("alpha",0,"time",0.8f,"easetype",iTween.EaseType.linear));
						} else {
							iTween.FadeTo(body,iTween.Hash("alpha",1,"time",0.8f,"easetype",iTween.EaseType.linear));
						}
					}
				}
			}
		}
	}
}
