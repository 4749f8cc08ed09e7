/*
 * Shows an intro image with text and hides it on the next mouse press. Hiding plays the close
 * sound, shows a hint message, and enables both joysticks and the settings button.
 */
using UnityEngine;
using UnityEngine.UI;
public class ImageStart : MonoBehaviour {
	public Text startText;
	Image image;
	public AudioClip open, close;
	TextInfo inf;
	AudioSource aud;
	public Joystick obj, JoyCamera;
	public Button sett;
	void Start(){
		image = GetComponent<Image> ();
		aud = GetComponent<AudioSource> ();
		inf = FindObjectOfType<TextInfo>();
		sett.image.enabled = false;
	}
	public void OpenImage(){
		aud.PlayOneShot (open);
		image.enabled = true;
		startText.enabled = true;
	}
	void Hide(){
		aud.PlayOneShot (close);
		image.enabled = false;
		startText.enabled = false;
		inf.currText = "Take the flashlight from the floor.";
		inf.Show ();
		obj.enabled = true;
		JoyCamera.enabled = true;
		obj.tileJoy.enabled = true;
		obj.Joy.enabled = true;
		JoyCamera.tileJoy.enabled = true;
		JoyCamera.Joy.enabled = true;
		sett.image.enabled = true;
	}
	void Update(){
		// Image.enabled doubles as the shown flag, so clicks while the image is hidden do nothing.
		if (Input.GetMouseButtonDown (0) && image.enabled) {
			Hide();
		}
	}
}
