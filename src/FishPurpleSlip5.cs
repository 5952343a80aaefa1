/*
 * A purple fish that swims right at a random speed while the bird is alive and plays a death
 * animation when the player touches it; scoring is handled in BirdScript5.
 */
using UnityEngine;

public class FishPurpleSlip5 : MonoBehaviour
{

    [SerializeField]
    private float hiz;
    [SerializeField]
    private Animator FishAnimPurple;

    // Use this for initialization
    void Start()
    {
        // Speed is 0.5–1.5 units per second, and the spawn point is shifted by up to 2 units to
        // either side and from 0.9 below to 0.1 above.
        hiz = Random.Range(0.5f, 1.5f);

        float x = Random.Range(-2f, 2f);
        float y = Random.Range(-0.9f, 0.1f);

        transform.position = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            FishAnimPurple.SetTrigger("DiedFish");
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (BirdScript5.instance.isAlive)
        {

            transform.Translate(hiz * Time.deltaTime, 0, 0);

        }


    }
}
