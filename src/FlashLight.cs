/*
 * Runs a battery-timed flashlight. The "FlashLight" button or a call to FlashLightOn toggles
 * Switch, and Update drains currTime while Switch is on, then puts in a new battery when the
 * charge runs out. Update then copies Switch onto the Light. Start must run first, since it
 * fetches the AudioSource and TextInfo that FlashLightOn uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashLight : MonoBehaviour
{
    public Light heroFlashLight; 
    public float currTime;
    public int batteries = 1;
    public float maxTimeBattery = 60;
    public bool Switch; 
    public GameObject hero;
    public GameObject LightObj;
    public Button switchButton;
    AudioSource audioSourse;
    public AudioClip enable;
    public AudioClip disable;
    TextInfo inf;
    
    // Start is called before the first frame update
    void Start()
    {
        LightObj.SetActive(false);
        switchButton.enabled = false;
        switchButton.image.enabled = false;
        audioSourse = hero.GetComponent<AudioSource>();
        inf = FindObjectOfType<TextInfo>();
        Switch = false;
    }

    public void FlashLightOn() 
    { 
        if(!Switch)
        {
            // Turning on needs charge left or a spare battery; with both at zero only the message
            // is shown.
            if(currTime > 0 || batteries > 0)
            {
                Switch = !Switch;
                audioSourse.PlayOneShot(enable);                
            }
            else
            {
                inf.currText = "You need more batteries.";
                inf.Show();
            }
        }
        else 
        { 
            Switch = !Switch;
            audioSourse.PlayOneShot(disable); 
        } 
    }

    // Update is called once per frame
    void Update()
    {
        if(Switch)
        {
            if(currTime > 0)
            {
                currTime -= Time.deltaTime;                    
            }
            if(currTime <= 0)
            {
                // Example: with maxTimeBattery 60 and batteries 2, an empty charge leaves 1
                // battery and refills currTime to 60. With none left, Switch goes false.
                if(batteries >= 1)
                {
                    batteries--;
                    currTime = maxTimeBattery;
                }
                else
                {
                   Switch = false; 
                }                  
            }
        }
        if(Input.GetButtonDown("FlashLight"))
        {
                FlashLightOn();
        }
        if(Switch)
        {
            heroFlashLight.enabled = true;
        }
        else
        {
            heroFlashLight.enabled = false;
        }
    }
}
