/*
 * Drives a darkening overlay and a pulsing red tint while the flashlight HUD is shown. With the
 * light off, the red alpha pulses with a heartbeat while opacity is between 0.45 and 0.8, and
 * after five seconds in the dark the overlay opacity climbs. With the light on, the red clears,
 * and after five seconds of light the opacity decays.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathScreen : MonoBehaviour {
	public FlashLight Switch;
	public float currTime, currTime2;
	Image death;
	public FlashLightPickUp pick;
	public Image red;
	float redColor;
	bool checkRed;
	public AudioClip heart;
	AudioSource aud;
	public float timer = 1f, Opacity = 0.5f;
	// Use this for initialization
	void Start () {
		Switch = GameObject.Find ("Player").GetComponent<FlashLight> ();
		death = GetComponent<Image> ();
		death.color = new Color (death.color.r, death.color.g, death.color.b, Opacity);
		aud = GetComponent<AudioSource> ();
	}
	void Update () {
		if (Switch.Switch == false && pick.Back.enabled == true) {
			currTime += Time.deltaTime;
			currTime2 = 0;
			if (Opacity > 0.45f && Opacity < 0.8f) {
				if(!aud.isPlaying){
					aud.PlayOneShot(heart);
				}
				if (checkRed == false){
					redColor += Time.deltaTime/3;
				}
				else{
				  redColor -= Time.deltaTime/3;
				}
				if (redColor <= 0){
					checkRed = false;
				}
				// The pulse bounces between alpha 0 and 50/255 (about 0.196), which takes about
				// 0.6 seconds each way at a third per second.
				if (redColor >= 50f/255f){
					checkRed = true;
				}
				red.color = new Color (red.color.r, red.color.g, red.color.b, redColor);
			}
			if (Opacity > 0.8){
				red.color = new Color (red.color.r, red.color.g, red.color.b, 0);
			}
		}
		if (Switch.Switch && pick.Back.enabled == true) {
			redColor = 0;
			red.color = new Color (red.color.r, red.color.g, red.color.b, 0);
			currTime = 0;
			if (currTime2 < 5f) {
				currTime2+=Time.deltaTime;
			} else {
				if (Opacity > 0f) {
					if (timer > 0f) {
						timer -= Time.deltaTime;
					}
					else {
							// Each step, every 0.7 seconds, removes 5% of the current opacity, so
							// 0.5 becomes 0.475, and it shrinks ever more slowly toward zero.
							Opacity-=(Opacity/20);
						death.color = new Color (death.color.r, death.color.g, death.color.b, Opacity);
						timer = 0.7f;
					}
				}
			}
		}
		if (currTime > 5f && pick.Back.enabled == true) {
			if (timer>0){
				timer-=Time.deltaTime;
			}
			else{
				if (Opacity<1f){
					Opacity+=1f/30f;
					timer = 1;
					death.color = new Color(death.color.r,death.color.g,death.color.b,Opacity);
				}
			}
		}
	}
}
