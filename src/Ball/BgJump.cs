/*
 * Plays a drop-and-bounce animation on this object whenever the first touch begins over a collider
 * tagged "Bg". It snaps the object down and tilts it, then iTween eases it back.
 */
using UnityEngine;

public class BgJump : MonoBehaviour {

	public float yp;	//ジャンプの高さ
	public float rotate_y=0;
	public Camera myCamera;
	private Ray ray;
	private RaycastHit hit;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0){
				Touch t0 = Input.touches[0];
				
				// The ray is rebuilt on every frame that has a touch, but it is only cast on the
				// frame the touch begins.
				ray = myCamera.ScreenPointToRay(Input.touches[0].position);		// Rayを生成
				if(t0.phase==TouchPhase.Began){
					if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity)){	// rayがguvの上を通っているかを判定
						
						if(hit.collider.tag == "Bg"){
							//位置変更
							Vector3 vPosition = this.gameObject.transform.position;	// 現在値を取ってくる
							// Snapping to y -24 and x tilt 10 first means the tweens always run
							// from -24 to -20 and from 10 to 0 degrees, over 0.4 seconds with
							// elastic easing.
							vPosition.y = -24;	//画面外に移動
							this.gameObject.transform.position = vPosition;
							//角度変更
							
							Vector3 vEulerAngles = this.gameObject.transform.eulerAngles;	// 現在値を取ってくる
							vEulerAngles.x = 10;
							this.gameObject.transform.eulerAngles = vEulerAngles;	/// 現在値を代入する
							//iTween
							iTween.MoveTo(this.gameObject,iTween.Hash("y",-20,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
							iTween.RotateTo(this.gameObject,iTween.Hash("x",0,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
							
						}
					}
				}
		}
	}
}
