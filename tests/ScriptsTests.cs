using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's input, screen and time are shared, so every test stays in this one class, whose tests xunit runs one after another; each sets what it reads.
public class ScriptsTests {
	static GUITexture Texture(float x, float y, float width, float height) {
		GUITexture texture = new GameObject().AddComponent<GUITexture>();
		texture.pixelInset = new Rect(x, y, width, height);
		return texture;
	}

	static Touch Touch(TouchPhase phase, float x, float y) {
		return new Touch { phase = phase, position = new Vector2(x, y) };
	}

	// One frame a touch; no touch means one frame with none.
	static void Frames(Action update, params Touch[] touches) {
		// Clears the touches first, so a call with no touches runs its frame on an empty array
		// rather than on touches left by an earlier call or test.
		Input.touches = new Touch[0];
		if (touches.Length == 0)
			update();
		foreach (Touch touch in touches) {
			Input.touches = new[] { touch };
			update();
		}
	}

	static string Printed(Action run) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The finally block restores the console even if an update throws, so later tests do not
		// write into a discarded StringWriter.
		try { run(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	static Button1 Slider() {
		Screen.width = 1280;
		Screen.height = 720;
		Button1 slider = new GameObject().AddComponent<Button1>();
		slider.btn1 = Texture(-60, 330, 93, 60);
		slider.screen = Texture(0, 0, 0, 0);
		slider.Start();
		return slider;
	}

	static Button2 Buttons() {
		Button2 buttons = new GameObject().AddComponent<Button2>();
		buttons.btn1 = Texture(100, 100, 60, 60);
		buttons.btn2 = Texture(200, 100, 60, 60);
		buttons.clickSound = new AudioClip { name = "click" };
		buttons.playSound = true;
		return buttons;
	}

	[Fact]
	public void SliderDragsAndSnapsWithTheOverlayTrailing() {
		Button1 slider = Slider();
		// The expected overlay is 20 units wider and taller than the 1280 by 720 screen, and its y
		// is minus half of its 740 height.
		Assert.Equal(new Rect(-1300, -370, 1300, 740), slider.screen.pixelInset);

		Frames(slider.Update, Touch(TouchPhase.Began, 10, 350), Touch(TouchPhase.Moved, 700, 350));
		Assert.Equal(710, slider.btn1.pixelInset.x);
		Assert.Equal(-530, slider.screen.pixelInset.x);
		Frames(slider.Update, Touch(TouchPhase.Ended, 700, 350));
		// After release the knob rests at 1187, so its 93 width ends exactly at the 1280 screen
		// edge.
		Assert.Equal(1187, slider.btn1.pixelInset.x);
		Assert.Equal(-20, slider.screen.pixelInset.x);

		// Released off the slider, far below it: still ends the drag and snaps.
		Frames(slider.Update, Touch(TouchPhase.Began, 1200, 350), Touch(TouchPhase.Moved, 100, 350), Touch(TouchPhase.Ended, 100, 10));
		// -60 is the knob's starting x, so dragging back to the left returns it home.
		Assert.Equal(-60, slider.btn1.pixelInset.x);
		Assert.Equal(-1360, slider.screen.pixelInset.x);
	}

	[Fact]
	public void ButtonsDarkenWhileHeldAndClickOnRelease() {
		Button2 buttons = Buttons();
		// Began alone does not darken the button. Only a Stationary touch on btn1 does, btn2 stays
		// unchanged, and a frame with no touches restores colorStart.
		Frames(buttons.Update, Touch(TouchPhase.Began, 130, 130));
		Assert.Equal(buttons.colorStart, buttons.btn1.color);
		Frames(buttons.Update, Touch(TouchPhase.Stationary, 130, 130));
		Assert.Equal(buttons.colorEnd, buttons.btn1.color);
		Assert.Equal(buttons.colorStart, buttons.btn2.color);
		Frames(buttons.Update);
		Assert.Equal(buttons.colorStart, buttons.btn1.color);

		// Releasing at 230,130 lands inside btn2's 200 to 260 square and plays one click.
		// Releasing at 400,400 is outside both buttons, so exactly one line is printed.
		string printed = Printed(() => Frames(buttons.Update, Touch(TouchPhase.Ended, 230, 130), Touch(TouchPhase.Ended, 400, 400)));
		Assert.Equal("play click" + Environment.NewLine, printed);
	}

	[Fact]
	public void HideButtonsHidesThemEvenWhenLockedAndClearingShowsThem() {
		Button1 slider = Slider();
		Button2 buttons = Buttons();
		// The chained assignment sets all four flags to true, so hiding is tested while presses
		// are also locked out.
		slider.hideButtons = buttons.hideButtons = slider.canNotPress = buttons.canNotPress = true;
		Frames(slider.Update);
		Frames(buttons.Update);
		Assert.False(slider.btn1.gameObject.activeSelf);
		Assert.False(buttons.btn1.gameObject.activeSelf || buttons.btn2.gameObject.activeSelf);

		slider.hideButtons = buttons.hideButtons = false;
		Frames(slider.Update);
		Frames(buttons.Update);
		Assert.True(slider.btn1.gameObject.activeSelf);
		Assert.True(buttons.btn1.gameObject.activeSelf && buttons.btn2.gameObject.activeSelf);
	}

	[Fact]
	public void CanNotPressLeavesTheButtonsDeaf() {
		Button1 slider = Slider();
		Button2 buttons = Buttons();
		slider.canNotPress = buttons.canNotPress = true;
		// With canNotPress set, a full drag leaves the knob at its starting -60 and a held touch
		// leaves btn1 at colorStart.
		Frames(slider.Update, Touch(TouchPhase.Began, 10, 350), Touch(TouchPhase.Moved, 700, 350), Touch(TouchPhase.Ended, 700, 350));
		Assert.Equal(-60, slider.btn1.pixelInset.x);
		Frames(buttons.Update, Touch(TouchPhase.Stationary, 130, 130));
		Assert.Equal(buttons.colorStart, buttons.btn1.color);
	}

	[Fact]
	public void FpsAveragesEachWindowAndKeepsTheOvershoot() {
		// The invariant culture makes the fractional average print as 12.8 with a dot.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		FPS fps = new GameObject().AddComponent<FPS>();
		// 0.0625 is exact in binary, so its sums carry no rounding error, and 1 / 0.0625 = 16.
		Time.deltaTime = 0.0625f;
		string printed = Printed(() => { for (int frame = 0; frame < 9; frame++) fps.Update(); });
		// Nine frames print nine lines, and the empty last element comes from splitting after the
		// final newline.
		Assert.Equal(new[] { "0", "0", "0", "0", "16", "16", "16", "16", "12.8", "" }, printed.Split(Environment.NewLine));
	}
}
