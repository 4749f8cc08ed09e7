using UnityEngine;

public class cgeck_music : MonoBehaviour
{

    public ToyRotate toy;
    bool check, check2;

    /// <summary>
    /// Any collider's first entry starts the toy; a later entry restarts it once, only if it
    /// stopped meanwhile.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(!check)
        {
            toy.rotate = true;
            check = true;
        }

        if(check && !check2)
        {
            if(toy.rotate == false)
            {
                toy.rotate = true;
                check2 = true;
            }
            
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
