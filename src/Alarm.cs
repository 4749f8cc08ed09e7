/*
 * Repeats the alarm clip after the linked trigger fires, for six alarm lengths in total, then
 * stops and plays the talk clip once.
 */
using UnityEngine;

public class Alarm : MonoBehaviour {
	public Enter_alarm check;
	AudioSource aud;
	public AudioClip alarm, talk;
	public float maxtime;
	float currtime;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource> ();
		maxtime = alarm.length * 6;
	}
	
	// Update is called once per frame
	void Update () {
		if (check.play == true) {
			if (maxtime > 0) {
				maxtime -= Time.deltaTime;
				if (currtime > 0) {
					currtime -= Time.deltaTime;
				}
				else{
					aud.PlayOneShot(this.alarm);
					// The next alarm shot starts 1.2 seconds later.
					currtime = 1.2f;
				}
			}
			else{
				check.play = false;
				aud.PlayOneShot(talk);
			}
		}
	}
}
