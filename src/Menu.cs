/*
 * Loops the menu sound and toggles the settings tile. On Load it fades a picture to opaque in
 * about two thirds of a second, then loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour {
	public Image pict;
	public bool opac;
	float opacity;
	AudioSource aud;
	public AudioClip sound;
	public Image tile;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource> ();
		pict.color = new Color(pict.color.r, pict.color.g, pict.color.b, 0);
	}
	public void Load(){
		opac = true;
	}
	public void Settings(){
		tile.enabled = !tile.enabled;
	}
	// Update is called once per frame
	void Update () {
		// Replays the clip whenever nothing is playing, so it loops continuously.
		if (!aud.isPlaying) {
			aud.PlayOneShot (sound);
		}
		if (opac) {
			if (opacity < 1) {
				opacity += Time.deltaTime*1.5f;
				pict.color = new Color(pict.color.r,pict.color.g,pict.color.b,opacity);
			} else {
				opac = false;
				opacity = 0;
				UnityEngine.Application.LoadLevel(2);
			}
		}
	}
}
