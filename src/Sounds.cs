using UnityEngine;

/// <summary>
/// Once active, plays its clips one after another, each when the last has ended, and stops after
/// the last.
/// </summary>
public class Sounds : MonoBehaviour
{
    public bool active;
    public AudioClip[] clips;
    AudioSource aud;
    int num;

    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (active && !aud.isPlaying)
        {
            if (num < clips.Length)
            {
                aud.PlayOneShot(clips[num]);
                num++;
            }
            else
            {
                active = false;
            }
        }
    }
}
