using UnityEngine;

/// <summary>
/// The cupboard's left door, which Random_open flaps: a door like OpenDoors with a bang clip.
/// </summary>
public class DveriLeft : OpenDoors
{
    public AudioClip udar;
    public AudioSource aud { get { return audioSourse; } }
}
