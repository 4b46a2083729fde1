/*
 * Draws a centered immediate-mode menu with a sound toggle and four buttons, in Japanese or, for
 * other system languages, English. The toggle mutes or unmutes the listed audio sources, two
 * buttons open web pages, one quits, and one hides this menu and shows MenuButton again.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public GUISkin customSkin;
	public GameObject MenuButton;
	
	public AudioSource ballAudio;
	public AudioSource waveSetAudio;
	public AudioSource wheelAudio;
	public AudioSource koke1Audio;
	public AudioSource koke2Audio;
	public AudioSource koke3Audio;
	public AudioSource se1Audio;
	public AudioSource se2Audio;
	public AudioSource se3Audio;
	public AudioSource se4Audio;
	public AudioSource se5Audio;
	public AudioSource se6Audio;
	public AudioSource alphaAudio;
	
	private string str_se="効果音なし";
	private string str_apps="アプリ紹介";
	private string str_site="知育サイト";
	private string str_end="ゲームをやめる";
	private string str_close="メニューを閉じる";
	
	bool se=false;
	
	//STARTメソッド
	public void Start () {
		
		// Only the initial labels are set here; the sound label is rebuilt in OnGUI from the
		// toggle state.
		if(Application.systemLanguage.ToString() != "Japanese") {
			str_se="Sound Off";
			str_apps="and More";
			str_site="Study Site";
			str_end="End";
			str_close="Close";
		}
	}
	
	//UPDATEメソッド
	public void Update () {
	}
	
	// GUI内での振る舞いを扱う処理
	void OnGUI(){
		GUI.skin = customSkin;
		
		int w = Screen.width;
		int h = Screen.height;
		
		// This uses integer math: a width of 800 gives a 600-pixel panel with w2 100, and a height
		// of 1000 gives h2 300 for the 400-pixel column of rows.
		float w2 = (w - w*3/4)/2;
		float h2 = (h - 400)/2;
		
		// The box is 20 pixels wider than the rows on each side, and its 444 height covers the 404
		// pixels of five 80-pixel rows with 1-pixel gaps plus 40 pixels of margin.
		GUI.Box(new Rect(w2-20, h2-20-2, w*3/4+40, 444), string.Empty);
		
		se = GUI.Toggle(new Rect(w2,h2,(w*3/4),80),se,str_se);
		bool btn2 = GUI.Button(new Rect(w2,h2+80+1,(w*3/4),80),str_apps);
		bool btn3 = GUI.Button(new Rect(w2,h2+160+2,(w*3/4),80),str_site);
		bool btn4 = GUI.Button(new Rect(w2,h2+240+3,(w*3/4),80),str_end);
		bool btn5 = GUI.Button(new Rect(w2,h2+320+4,(w*3/4),80),str_close);
		
		//効果音のオンオフ
		if(se){
			ballAudio.mute=true;
			waveSetAudio.mute=true;
			wheelAudio.mute=true;
			koke1Audio.mute=true;
			koke2Audio.mute=true;
			koke3Audio.mute=true;
			se1Audio.mute=true;
			se2Audio.mute=true;
			se3Audio.mute=true;
			se4Audio.mute=true;
			se5Audio.mute=true;
			se6Audio.mute=true;
			alphaAudio.mute=true;
		}else{
			ballAudio.mute=false;
			waveSetAudio.mute=false;
			wheelAudio.mute=false;
			koke1Audio.mute=false;
			koke2Audio.mute=false;
			koke3Audio.mute=false;
			se1Audio.mute=false;
			se2Audio.mute=false;
			se3Audio.mute=false;
			se4Audio.mute=false;
			se5Audio.mute=false;
			se6Audio.mute=false;
			alphaAudio.mute=false;
		}
		
		//ボタンの文字
		if(Application.systemLanguage.ToString() != "Japanese") {
			// The label is rewritten every call from se, in the same language test as Start.
			if(se) str_se="Sound On"; else str_se="Sound Off";
		}else{
			if(se) str_se="効果音あり"; else str_se="効果音なし";
		}
		//アプリ紹介リンク
		if(btn2){
			if(Application.systemLanguage.ToString() != "Japanese") {
				Application.OpenURL("http://apps.example/?utm_source=app&utm_campaign=info&utm_medium=mp15and&lang=en");
			}else{
				Application.OpenURL("http://apps.example/?utm_source=app&utm_campaign=info&utm_medium=mp15and");
			}
			
		}
		
		if(btn3) Application.OpenURL("http://studysite.example/r/r.php?app=mp15&device=and");
		if(btn4) Application.Quit();
		// Deactivating this object stops its OnGUI until something reactivates it, while
		// MenuButton takes its place.
		if(btn5){
			this.gameObject.SetActive(false);
			MenuButton.SetActive(true);
		} 
	}	
}
