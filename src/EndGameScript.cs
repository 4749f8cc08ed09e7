/*
 * Shows the end screen once On is set. It disables the horror music and scare components, starts
 * the horror clip, fades a black image in over about a second, then fades the three texts in over
 * another second before clearing On. Start hides everything first, so the screen stays blank until
 * then.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class EndGameScript : MonoBehaviour {
	Image screen;
	public GameObject texts;
	public bool On;
	public Button butt;
	public Text[] text;
	float opacity, opacityTexts;
	public Color colorObjects;
	public HeroScare sound;
	AudioSource aud;
	public AudioClip clipHorror;
	bool play;
	public HorrorMusicTile horrorMus;
	void Start () {
		butt.enabled = false;
		horrorMus = GameObject.Find ("Player").GetComponent<HorrorMusicTile> ();
		aud = GetComponent<AudioSource> ();
		screen = GetComponent<Image> ();
		screen.enabled = false;
		text[0].color = new Color (0, 0, 0, 0);
		text[1].color = new Color (0, 0, 0, 0);
		text[2].color = new Color (0, 0, 0, 0);
		texts.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		// play stays true after On clears, so the clip restarts whenever it finishes.
		if (play && !aud.isPlaying) {
			aud.PlayOneShot(clipHorror);
		}
		if (On) {
			butt.enabled = true;
			horrorMus.enabled = false;
			play = true;
			sound.enabled = false;
			texts.SetActive (true);
			screen.enabled = true;
			if (opacity < 1) {
				opacity += Time.deltaTime;
				screen.color = new Color (0, 0, 0, opacity);
			} else {
				if (opacityTexts < 1) {
					opacityTexts += Time.deltaTime; 
					text[0].color = new Color (109f/255f,32f/255f,32f/255f,opacityTexts);
					text[1].color = new Color (99f/255f,99f/255f,99f/255f,opacityTexts);
					text[2].color = new Color (109f/255f,32f/255f,32f/255f,opacityTexts);
				}
				else{
					On = false;
				}
			}
		}
	}
}
