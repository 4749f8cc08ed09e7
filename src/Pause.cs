using UnityEngine;
using UnityEngine.UI;
public class Pause : MonoBehaviour {
	public Image pauseTile;
	// Use this for initialization
	void Start () {
	
	}
	public void OnPause(){
		// Toggles between stopped and normal time; timeScale 0 also stops everything driven by
		// Time.deltaTime.
		if (Time.timeScale > 0) {
			pauseTile.enabled = true;
			Time.timeScale = 0f;
		} else {
			pauseTile.enabled = false;
			Time.timeScale = 1;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
