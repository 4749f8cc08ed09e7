/*
 * Shows a panel of collected code pieces. Start hides the panel, its button and all child images,
 * and sizes on to match. ShowImage toggles show and plays the open or close clip. On opening it
 * sets a hint by the count in numbers and shows only the images whose on flag is set; closing
 * hides them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kvest : MonoBehaviour
{
    AudioSource aud;
    public AudioClip open;
    public AudioClip close;
    public Image osnova;
    public Image[] numbs;
    public bool[] on;
    public bool show;
    public Button butt;
    public bool checkButton = false;
    TextInfo inf;
    public int numbers;
    
    // Start is called before the first frame update
    void Start()
    {
        inf = FindObjectOfType<TextInfo>();
        aud = GetComponent<AudioSource>();
        butt.enabled = false;
        butt.image.enabled = false;
        osnova = GetComponent<Image>();
        osnova.enabled =false;
        // GetComponentsInChildren also returns this object's own Image, so the loop hides osnova
        // too and on has a slot for it.
        numbs = osnova.GetComponentsInChildren<Image>();
        on = new bool[numbs.Length];
        for (int i = 0; i < numbs.Length; i++) {
           numbs[i].enabled = false; 
        }
    }

    public void ShowImage()
    {
        show = !show;
        if(show)
        {
            // Below six pieces the hint asks for more; from six on it asks how to use the code.
            if(numbers < 6)
            {
            inf.currText = "It looks like some type of code. \nI need to find all the parts.";
            }
            else
            {
                inf.currText = "hmmm. . . How I can use it?";
            }
            inf.Show();
            aud.PlayOneShot(open);
            for (int i = 0; i < numbs.Length; i++)
            {
                if(on[i])
                {
                    numbs[i].enabled = true; 
                }
            }
        }
        else
        {
            aud.PlayOneShot(close);
            for (int i = 0; i < numbs.Length; i++)
            {
            if(on[i])
            {
                numbs[i].enabled = false; 
            }
            }    
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
