// Plays the engine's part: builds the scene, sets fields from name=value arguments, then runs one frame a line of input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Screen.width = 1280;
Screen.height = 720;
Button1 slider = new GameObject().AddComponent<Button1>();
slider.btn1 = Texture(-60, 330, 93, 60);
slider.screen = Texture(0, 0, 0, 0);
Button2 buttons = new GameObject().AddComponent<Button2>();
buttons.btn1 = Texture(100, 100, 60, 60);
buttons.btn2 = Texture(200, 100, 60, 60);
buttons.clickSound = new AudioClip { name = "click" };
FPS fps = new GameObject().AddComponent<FPS>();
MonoBehaviour[] behaviours = { slider, buttons, fps, new GameObject().AddComponent<ForGuy>() };

// Split with a limit of 2 keeps any further '=' inside the value. Each argument goes to every
// behaviour that has a public field of that name, so canNotPress=true reaches both buttons, and
// Convert.ChangeType turns the text into the field's type.
foreach (string argument in args) {
	string[] pair = argument.Split('=', 2);
	foreach (MonoBehaviour behaviour in behaviours) {
		FieldInfo field = behaviour.GetType().GetField(pair[0]);
		if (field != null)
			field.SetValue(behaviour, Convert.ChangeType(pair[1], field.FieldType));
	}
}

slider.Start();
string line;
while ((line = Console.ReadLine()) != null) {
	// deltaTime [phase x y]...
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// An input line such as "0.016 Began 10 350 Moved 700 350" has 7 words, giving a delta time of
	// 0.016 and (7 - 1) / 3 = 2 touches. Integer division drops any trailing words that do not
	// make a full triple.
	Time.deltaTime = float.Parse(words[0]);
	Input.touches = new Touch[(words.Length - 1) / 3];
	for (int i = 0; i < Input.touches.Length; i++)
		Input.touches[i] = new Touch { phase = Enum.Parse<TouchPhase>(words[3 * i + 1]), position = new Vector2(float.Parse(words[3 * i + 2]), float.Parse(words[3 * i + 3])) };
	// Each line is one frame, and every behaviour updates in this fixed order against the same
	// touches.
	slider.Update();
	buttons.Update();
	fps.Update();
	// The line reports the x inset of the slider knob and its overlay, the red channel of each
	// button colour, and whether the knob and the first button are active.
	Console.WriteLine($"slider {slider.btn1.pixelInset.x} overlay {slider.screen.pixelInset.x} buttons {buttons.btn1.color.r} {buttons.btn2.color.r} shown {slider.btn1.gameObject.activeSelf} {buttons.btn1.gameObject.activeSelf}");
}

// Gives each texture its own GameObject, so hiding one texture does not change another.
static GUITexture Texture(float x, float y, float width, float height) {
	GUITexture texture = new GameObject().AddComponent<GUITexture>();
	texture.pixelInset = new Rect(x, y, width, height);
	return texture;
}
