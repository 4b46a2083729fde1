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
						int fY=-18;	//画面内に移動
						Vector3 vPosition = this.gameObject.transform.position;	// 現在値を取ってくる
						vPosition.y = fY;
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
							float r1=1f;
							Color colorR1=ballMaterial.color;
							colorR1.r=r1;
							ballMaterial.color=colorR1;
							
							float g1=0.8196f;
							Color colorG1=ballMaterial.color;
							colorG1.g=g1;
							ballMaterial.color=colorG1;
							
							float b1=0;
							Color colorB1=ballMaterial.color;
							colorB1.b=b1;
							ballMaterial.color=colorB1;
							//パーツの色
							float r2=1f;
							Color colorR2=partsMaterial.color;
							colorR2.r=r2;
							partsMaterial.color=colorR2;
							
							float g2=0;
							Color colorG2=partsMaterial.color;
							colorG2.g=g2;
							partsMaterial.color=colorG2;

							float b2=0;
							Color colorB2=partsMaterial.color;
							colorB2.b=b2;
							partsMaterial.color=colorB2;
							//ボタンの色
							float r3=0.2549f;
							Color colorR3=btnMaterial.color;
							colorR3.r=r3;
							btnMaterial.color=colorR3;
							
							float g3=0.79215f;
							Color colorG3=btnMaterial.color;
							colorG3.g=g3;
							btnMaterial.color=colorG3;
							
							float b3=0.10588f;
							Color colorB3=btnMaterial.color;
							colorB3.b=b3;
							btnMaterial.color=colorB3;
							//メインカメラの色
							int r4=0;
							Color colorR4=myCamera.backgroundColor;
							colorR4.r=r4;
							myCamera.backgroundColor=colorR4;
							
							int g4=0;
							Color colorG4=myCamera.backgroundColor;
							colorG4.g=g4;
							myCamera.backgroundColor=colorG4;
							
							int b4=0;
							Color colorB4=myCamera.backgroundColor;
							colorB4.b=b4;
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
							float r5=0.2549f;
							Color colorR5=ballMaterial.color;
							colorR5.r=r5;
							ballMaterial.color=colorR5;
							
							float g5=0.79215f;
							Color colorG5=ballMaterial.color;
							colorG5.g=g5;
							ballMaterial.color=colorG5;
							
							float b5=0.10588f;
							Color colorB5=ballMaterial.color;
							colorB5.b=b5;
							ballMaterial.color=colorB5;
							//パーツの色
							float r6=0;
							Color colorR6=partsMaterial.color;
							colorR6.r=r6;
							partsMaterial.color=colorR6;
							
							float g6=0.46274f;
							Color colorG6=partsMaterial.color;
							colorG6.g=g6;
							partsMaterial.color=colorG6;
							
							float b6=0.76862f;
							Color colorB6=partsMaterial.color;
							colorB6.b=b6;
							partsMaterial.color=colorB6;
							//ボタンの色
							float r7=1f;
							Color colorR7=btnMaterial.color;
							colorR7.r=r7;
							btnMaterial.color=colorR7;
							
							float g7=0;
							Color colorG7=btnMaterial.color;
							colorG7.g=g7;
							btnMaterial.color=colorG7;
							
							float b7=0;
							Color colorB7=btnMaterial.color;
							colorB7.b=b7;
							btnMaterial.color=colorB7;
							//メインカメラの色
							int r8=1;
							Color colorR8=myCamera.backgroundColor;
							colorR8.r=r8;
							myCamera.backgroundColor=colorR8;
							
							int g8=1;
							Color colorG8=myCamera.backgroundColor;
							colorG8.g=g8;
							myCamera.backgroundColor=colorG8;
							
							int b8=1;
							Color colorB8=myCamera.backgroundColor;
							colorB8.b=b8;
							myCamera.backgroundColor=colorB8;
						}
					}
				}
			}
		}
	}
}
