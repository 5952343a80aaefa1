/*
 * Moves a scoring object along its local x axis at a random 2 to 3 units per second, starting from
 * a random vertical offset of -0.1 to 0.9. It plays its DiedFish trigger when a Player-tagged
 * collider enters, and stops moving while BirdScript4.instance is not alive.
 */
using UnityEngine;

public class GoldenFish4 : MonoBehaviour 
{
    public static GoldenFish4 instance;

    [SerializeField]
    private Animator FishGoldAnim;

    [SerializeField]
    private float hiz;

    
    // Use this for initialization
    void Start () 
    {
        hiz = Random.Range(2f, 3f);




       

        float displacementy = Random.Range(-0.1f,0.9f);

        transform.position = new Vector3(transform.position.x,

           transform.position.y + displacementy, transform.position.z);

    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {

            FishGoldAnim.SetTrigger("DiedFish");

        }
    }

    void Update () 
    {//sagdan sola uygulanan fonksiyon
        if (BirdScript4.instance.isAlive)
        {
            transform.Translate(hiz * Time.deltaTime, 0, 0);
        }

    }
}
