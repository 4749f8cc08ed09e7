/*
 * Runs a two-stage furniture event keyed off the shared Check_object's check value. At 1, the
 * object named Chair is pushed and spun for half a second, and then check becomes 2. At 2, the
 * object named Table is pushed and spun, and then check becomes 3. Each stage plays a fall sound
 * if the body is slow enough at the moment it ends.
 */
using UnityEngine;

public class FallFurniture : MonoBehaviour {
	Rigidbody furniture;
	public bool isChecked;
	AudioSource audioSourse;
	public AudioClip chairFall, Event, AfterEvent;
	Vector3 eulerAngleVelocity = new Vector3(90,90,90);
	float maxtime = 0.5f;
	float currtime;
	public Check_object obj;
	// Use this for initialization
	void Start () {
		furniture = GetComponent<Rigidbody> ();
		audioSourse = furniture.GetComponent<AudioSource> ();
	}
	// Update is called once per frame
	void Update () {
		switch (obj.check) {
		case 1:
			if (furniture.name == "Chair"){
				obj.isMove = true;
				furniture.AddForce (0, 30, -100);
				// Euler(90,90,90) times deltaTime spins the body about 90 degrees per second on
				// each axis.
				Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
				furniture.MoveRotation(furniture.rotation*deltaRotation);
				if (currtime < maxtime){
					currtime+=Time.deltaTime;
				}
				else{
					currtime = 0;
					obj.check = 2;
					if (furniture.velocity.z<2){
						audioSourse.PlayOneShot(chairFall);
						audioSourse.PlayOneShot(AfterEvent);
					}
				}
			}
		  	break;
		case 2:
			if (furniture.name == "Table"){
				furniture.AddForce (30, 90, 30);
				Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
				furniture.MoveRotation(furniture.rotation*deltaRotation);
				if (currtime < maxtime){
					currtime+=Time.deltaTime;
				}
				else{
					obj.check = 3;
					if (furniture.velocity.y<2){
						audioSourse.PlayOneShot(chairFall);
					}
				}
			}
			break;
		}
	}
}
