/*
 * Picking this up adds one battery to the hero's flashlight and removes the pickup from the scene.
 */
using UnityEngine;

public class Battery : MonoBehaviour {
	FlashLight flashLight;
	public GameObject hero;
	// Use this for initialization
	void Start () {
		flashLight = hero.GetComponent<FlashLight>();
	}
	public void pickUp(){
		flashLight.batteries+=1;
		Destroy(this.gameObject);
	}
}
