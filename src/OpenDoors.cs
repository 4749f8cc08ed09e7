/*
 * Runs a door. When unlocked, ChangeDoorState flips isopen and isclose with matching sounds. When
 * locked, it plays the lock sound and shows a message chosen by lockNum. Update eases the rotation
 * toward the open or closed angle.
 */
using UnityEngine;

public class OpenDoors : MonoBehaviour
{
    public bool isopen;
    public bool isLocked;
    public bool isclose = true;
    public AudioSource audioSourse;
    public float speed = 2;
    public AudioClip openingdoors;
    public AudioClip closingdoors; 
    public AudioClip lockdoors;
    public int lockNum = 1;
    TextInfo inf;
    // Start is called before the first frame update
    void Start()
    {
        audioSourse = GetComponent<AudioSource>(); 
        inf = FindObjectOfType<TextInfo>();
    }

    public void ChangeDoorState()
    {
        if(!isLocked)
        {
            isopen = !isopen;
            // isclose still holds the state before the toggle, so a closed door plays the opening
            // clip.
            if(isclose)
            {
            audioSourse.PlayOneShot(openingdoors);
            }
            else if(audioSourse.enabled)
            {
            audioSourse.PlayOneShot(closingdoors);
            }
            isclose = !isclose;
        }
        else 
        { 
            audioSourse.PlayOneShot(lockdoors);
            // lockNum 1 asks for a key, 2 is plain, and 3 asks for a password. Other values show
            // whatever currText already holds.
            if(lockNum == 1)
            {
                inf.currText = "The door is locked. \nFind the key."; // текст двери на ключе
            }
            else if(lockNum == 2)
            {
                inf.currText = "The door is locked.";
            }
            else if(lockNum == 3)
            {
                inf.currText = "The door is locked. \nEnter the password.";
            }
            inf.Show();
        }
    }
        void Update()
    {
        if(isopen)
        {
            Quaternion amount = Quaternion.Euler(-90, 90, 0);
            // Each frame Slerp covers a fraction of the remaining angle, so the door slows near
            // the end; speed 2 at 60 fps gives about 3% per frame.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, 
            amount,speed * Time.deltaTime);
        }
        else
        {
           Quaternion amount = Quaternion.Euler(-90, 0, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, 
            amount,speed * Time.deltaTime); 
        }  
    }
}
