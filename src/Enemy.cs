/*
 * Places the enemy next to the player according to num. State 1 puts it 1.3 units along x, while
 * states 2 and 3 put it 1.3 units back on z and play the attack animation and sound. Each state
 * sets hero.active once, then Timer resets num to 0 after the delay and parks the enemy at the
 * origin. While root is set, the enemy turns to face the player around the vertical axis only.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public GameObject target;
	public Rotate_Skrimer hero;
	public int num;
	bool check, checkRotate;
	public EnemyAnim anim;
	AudioSource aud;
	public AudioClip mus;
	public bool root = true;
	float maxTime = 0.7f;
	Walk walk;
	void Start () {
		aud = GetComponent<AudioSource> ();
		hero = GameObject.Find ("Player").GetComponent<Rotate_Skrimer> ();
		target = GameObject.Find ("Player");
		walk = GameObject.Find ("Player").GetComponent<Walk> ();
		anim = GetComponent<EnemyAnim> ();
	}
	void Timer(){
		if (maxTime > 0) {
			maxTime -= Time.deltaTime;
		} else {
			// State 2 can happen only once, because after its first timeout check stays true and
			// num 2 is ignored.
			if (num == 2){
				check = true;
			}
			maxTime = 0.7f;
			num = 0;
			root = false;
			checkRotate = false;
		}
	}
	void Update () {
		if (num == 1) {
			root = true;
			transform.position = new Vector3(target.transform.position.x + 1.3f, 15.454f, target.transform.position.z);
			if (checkRotate == false){
				hero.active = true;
			    checkRotate = true;
			}
			Timer();
		}
		if (num == 2 && check == false) {
			root = true;
			if (!aud.isPlaying){
				aud.PlayOneShot(mus);
			}
			transform.position = new Vector3(target.transform.position.x, 15.454f, target.transform.position.z - 1.3f);
			anim.Attack();
			if (checkRotate == false){
				hero.active = true;
			    checkRotate = true;
			}
			Timer();
		}
		if (num == 3) {
			walk.enabled = false;
			if (!aud.isPlaying){
				aud.PlayOneShot(mus);
			}
			anim.Attack();
			root = true;
			transform.position = new Vector3(target.transform.position.x, 15.454f, target.transform.position.z - 1.3f);
			if (checkRotate == false){
				hero.active = true;
				checkRotate = true;
				// State 3 holds for 2.2 seconds instead of 0.7.
				maxTime = 2.2f;
			}
			Timer();
		}
		if (root == false) {
			transform.position = new Vector3 (0, 0, 0);
		}
		if (root == true) {
			Vector3 targetDir = target.transform.position - transform.position;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (targetDir), 10 * Time.deltaTime);
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		}
	}
}
