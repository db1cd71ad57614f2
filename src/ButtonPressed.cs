using UnityEngine;

/// <summary>
/// A toggle button: a click flips pressed, and the other scripts on the button correct it after.
/// </summary>
public class ButtonPressed : MonoBehaviour {
	public bool pressed = false;
	public string normalSprite;
	public string pressedSprite;

	void OnClick() {
		pressed = !pressed;
	}

	void Update() {
		UISprite spr = GetComponent<UISprite>();
		if (spr != null)
			spr.spriteName = pressed ? pressedSprite : normalSprite;
	}
}
