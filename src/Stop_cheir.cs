using UnityEngine;

public class Stop_cheir : MonoBehaviour
{
    public Cheir cheir;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// A collider tagged Cheir entering this trigger stops the chair and plays its stop clip.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Cheir"))
        {
            cheir.isActive = false;
            cheir.GetComponent<AudioSource>().PlayOneShot(cheir.stop);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
