using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the toy does, through the scripts on the stand-in as the example's stage joins them.
public class JobTests {
	readonly Stage stage = new Stage();

	/// <summary>
	/// One frame runs first, so every behaviour on an active object has had Start before a test
	/// acts.
	/// </summary>
	public JobTests() { stage.Frames(1); }

	static Transform Part(string name) => GameObject.Find(name).transform;
	static Color BodyColour() => GameObject.Find("Body").GetComponent<Renderer>().material.color;
	static IEnumerable<GameObject> Balls() => Engine.scene.Where(g => g.tag == "Ball");
	/// <summary>
	/// Both doubles are rounded to three decimals before they are compared.
	/// </summary>
	static void Near(double expected, double actual) => Assert.Equal(expected, actual, 3);
	/// <summary>
	/// ToString rounds each component to two decimals, so the colour constants only need to match
	/// that far.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) => Assert.Equal(expected.ToString(), actual.ToString());
	static void Near(Color expected, Color actual) => Assert.Equal(expected.ToString(), actual.ToString());

	// A tap on a button, which bounces it and plays the sound.
	void Press(string tag, string sound = null) {
		// The 0.8 scale is checked between Began and Ended, while the button is held; sound names
		// another object when that object carries the AudioSource, as Cylinder1 does.
		stage.Touch(stage.screenPoints[tag], TouchPhase.Began);
		Near(0.8, Part(tag).localScale.x);
		stage.Touch(stage.screenPoints[tag], TouchPhase.Ended);
		Assert.True(GameObject.Find(sound ?? tag).GetComponent<AudioSource>().isPlaying);
	}

	// Each tap sends the part to the next value, over the tween's time.
	void Toggles(string tag, Func<float> read, float first, float second, string sound = null) {
		Press(tag, sound);
		// 210 frames of Engine.step 0.02 give 4.2 seconds of Time.deltaTime at timeScale 1.
		stage.Frames(210);
		Near(first, read());
		stage.Tap(tag);
		stage.Frames(210);
		Near(second, read());
	}

	GameObject BallOn(string pad, string tag = "Ball") {
		// The copy joins Engine.scene with copies of the prefab's components; set on the pad, its
		// box overlaps the pad's box in the next Physics.Step.
		GameObject ball = (GameObject)UnityEngine.Object.Instantiate(stage.ballPrefab);
		ball.tag = tag;
		ball.transform.position = Part(pad).position;
		return ball;
	}

	[Fact]
	public void DragOrbitsTheCameraRoundTheStage() {
		stage.Drag(new Vector2(400, 300), new Vector2(600, 100));
		Vector3 p = stage.camera.transform.position;
		Near(10 + 200 / 100f, p.y);
		Near(40, Math.Sqrt(p.x * p.x + p.z * p.z));
		// (400, 240) is the centre of the default 800 by 480 Screen, so the ray is the camera's
		// forward axis: a zero cross term and a negative dot mean it faces the vertical axis the
		// camera orbits.
		Vector3 look = stage.camera.ScreenPointToRay(new Vector2(400, 240)).direction;
		Near(0, look.x * p.z - look.z * p.x);
		Assert.True(look.x * p.x + look.z * p.z < 0);
	}

	[Fact]
	public void TapOnTheBodyDropsABallWhereItHit() {
		stage.Tap("Body");
		GameObject ball = Balls().Single();
		Near(1, ball.transform.position.y);
		Assert.Same(Part("Stage"), ball.transform.parent);
		Assert.True(stage.camera.gameObject.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SwipesAndTapsOffTheBodyDropNothing() {
		// A swipe, a button tap and a tap near the top of the screen, with y counting from the
		// bottom.
		stage.Touch(new Vector2(360, 145), TouchPhase.Began);
		stage.Touch(new Vector2(440, 145), TouchPhase.Ended);
		stage.Tap("AlphaBtn");
		stage.Tap(new Vector2(400, 440));
		Assert.Empty(Balls());
		Assert.False(stage.camera.gameObject.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void GravityButtonSwapsGravityAndColours() {
		Gravity_Reverse gravity = GameObject.Find("GravityReverseBtn").GetComponent<Gravity_Reverse>();
		Color yellow = new Color(1, 0.8196f, 0), blue = new Color(0, 0.46274f, 0.76862f), green = new Color(0.2549f, 0.79215f, 0.10588f), red = new Color(1, 0, 0);
		// Body, ball, parts and button colours, then the camera background.
		string Colours() => string.Join(" ", BodyColour(), gravity.ballMaterial.color, gravity.partsMaterial.color, gravity.btnMaterial.color, stage.camera.backgroundColor);
		stage.Touch(stage.screenPoints["GravityReverseBtn"], TouchPhase.Began);
		// While held, the button sits at -18; 30 frames after release it is back at -10.
		Near(-18, Part("GravityReverseBtn").position.y);
		stage.Touch(stage.screenPoints["GravityReverseBtn"], TouchPhase.Ended);
		stage.Frames(30);
		Near(-10, Part("GravityReverseBtn").position.y);
		Near(new Vector3(0, -3, 0), Physics.gravity);
		Assert.Equal(string.Join(" ", blue, yellow, red, green, new Color(0, 0, 0)), Colours());
		Assert.True(gravity.audio.isPlaying);
		stage.Tap("GravityReverseBtn");
		stage.Frames(30);
		Near(new Vector3(0, -100, 0), Physics.gravity);
		Assert.Equal(string.Join(" ", yellow, green, blue, red, new Color(1, 1, 1)), Colours());
	}

	[Fact]
	public void GravityKeepsAFadedBodyFaded() {
		stage.Tap("AlphaBtn");
		stage.Frames(50);
		stage.Tap("GravityReverseBtn");
		stage.Frames(30);
		// Gravity turns the body blue but keeps the fade's alpha of 0.
		Near(new Color(0, 0.46274f, 0.76862f, 0), BodyColour());
	}

	[Fact]
	public void AlphaButtonFadesTheBodyOutAndIn() {
		stage.Touch(stage.screenPoints["AlphaBtn"], TouchPhase.Began);
		Near(48, Part("AlphaBtn").position.y);
		stage.Touch(stage.screenPoints["AlphaBtn"], TouchPhase.Ended);
		stage.Frames(45);
		Near(40, Part("AlphaBtn").position.y);
		Near(0, BodyColour().a);
		Assert.True(GameObject.Find("AlphaBtn").GetComponent<AudioSource>().isPlaying);
		stage.Tap("AlphaBtn");
		stage.Frames(45);
		Near(1, BodyColour().a);
	}

	[Fact]
	public void MenuButtonOpensTheHiddenMenu() {
		Assert.False(GameObject.Find("Menu").activeSelf);
		stage.Click(30, 30);
		Assert.False(GameObject.Find("MenuButton").activeSelf);
		Assert.True(GameObject.Find("Menu").activeSelf);
	}

	[Fact]
	public void MenuMutesOpensLinksClosesAndEnds() {
		int Muted() => Engine.scene.SelectMany(g => g.GetComponents<AudioSource>()).Count(a => a.mute);
		stage.Click(30, 30);
		// Input.NextFrame clears GUI.labels, so these are the last frame's controls in drawn
		// order; the clicks at y 80 to 400 hit them in that order.
		Assert.Equal(new[] { "Sound Off", "and More", "Study Site", "End", "Close" }, GUI.labels);
		stage.Click(400, 80);
		Assert.Equal(13, Muted());
		Assert.Equal("Sound On", GUI.labels[0]);
		stage.Click(400, 80);
		Assert.Equal(0, Muted());
		stage.Click(400, 160);
		stage.Click(400, 240);
		// Only the English link carries a lang parameter.
		Assert.Equal(new[] { "http://apps.example/?utm_source=app&utm_campaign=info&utm_medium=mp15and&lang=en",
			"http://studysite.example/r/r.php?app=mp15&device=and" }, Application.openedURLs);
		stage.Click(400, 400);
		Assert.False(GameObject.Find("Menu").activeSelf);
		Assert.True(GameObject.Find("MenuButton").activeSelf);
		Assert.False(Application.quit);
		stage.Click(30, 30);
		stage.Click(400, 320);
		Assert.True(Application.quit);
	}

	[Fact]
	public void MenuSpeaksJapaneseOnAJapaneseSystem() {
		CultureInfo culture = CultureInfo.CurrentCulture;
		// systemLanguage reads the two-letter name of CurrentCulture; finally restores the culture
		// for later tests.
		CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
		try {
			stage.Click(30, 30);
			Assert.Equal(new[] { "効果音なし", "アプリ紹介", "知育サイト", "ゲームをやめる", "メニューを閉じる" }, GUI.labels);
			stage.Click(400, 160);
			Assert.Equal("http://apps.example/?utm_source=app&utm_campaign=info&utm_medium=mp15and", Application.openedURLs.Single());
		} finally {
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void FocusPausesOnAndroidOnly() {
		// Focus is sent without a frame; a timeScale of 0 makes Time.deltaTime 0.
		Engine.Focus(false);
		Near(0, Time.timeScale);
		Engine.Focus(true);
		Near(1, Time.timeScale);
		Application.platform = RuntimePlatform.IPhonePlayer;
		Engine.Focus(false);
		Near(1, Time.timeScale);
	}

	[Fact]
	public void PadsPushOnlyBalls() {
		// Zero gravity leaves each velocity to the pads; each pad also gets an Untagged copy as a
		// control.
		Physics.gravity = Vector3.zero;
		string[] pads = { "JumpPad", "MovePad", "MovePad2", "TriggerPad" };
		GameObject[] balls = pads.Select(pad => BallOn(pad)).ToArray();
		GameObject[] others = pads.Select(pad => BallOn(pad, "Untagged")).ToArray();
		stage.Frames(3);	// Enter in the first frame of contact, Stay in the two after
		Near(new Vector3(0, 60, 0), balls[0].rigidbody.velocity);
		Near(new Vector3(5, 0, 0), balls[1].rigidbody.velocity);
		Near(new Vector3(0, 0, 10), balls[2].rigidbody.velocity);
		Near(new Vector3(-10, 0, 0), balls[3].rigidbody.velocity);
		Assert.All(others, other => Near(Vector3.zero, other.rigidbody.velocity));
	}

	[Fact]
	public void CatcherDestroysOnlyBalls() {
		GameObject ball = BallOn("Catcher"), other = BallOn("Catcher", "Untagged");
		stage.Frames(1);
		Assert.DoesNotContain(ball, Engine.scene);
		Assert.Contains(other, Engine.scene);
	}

	[Fact]
	public void ElevatorRisesAndGoesBack() {
		Elevator elevator = GameObject.Find("Elevator").GetComponent<Elevator>();
		float last = Part("Elevator").position.y;
		stage.Frames(1);
		Near(last + elevator.up, Part("Elevator").position.y);
		// Steps one frame at a time, at most 200 frames, until a frame does not raise the
		// elevator.
		for (int i = 0; i < 200 && Part("Elevator").position.y > last; i++) {
			last = Part("Elevator").position.y;
			stage.Frames(1);
		}
		Assert.True(last + elevator.up >= elevator.limit - 0.001);
		Near(elevator.rp, Part("Elevator").position.y);
	}

	[Fact]
	public void CylinderButtonSwitchesOnlyItsCylinder() {
		Press("CylinderBtn1", "Cylinder1");
		float angle = Part("Cylinder1").eulerAngles.y;
		stage.Frames(4);
		Near(angle + 4 * 5, Part("Cylinder1").eulerAngles.y);
		Near(0, Part("Cylinder2").eulerAngles.y);
		stage.Tap("CylinderBtn1");
		angle = Part("Cylinder1").eulerAngles.y;
		stage.Frames(4);
		Near(angle, Part("Cylinder1").eulerAngles.y);
	}

	[Fact]
	public void WheelSpinsAndMovesInAndOut() {
		float angle = Part("Wheel").eulerAngles.y;
		stage.Frames(2);
		Near(angle + 2 * 3, Part("Wheel").eulerAngles.y);
		Toggles("WheelBtn", () => Part("Wheel").position.z, 10.5f, 100, "Wheel");
	}

	[Fact]
	public void JumpPadGoesUpAndDown() => Toggles("JumpUpDownBtn", () => Part("JumpPad").position.y, 0.84f, -4.5f);

	[Fact]
	public void PartsGoDownAndUp() => Toggles("PartsUpDownBtn", () => Part("Parts").position.y, -1, 4);

	[Fact]
	public void SliderPingPongsUntilTheNextTap() {
		Press("SlideLoopBtn");
		List<float> xs = new List<float>();
		for (int i = 0; i < 130; i++) {
			stage.Frames(1);
			xs.Add(Part("Slider").position.x);
		}
		// The first maximum is the ping-pong's turn and the lowest value after it is the other
		// end; the last two frames differ, so the slider still moves after 2.6 s.
		int turn = xs.IndexOf(xs.Max());
		Near(4.854358, xs[turn]);
		Near(-1.319121, xs.Skip(turn).Min());
		Assert.NotEqual(xs[^1], xs[^2]);
		stage.Tap("SlideLoopBtn");
		stage.Frames(70);
		Near(-1.319121, Part("Slider").position.x);
		stage.Frames(70);
		Near(-1.319121, Part("Slider").position.x);
	}

	[Fact]
	public void PoolLidOpensAndCloses() => Toggles("PoolBtn", () => Part("PoolLid").eulerAngles.x, 0, 90);

	[Fact]
	public void TwoFlapsTurnAndStretch() {
		Press("PartsRotation2Btn");
		stage.Frames(30);
		Near(new Vector3(90, 90, 2), new Vector3(Part("Flap1").eulerAngles.x, Part("Flap2").eulerAngles.x, Part("Flap1").localScale.z));
		Near(2, Part("Flap2").localScale.z);
		stage.Tap("PartsRotation2Btn");
		stage.Frames(30);
		// Flap2 reads -5, not 355, since eulerAngles stays as it was set.
		Near(new Vector3(5, -5, 12), new Vector3(Part("Flap1").eulerAngles.x, Part("Flap2").eulerAngles.x, Part("Flap1").localScale.z));
		Near(10.3, Part("Flap2").localScale.z);
	}

	[Fact]
	public void ThreeFlapsTurn() =>
		Toggles("PartsRotation123Btn", () => (Part("Flap3").eulerAngles.x + Part("Flap4").eulerAngles.x + Part("Flap5").eulerAngles.x) / 3, 90, 355);

	[Fact]
	public void BackgroundHops() {
		stage.Touch(stage.screenPoints["Bg"], TouchPhase.Began);
		// While held, the background drops from -20 to -24 and tilts 10 degrees; 25 frames after
		// release it is back.
		Near(-24, Part("Bg").position.y);
		Near(10, Part("Bg").eulerAngles.x);
		stage.Touch(stage.screenPoints["Bg"], TouchPhase.Ended);
		stage.Frames(25);
		Near(-20, Part("Bg").position.y);
		Near(0, Part("Bg").eulerAngles.x);
	}

	[Fact]
	public void WaveButtonCyclesTheWaves() {
		// Wave1's height over the next 40 frames.
		float[] Track() {
			float[] ys = new float[40];
			for (int i = 0; i < ys.Length; i++) {
				stage.Frames(1);
				ys[i] = Part("Wave1").position.y;
			}
			return ys;
		}
		float[] wave = Track();
		Assert.True(wave.Max() - wave.Min() > 0.1 && wave.All(y => y >= -6 && y <= 2));
		Press("WaveBtn");
		// One distinct height over 40 frames means the wave has stopped.
		Assert.Single(Track().Distinct());
		Press("WaveBtn");
		wave = Track();
		Assert.True(wave.Max() - wave.Min() > 0.1 && wave.All(y => y >= -3.5 && y <= -0.5));
		Press("WaveBtn");
		Assert.Single(Track().Distinct());
		Press("WaveBtn");
		// The fourth press brings cnt back to 0.
		Assert.Equal(0, GameObject.Find("WaveBtn").GetComponent<WaveBtn>().cnt);
	}
}
