using UnityEngine;

public class Battery : MonoBehaviour {
	FlashLight battery;
	public GameObject hero;
	// Use this for initialization
	void Start () {
		battery = hero.GetComponent<FlashLight>();
	}
	/// <summary>
	/// Adds one battery to the player's flashlight and removes this pickup.
	/// </summary>
	public void pickUp(){
		battery.batteries+=1;
		Destroy(this.gameObject);
	}
}
