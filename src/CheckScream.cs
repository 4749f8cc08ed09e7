/*
 * Sets isCheck the first time anything enters the trigger, and later entries change nothing.
 */
using UnityEngine;

public class CheckScream : MonoBehaviour {
	bool isEnter;
	public bool isCheck;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter (Collider other) {
		if (isEnter == false) {
			isCheck = true;
			isEnter = true;
		}
	}
}
