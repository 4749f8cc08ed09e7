/*
 * Sets play on the first trigger entry only, and later entries leave it alone.
 */
using UnityEngine;

public class Enter_alarm : MonoBehaviour {
	bool alarmCheck;
	public bool play;
	void OnTriggerEnter () {
		if (alarmCheck == false) {
			play = true;
			alarmCheck = true;
		}
	}
}
