/*
 * Shows a full-screen scare image and plays its sound when the linked CheckScream flag is raised.
 * On the first flagged frame the scare clip plays. After the clip's length plus half a second, the
 * follow-up clip plays and the flag is cleared. The image stays visible only for the first maxtime
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scrimerr : MonoBehaviour
{
    RawImage scream;
    public float maxtime = 0.4f;
    public CheckScream obj;
    private float currtime;
    public float maxtimemusic;
    private float currtimemusic;
    private AudioSource audios;
    public AudioClip scremer;
    public AudioClip afterScremer;
    private bool play;


    // Start is called before the first frame update
    void Start()
    {
        scream = GetComponent<RawImage>();
        audios = GetComponent<AudioSource>();
        scream.enabled = false;
        // Replaces any inspector value, so the follow-up clip waits for the scare clip to end plus
        // 0.5 seconds.
        maxtimemusic = scremer.length + 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        if (obj.isCheck)
        {
            if (!play)
            {
                audios.PlayOneShot(scremer);
                play = true;
            }
            // Because play was just set, the wait starts counting on the same frame the scare clip
            // starts.
            if (play)
            {
                if (currtimemusic < maxtimemusic)
                {
                    currtimemusic += Time.deltaTime;
                }
                else
                {
                    audios.PlayOneShot(afterScremer);
                    play = false;
                    obj.isCheck = false;
                }
            }



            scream.enabled = true;
            if (currtime < maxtime)
            {
                currtime += Time.deltaTime;
            }
            else
            {
                scream.enabled = false;
            }
        }
    }
}
