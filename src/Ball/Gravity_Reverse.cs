/*
 * Switches the scene between two looks when the first touch begins on a collider tagged
 * "GravityReverseBtn". It bounces this button, plays its audio, sets global gravity, and recolors
 * the body, three materials and the camera background. The body tween reads the fade flag of
 * BodyFadaInOut on AlphaBtn so the current transparency is kept.
 */
using UnityEngine;

public class Gravity_Reverse : MonoBehaviour {
	
	public Camera myCamera;
	public GameObject body;
	public GameObject AlphaBtn;
	public Material ballMaterial;
	public Material partsMaterial;
	public Material btnMaterial;
	private Ray ray;
	private RaycastHit hit;
	
	/// <summary>
	/// Starts false, so the first press takes the first branch and the second press returns to the
	/// other.
	/// </summary>
	private bool flag;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0){
			Touch t0 = Input.touches[0];
			
			ray = myCamera.ScreenPointToRay(Input.touches[0].position);		// Rayを生成
			if(t0.phase==TouchPhase.Began){
				if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity)){	// rayがguvの上を通っているかを判定
					
					if(hit.collider.tag == "GravityReverseBtn"){
						//位置変更
						Vector3 vPosition = this.gameObject.transform.position;	// 現在値を取ってくる
						// Snapping to y -18 and then tweening to -10 over 0.5 seconds gives the
						// press bounce.
						vPosition.y = -18;	//画面内に移動
						this.gameObject.transform.position = vPosition;
						//iTween
						iTween.MoveTo(this.gameObject,iTween.Hash("y",-10,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
						
						flag=!flag;
						
						audio.Play();
						
						if(flag){
							//重力変更
							Physics.gravity = Quaternion.AngleAxis(0, Vector3.right) * (Vector3.up * -3.0f);
							//背景変更
							if(AlphaBtn.GetComponent<BodyFadaInOut>().flag){
								iTween.ColorTo(body,iTween.Hash("r",0f,"g",0.46274f,"b",0.76862f,"a",0,"time",0.5f,"easetype",iTween.EaseType.linear));
							}else{
								iTween.ColorTo(body,iTween.Hash("r",0f,"g",0.46274f,"b",0.76862f,"a",1,"time",0.5f,"easetype",iTween.EaseType.linear));
							}
							//ボールの色
							Color colorR1=ballMaterial.color;
							colorR1.r=1f;
							ballMaterial.color=colorR1;
							
							Color colorG1=ballMaterial.color;
							colorG1.g=0.8196f;
							ballMaterial.color=colorG1;
							
							Color colorB1=ballMaterial.color;
							colorB1.b=0;
							ballMaterial.color=colorB1;
							//パーツの色
							Color colorR2=partsMaterial.color;
							colorR2.r=1f;
							partsMaterial.color=colorR2;
							
							Color colorG2=partsMaterial.color;
							colorG2.g=0;
							partsMaterial.color=colorG2;

							Color colorB2=partsMaterial.color;
							colorB2.b=0;
							partsMaterial.color=colorB2;
							//ボタンの色
							Color colorR3=btnMaterial.color;
							colorR3.r=0.2549f;
							btnMaterial.color=colorR3;
							
							Color colorG3=btnMaterial.color;
							colorG3.g=0.79215f;
							btnMaterial.color=colorG3;
							
							Color colorB3=btnMaterial.color;
							colorB3.b=0.10588f;
							btnMaterial.color=colorB3;
							//メインカメラの色
							Color colorR4=myCamera.backgroundColor;
							colorR4.r=0;
							myCamera.backgroundColor=colorR4;
							
							Color colorG4=myCamera.backgroundColor;
							colorG4.g=0;
							myCamera.backgroundColor=colorG4;
							
							Color colorB4=myCamera.backgroundColor;
							colorB4.b=0;
							myCamera.backgroundColor=colorB4;
						}else{
							//重力変更
							Physics.gravity = Quaternion.AngleAxis(0, Vector3.right) * (Vector3.up * -100.0f);
							//背景変更
							if(AlphaBtn.GetComponent<BodyFadaInOut>().flag){
								iTween.ColorTo(body,iTween.Hash("r",1f,"g",0.8196f,"b",0f,"a",0,"time",0.5f,"easetype",iTween.EaseType.linear));
							}else{
								iTween.ColorTo(body,iTween.Hash("r",1f,"g",0.8196f,"b",0f,"a",1,"time",0.5f,"easetype",iTween.EaseType.linear));
							}
							//ボールの色
							Color colorR5=ballMaterial.color;
							colorR5.r=0.2549f;
							ballMaterial.color=colorR5;
							
							Color colorG5=ballMaterial.color;
							colorG5.g=0.79215f;
							ballMaterial.color=colorG5;
							
							Color colorB5=ballMaterial.color;
							colorB5.b=0.10588f;
							ballMaterial.color=colorB5;
							//パーツの色
							Color colorR6=partsMaterial.color;
							colorR6.r=0;
							partsMaterial.color=colorR6;
							
							Color colorG6=partsMaterial.color;
							colorG6.g=0.46274f;
							partsMaterial.color=colorG6;
							
							Color colorB6=partsMaterial.color;
							colorB6.b=0.76862f;
							partsMaterial.color=colorB6;
							//ボタンの色
							Color colorR7=btnMaterial.color;
							colorR7.r=1f;
							btnMaterial.color=colorR7;
							
							Color colorG7=btnMaterial.color;
							colorG7.g=0;
							btnMaterial.color=colorG7;
							
							Color colorB7=btnMaterial.color;
							colorB7.b=0;
							btnMaterial.color=colorB7;
							//メインカメラの色
							Color colorR8=myCamera.backgroundColor;
							colorR8.r=1;
							myCamera.backgroundColor=colorR8;
							
							Color colorG8=myCamera.backgroundColor;
							colorG8.g=1;
							myCamera.backgroundColor=colorG8;
							
							Color colorB8=myCamera.backgroundColor;
							colorB8.b=1;
							myCamera.backgroundColor=colorB8;
						}
					}
				}
			}
		}
	}
}
