using UnityEngine;

/// <summary>
/// The game's horror music on the Player: while enabled it plays its clip again whenever the
/// player's AudioSource is idle.
/// </summary>
public class HorrorMusicTile : MonoBehaviour
{
    AudioSource aud;
    public AudioClip music;

    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!aud.isPlaying)
        {
            aud.PlayOneShot(music);
        }
    }
}
