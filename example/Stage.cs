// The host's part, as Unity's scene and inspector would do it: one stage with every script attached and its
// fields set, and the player's input (taps, drags, clicks) given one frame at a time.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds one scene in code, as an editor setup would: a camera, a body, a ball prefab, buttons
/// wired to their targets, pads and a catcher below, and the menu holding the audio sources. Each
/// button is placed by casting the camera's ray through a chosen screen point and stopping at a
/// height, and that point is kept under the button's tag, so a later tap goes back through the
/// button. The input methods set Input's touch or mouse fields, run one or more frames and clear
/// the fields again.
/// </summary>
public class Stage {
	public Camera camera;
	public GameObject ballPrefab;
	public Dictionary<string, Vector2> screenPoints = new Dictionary<string, Vector2>();	// where each tag is tapped

	public Stage() {
		// Reset comes first because every GameObject adds itself to Engine.scene when built, and a
		// second Stage would otherwise add a second copy of everything. Reset also sets gravity
		// back to -9.81, so the stage's gravity of -100 has to be set after it.
		Engine.Reset();
		Application.platform = RuntimePlatform.Android;
		Physics.gravity = new Vector3(0, -100, 0);
		Material ballMaterial = new Material { color = new Color(0.2549f, 0.79215f, 0.10588f) };
		Material partsMaterial = new Material { color = new Color(0, 0.46274f, 0.76862f) };
		Material btnMaterial = new Material { color = new Color(1, 0, 0) };

		// The camera looks at the stage's centre from the orbit's start, so the first mouse press leaves it there.
		GameObject stage = Part("Stage", Vector3.zero);
		GameObject main = Part("Main Camera", new Vector3(-40, 10, 0));
		main.tag = "MainCamera";
		main.transform.eulerAngles = new Vector3(0, 90, 0);
		// The camera is assigned before any Button call, since Button casts its placing ray
		// through it.
		camera = main.AddComponent<Camera>();
		camera.backgroundColor = new Color(1, 1, 1);
		AudioSource ballAudio = main.AddComponent<AudioSource>();
		GameObject body = Box("Body", "Body", Vector3.zero, new Vector3(10, 2, 10));
		body.AddComponent<Renderer>().material.color = new Color(1, 0.8196f, 0);
		// The body's tap point is set by hand, not derived from a ray like the buttons' points.
		screenPoints["Body"] = new Vector2(400, 145);
		// Out of the scene, the prefab is skipped by the frame loop and by Physics.Step, which
		// both walk only Engine.scene, so it neither gets Start nor falls.
		ballPrefab = Box("Ball", "Ball", Vector3.zero, new Vector3(1, 1, 1));
		ballPrefab.AddComponent<Rigidbody>();
		// Instantiate copies components member by member, so every ball made from this prefab
		// holds this same Material object, and a colour set on ballMaterial shows on all of them.
		ballPrefab.AddComponent<Renderer>().material = ballMaterial;
		Engine.scene.Remove(ballPrefab);	// a prefab: not in the scene
		CameraAngle_BallGenerator generator = main.AddComponent<CameraAngle_BallGenerator>();
		generator.stage = stage;
		generator.ballPrefab = ballPrefab;

		// Buttons: the bottom row hangs at y -10, the top row at y 40, where the hopping ones come back to.
		GameObject gravityBtn = Button("GravityReverseBtn", 50, 40, -10);
		gravityBtn.AddComponent<Renderer>().material = btnMaterial;
		GameObject alphaBtn = Button("AlphaBtn", 50, 440, 40);
		BodyFadaInOut fade = alphaBtn.AddComponent<BodyFadaInOut>();
		fade.myCamera = camera;
		fade.body = body;
		Gravity_Reverse gravity = gravityBtn.AddComponent<Gravity_Reverse>();
		gravity.myCamera = camera;
		gravity.body = body;
		gravity.AlphaBtn = alphaBtn;
		gravity.ballMaterial = ballMaterial;
		gravity.partsMaterial = partsMaterial;
		gravity.btnMaterial = btnMaterial;

		// Kept so the menu can be given them at the end, since the cylinder objects are local to
		// the loop.
		AudioSource[] cylinderAudio = new AudioSource[2];
		for (int num = 1; num <= 2; num++) {
			// num 1 puts Cylinder1 at z -4 with its button at screen x 150; num 2 puts Cylinder2
			// at z 4 with its button at x 250.
			GameObject cylinder = Part("Cylinder" + num, new Vector3(0, -3, num * 8 - 12));
			cylinderAudio[num - 1] = cylinder.AddComponent<AudioSource>();
			CylinderRotation rotation = cylinder.AddComponent<CylinderRotation>();
			rotation.num = num;
			rotation.myCamera = camera;
			rotation.speed = 5;
			rotation.btn = Button("CylinderBtn" + num, 50 + num * 100, 40, -10);
		}

		GameObject wheel = Part("Wheel", new Vector3(0, -3, 100));
		AudioSource wheelAudio = wheel.AddComponent<AudioSource>();
		WheelRotation wheelRotation = wheel.AddComponent<WheelRotation>();
		wheelRotation.speed = 3;
		wheelRotation.myCamera = camera;
		wheelRotation.btn = Button("WheelBtn", 550, 40, -10);

		// A Box, so the pad gets a collider and Physics.Step sends it OnCollision messages when a
		// ball overlaps it; its box spans y -5 to -4, below the body's -1 to 1.
		GameObject jumpPad = Box("JumpPad", "Untagged", new Vector3(0, -4.5f, 0), new Vector3(4, 1, 4));
		BallJump jump = jumpPad.AddComponent<BallJump>();
		jump.f = 1;
		jump.y = 60;
		GameObject jumpBtn = Button("JumpUpDownBtn", 650, 40, -10);
		JumpUpDown jumpUpDown = jumpBtn.AddComponent<JumpUpDown>();
		jumpUpDown.myCamera = camera;
		jumpUpDown.target = jumpPad;

		GameObject partsBtn = Button("PartsUpDownBtn", 750, 40, -10);
		PartsUpDown partsUpDown = partsBtn.AddComponent<PartsUpDown>();
		partsUpDown.myCamera = camera;
		partsUpDown.target = Part("Parts", new Vector3(0, 4, 10));

		GameObject slideBtn = Button("SlideLoopBtn", 150, 440, 40);
		SlideLoop slide = slideBtn.AddComponent<SlideLoop>();
		slide.myCamera = camera;
		slide.target = Part("Slider", new Vector3(-1.319121f, 2, -10));

		GameObject poolBtn = Button("PoolBtn", 250, 440, 40);
		PartsRotation pool = poolBtn.AddComponent<PartsRotation>();
		pool.myCamera = camera;
		pool.target = Flap("PoolLid", 90, 1);

		GameObject flapsBtn = Button("PartsRotation2Btn", 550, 440, 40);
		PartsRotation2 flaps = flapsBtn.AddComponent<PartsRotation2>();
		flaps.myCamera = camera;
		flaps.target = Flap("Flap1", 5, 12);
		flaps.target2 = Flap("Flap2", -5, 10.3f);

		GameObject flaps3Btn = Button("PartsRotation123Btn", 650, 440, 40);
		PartsRotation123 flaps3 = flaps3Btn.AddComponent<PartsRotation123>();
		flaps3.myCamera = camera;
		flaps3.target1 = Flap("Flap3", 355, 1);
		flaps3.target2 = Flap("Flap4", 355, 1);
		flaps3.target3 = Flap("Flap5", 355, 1);

		GameObject waveBtn = Button("WaveBtn", 750, 440, 40);
		waveBtn.AddComponent<WaveBtn>();
		// Wave1 sits at x 3 with delay 1 and Wave2 at x 6 with delay 2; both are given the same
		// WaveBtn.
		for (int i = 1; i <= 2; i++) {
			UpsideDown wave = Part("Wave" + i, new Vector3(i * 3, 0, 15)).AddComponent<UpsideDown>();
			wave.radius = 4;
			wave.delay = i;
			wave.yp = -2;
			wave.btn = waveBtn;
		}

		Button("Bg", 400, 40, -20).AddComponent<BgJump>().myCamera = camera;

		// Pads, elevator and catcher, below the stage and off the taps' rays.
		BallMove move = Box("MovePad", "Untagged", new Vector3(-20, -50, 0), new Vector3(4, 1, 4)).AddComponent<BallMove>();
		move.f = 1;
		move.x = 5;
		BallMove2 move2 = Box("MovePad2", "Untagged", new Vector3(-10, -50, 0), new Vector3(4, 1, 4)).AddComponent<BallMove2>();
		move2.f = 1;
		move2.z = 5;
		// As a trigger, this pad gets OnTriggerEnter and then OnTriggerStay with the ball's
		// collider, where the solid pads get OnCollision messages with a Collision.
		GameObject triggerPad = Box("TriggerPad", "Untagged", new Vector3(0, -50, 0), new Vector3(4, 1, 4));
		triggerPad.GetComponent<Collider>().isTrigger = true;
		TriggerMove trigger = triggerPad.AddComponent<TriggerMove>();
		trigger.f = 1;
		trigger.x = -5;
		Elevator elevator = Box("Elevator", "Untagged", new Vector3(10, -50, 0), new Vector3(4, 1, 4)).AddComponent<Elevator>();
		elevator.up = 0.05f;
		elevator.limit = -46;
		elevator.rp = -50;
		// The catcher's trigger box spans x and z from -20 to 20 and y from -61 to -59, below
		// every pad.
		GameObject catcher = Box("Catcher", "Untagged", new Vector3(0, -60, 0), new Vector3(40, 2, 40));
		catcher.GetComponent<Collider>().isTrigger = true;
		catcher.AddComponent<DestroyCube>();

		// Plain Parts without colliders, so no raycast ever hits the menu objects.
		GameObject menuButton = Part("MenuButton", Vector3.zero);
		GameObject menuObject = Part("Menu", Vector3.zero);
		menuButton.AddComponent<MenuButton>().Menu = menuObject;
		Menu menu = menuObject.AddComponent<Menu>();
		menu.customSkin = new GUISkin();
		menu.MenuButton = menuButton;
		menu.ballAudio = ballAudio;
		// Each button's AudioSource is the one Button added, so GetComponent finds it; the ball
		// audio is the camera's own source.
		menu.waveSetAudio = waveBtn.GetComponent<AudioSource>();
		menu.wheelAudio = wheelAudio;
		menu.koke1Audio = cylinderAudio[0];
		menu.koke2Audio = cylinderAudio[1];
		menu.koke3Audio = jumpBtn.GetComponent<AudioSource>();
		menu.se1Audio = gravityBtn.GetComponent<AudioSource>();
		menu.se2Audio = partsBtn.GetComponent<AudioSource>();
		menu.se3Audio = slideBtn.GetComponent<AudioSource>();
		menu.se4Audio = poolBtn.GetComponent<AudioSource>();
		menu.se5Audio = flapsBtn.GetComponent<AudioSource>();
		menu.se6Audio = flaps3Btn.GetComponent<AudioSource>();
		menu.alphaAudio = alphaBtn.GetComponent<AudioSource>();
	}

	static GameObject Part(string name, Vector3 position) {
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g;
	}

	/// <summary>
	/// Box is the only helper that adds a Collider, and a collider spans position ± localScale/2,
	/// so the scale given here is the size that raycasts and physics see.
	/// </summary>
	static GameObject Box(string name, string tag, Vector3 position, Vector3 scale) {
		GameObject g = Part(name, position);
		g.tag = tag;
		g.transform.localScale = scale;
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>
	/// No collider: flaps are never hit by a raycast or touched by physics. All sit at (0, -2,
	/// -15), differing only in x angle and z length.
	/// </summary>
	static GameObject Flap(string name, float angle, float length) {
		GameObject g = Part(name, new Vector3(0, -2, -15));
		g.transform.eulerAngles = new Vector3(angle, 0, 0);
		g.transform.localScale = new Vector3(1, 1, length);
		return g;
	}

	// A tagged button with its sound, where the ray through its screen point reaches the height.
	GameObject Button(string tag, float x, float y, float height) {
		Ray ray = camera.ScreenPointToRay(new Vector2(x, y));
		// The factor is how far along the ray y goes from the camera's height to the wanted one:
		// with origin y 10, height -10 and direction y -0.5, it is 40. Direction y must not be 0,
		// or no crossing exists.
		GameObject g = Box(tag, tag, ray.origin + ray.direction * ((height - ray.origin.y) / ray.direction.y), new Vector3(2, 1, 2));
		g.AddComponent<AudioSource>();
		// Stored after placing, so Tap(tag) later touches the point whose ray runs through the
		// button, as long as the camera has not moved or turned.
		screenPoints[tag] = new Vector2(x, y);
		return g;
	}

	public void Frames(int count) {
		// Stops as soon as the quit flag is set, even mid-count; frames run by Tap, Drag or Click
		// do not check it.
		for (int i = 0; i < count && !Application.quit; i++) Engine.Frame();
	}

	public void Touch(Vector2 point, TouchPhase phase) {
		// The touch lives for exactly one frame and is cleared after it, so scripts see touchCount
		// 0 in every frame not driven by Touch.
		Input.touches = new[] { new Touch { position = point, phase = phase } };
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	// A touch that begins and ends at one point.
	public void Tap(Vector2 point) {
		Touch(point, TouchPhase.Began);
		Touch(point, TouchPhase.Ended);
	}

	/// <summary>
	/// The dictionary throws KeyNotFoundException for a tag that was never placed by Button or set
	/// by hand.
	/// </summary>
	public void Tap(string tag) { Tap(screenPoints[tag]); }

	// The mouse pressed at one point, moved to another, and let go.
	public void Drag(Vector2 from, Vector2 to) {
		// Three frames: press, move, release. Only the press frame has GetMouseButtonDown true,
		// because Input.NextFrame compares mouseHeld with the frame before.
		Input.mouseHeld = true;
		Input.mousePosition = new Vector3(from.x, from.y, 0);
		Engine.Frame();
		Input.mousePosition = new Vector3(to.x, to.y, 0);
		Engine.Frame();
		Input.mouseHeld = false;
		Engine.Frame();
	}

	// A click at a GUI point (y from the top).
	public void Click(float x, float y) {
		// GUI space counts y from the top and the screen from the bottom: Click(30, 30) becomes
		// screen point (30, 450) with height 480, and GUIUtility.Reset turns it back to (30, 30).
		// The zero-length drag supplies the press frame that GUI.Button needs.
		Vector2 point = new Vector2(x, Screen.height - y);
		Drag(point, point);
	}
}
