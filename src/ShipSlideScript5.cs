/*
 * Slides the ship right at a random 1.3–1.4 units per second, just under the bird's 1.4, while the
 * bird lives.
 */
using UnityEngine;

public class ShipSlideScript5 : MonoBehaviour
{

    [SerializeField]
    private float VHiz;
	
	void Start ()
    {
        VHiz = Random.Range(1.3f, 1.4f);
    }
    
    void Update ()
    {
        if (BirdScript5.instance.isAlive)
        {
            transform.Translate(VHiz * Time.deltaTime, 0f, 0f);
        }
	}
}
