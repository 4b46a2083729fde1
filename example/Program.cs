// The start: Unity's part as the host. Builds the stage, starts as Android, then plays a short session of
// taps, a drag and menu clicks, printing after each what changed; the menu's End ends it.
using System;
using System.Linq;
using UnityEngine;

// Builds a new stage and plays a fixed list of steps on it, each one input, 60 frames and one
// printed reading from the scene, physics, camera, GUI labels or application. The steps share one
// scene and run in order, so each starts from what the earlier ones left. All taps come before the
// drag, while the camera still stands where the buttons' tap points were measured.
Stage stage = new Stage();
GameObject menu = GameObject.Find("Menu");
// Lists only instances: the prefab is out of the scene, so an empty result means no ball exists
// right now.
string Balls() => string.Join(" ", Engine.scene.Where(g => g.tag == "Ball").Select(g => g.transform.position));
// Find returns null when no object has the name, and reading its transform then throws, so each
// named object must still be in the scene.
string Y(string name) => $"{name} y {GameObject.Find(name).transform.position.y:0.##}";
string X(string name) => $"{name} x {GameObject.Find(name).transform.eulerAngles.x:0.##}";
// The reading comes after the frames, so whatever the input started has 60 frames to advance: with
// a step of 0.02 and time scale 1, that is 1.2 seconds of game time.
void Step(string what, Action act, Func<string> changed) {
	act();
	stage.Frames(60);
	Console.WriteLine($"{what}: {changed()}");
}

// No input: the first frame gives every behaviour on an active object its Start and then focus
// true.
Step("start", () => { }, () => $"menu shown {menu.activeSelf}, time scale {Time.timeScale}, {Y("Elevator")}");
Step("tap the body", () => stage.Tap("Body"), () => $"balls at {Balls()}, velocity {Engine.scene.First(g => g.tag == "Ball").rigidbody.velocity}");
Step("tap beside the pad", () => stage.Tap(new Vector2(440, 145)), () => $"{Engine.scene.Count(g => g.tag == "Ball")} of the 2 balls left, at {Balls()}");
Step("tap GravityReverseBtn", () => stage.Tap("GravityReverseBtn"),
	() => $"gravity {Physics.gravity}, body {GameObject.Find("Body").GetComponent<Renderer>().material.color}, background {stage.camera.backgroundColor}");
Step("tap AlphaBtn", () => stage.Tap("AlphaBtn"), () => $"body {GameObject.Find("Body").GetComponent<Renderer>().material.color}");
Step("tap CylinderBtn1", () => stage.Tap("CylinderBtn1"), () => $"Cylinder1 turned to {GameObject.Find("Cylinder1").transform.eulerAngles.y}, Cylinder2 to {GameObject.Find("Cylinder2").transform.eulerAngles.y}");
Step("tap WheelBtn", () => stage.Tap("WheelBtn"), () => $"wheel at {GameObject.Find("Wheel").transform.position}");
Step("tap JumpUpDownBtn", () => stage.Tap("JumpUpDownBtn"), () => Y("JumpPad"));
Step("tap PartsUpDownBtn", () => stage.Tap("PartsUpDownBtn"), () => Y("Parts"));
Step("tap SlideLoopBtn", () => stage.Tap("SlideLoopBtn"), () => $"slider sliding, x {GameObject.Find("Slider").transform.position.x:0.##}");
Step("tap PoolBtn", () => stage.Tap("PoolBtn"), () => X("PoolLid"));
Step("tap PartsRotation2Btn", () => stage.Tap("PartsRotation2Btn"), () => $"{X("Flap1")}, {X("Flap2")}, scale z {GameObject.Find("Flap1").transform.localScale.z}");
Step("tap PartsRotation123Btn", () => stage.Tap("PartsRotation123Btn"), () => $"{X("Flap3")}, {X("Flap4")}, {X("Flap5")}");
Step("tap Bg", () => stage.Tap("Bg"), () => Y("Bg"));
Step("tap WaveBtn", () => stage.Tap("WaveBtn"), () => $"cnt {GameObject.Find("WaveBtn").GetComponent<WaveBtn>().cnt}, {Y("Wave1")}");
Step("drag the mouse", () => stage.Drag(new Vector2(400, 300), new Vector2(600, 100)), () => $"camera at {stage.camera.transform.position}, yaw {stage.camera.transform.eulerAngles.y:0.##}");
Step("lose focus", () => Engine.Focus(false), () => $"time scale {Time.timeScale}");
Step("regain focus", () => Engine.Focus(true), () => $"time scale {Time.timeScale}");
// Clicks take GUI coordinates, y from the top; the labels are the ones the GUI controls collected
// in the last frame, since every frame clears them.
Step("click …", () => stage.Click(30, 30), () => $"menu shown {menu.activeSelf}: {string.Join(" | ", GUI.labels)}");
Step("click Sound Off", () => stage.Click(400, 80), () => $"muted {menu.GetComponent<Menu>().ballAudio.mute}, label {GUI.labels[0]}");
Step("click and More", () => stage.Click(400, 160), () => $"links {Application.openedURLs.Count}");
Step("click Study Site", () => stage.Click(400, 240), () => $"links {Application.openedURLs.Count}");
Step("click Close", () => stage.Click(400, 400), () => $"menu shown {menu.activeSelf}");
Step("click … again", () => stage.Click(30, 30), () => $"menu shown {menu.activeSelf}");
// End sets the quit flag during the click's frames, so Frames then runs none of the 60.
Step("click End", () => stage.Click(400, 320), () => $"quit {Application.quit}");
