using UnityEngine;

public class ScreenFader : MonoBehaviour {
	/*
		utility class to fade out previous scene and fade in next scene
	*/

	public static ScreenFader instance = null;

	public Texture2D FadingTexture;

	[Range (0,5)]
	public float FadingSpeed = 0.8f;

	private float alpha = 1f; // make sure texture is visible at scene start

	private int Depth = -1000; // make sure the fader is drawn over the scene and GUI elements
	private int FadingDirection = -1;	//don't show texture at start
	// -1 = fade to clear
	// 1 = fade to black


	void Awake(){
		instance = this;
	}

	void OnGUI () {

		// Moves alpha toward the target each frame and clamps it to 0..1, so the fade stops at
		// fully clear or fully opaque. At speed 0.8 a full fade takes 1.25 seconds.
		alpha += FadingDirection * FadingSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);

		GUI.depth = Depth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), FadingTexture);
	}

	/// <summary>
	/// Pass -1 to fade to clear or 1 to fade to black.
	/// </summary>
	public void sceneLoaded(int direction){

		FadingDirection = direction;

	}
}
