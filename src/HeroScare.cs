/*
 * Every speedSound seconds this plays a random scare clip while the flashlight is off and the
 * DeathScreen's currTime is above 5. It also plays whenever the Walk timer is positive, which
 * overrides both conditions.
 */
using UnityEngine;

public class HeroScare : MonoBehaviour
{
    AudioSource audios;
    public AudioClip[] scare;
    private float soundTimer; 
    FlashLight flashLight;
    public DeathScreen pict;
    public float speedSound;
    Walk walk;
    // Start is called before the first frame update
    void Start()
    {
        audios = GetComponent<AudioSource>();
        flashLight = GetComponent<FlashLight>();
        walk = GetComponent<Walk>();
    }

    // Update is called once per frame
    void Update()
    {
        if(flashLight.Switch == false || walk.timer > 0)
        {
            if (pict.currTime > 5 || walk.timer > 0)
            {
                // soundTimer only advances while those conditions hold.
                if(soundTimer < speedSound)
                {
                    soundTimer += Time.deltaTime;
                }
                else
                {
                audios.PlayOneShot(scare[Random.Range(0, scare.Length)]);
                soundTimer = 0;
                }
            }
        }
    }
}
