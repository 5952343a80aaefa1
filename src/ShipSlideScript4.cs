using UnityEngine;

public class ShipSlideScript4 : MonoBehaviour 
{
    [SerializeField]
    private float VHiz;


	// Use this for initialization
	void Start () 
    {
        // The ship's speed stays close to the bird's 1.4 forward speed.
        VHiz = Random.Range(1.3f, 1.4f);
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (BirdScript4.instance.isAlive)
        {
            transform.Translate(VHiz * Time.deltaTime, 0, 0);
        }
    }
}
