using UnityEngine;
using UnityEngine.UI;

public class PickUpKvest : MonoBehaviour
{
    public GameObject paper;
    public Kvest obj;
    public Image picture; 
    public int check = 1;
    // Start is called before the first frame update
    void Start()
    {
    paper = GameObject.Find("Osnova");
    obj = paper.GetComponent<Kvest>();    
    }

    /// <summary>
    /// The first fragment reveals the sheet button. check indexes numbs, where 0 is the sheet
    /// itself, so fragments use 1 and up.
    /// </summary>
    public void PickUp()
    {
        if(!obj.checkButton)
        {
            obj.butt.enabled = true;
            obj.butt.image.enabled = true;
            obj.checkButton = true;
        }
        obj.numbers++;
        picture = obj.numbs[check];
        obj.on[check] = true;
        Destroy(gameObject);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
