/*
 * A green fish, worth the fewest points in BirdScript5, given a random speed of 0.5–1.5 and a
 * spawn shift at start. It drifts right while the bird lives and plays a death animation on
 * contact with the player.
 */
using UnityEngine;

public class GreenFishAnim5 : MonoBehaviour
{

    [SerializeField]
    private float hiz;
    [SerializeField]
    private Animator FishAnimGreen;

    // Use this for initialization
    void Start ()
    {


        hiz = Random.Range(0.5f, 1.5f);

        float x = Random.Range(-2f, 2f);
        float y = Random.Range(-0.9f, 0.1f);

        transform.position = new Vector3(transform.position.x + x, transform.position.y + y, transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            FishAnimGreen.SetTrigger("DiedFish");
        }
    }
    // Update is called once per frame
    void Update ()
    {
        // Once the bird dies this check fails on every frame, so the fish stays where it is.
        if (BirdScript5.instance.isAlive)
        {

            transform.Translate(hiz * Time.deltaTime, 0, 0);

        }
       

    }
}
