/*
 * A golden fish that drifts right at 2–3 units per second while the bird lives, faster than the
 * other fish and with no sideways spawn shift, and plays its death animation on contact with the
 * player.
 */
using UnityEngine;

public class GoldenFish5 : MonoBehaviour
{
    public static GoldenFish5 instance;
    [SerializeField]
    private Animator FishGoldAnim;
    [SerializeField]
    private float hiz;


    // Use this for initialization
    void Start()
    {
        hiz = Random.Range(2f, 3f);

        // The vertical shift runs from 0.1 below to 0.9 above the placed position, the reverse of
        // the other fish's range.
        float y = Random.Range(-0.1f, 0.9f);

        transform.position = new Vector3(transform.position.x, transform.position.y + y, transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            FishGoldAnim.SetTrigger("DiedFish");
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
