/*
 * Hides the battery HUD at start. On pickup it activates the flashlight, its switch button and the
 * HUD, turns the light on and destroys the pickup.
 */
using UnityEngine;
using UnityEngine.UI;
public class FlashLightPickUp : MonoBehaviour {
	public FlashLight flash;
	public Image Back, Level;
	public Text num;
	public ShowBatteryLevel lev;
	// Use this for initialization
	void Start () {
		lev = Level.GetComponent<ShowBatteryLevel> ();
		lev.enabled = false;
		Back.enabled = false;
		Level.enabled = false;
		num.enabled = false;
	}
	public void PickUp(){
		flash.LightObj.SetActive (true);
		flash.switchButton.enabled = true;
		flash.switchButton.image.enabled = true;
		// Destroy takes effect at the end of the frame, so the lines below still run.
		Destroy(this.gameObject);
		lev.enabled = true;
		Back.enabled = true;
		Level.enabled = true;
		num.enabled = true;
		flash.Switch = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
