using UnityEngine;

public class GreenFishAnim4 : MonoBehaviour 
{
    [SerializeField]
    private float hiz;

    [SerializeField]
    private Animator FishAnimGreen;

    // Use this for initialization
    void Start () 
    {
        // Each green fish gets a random speed, overwriting any Inspector value.
        hiz = Random.Range(0.5f, 1.5f);




        float displacement = Random.Range(-2f, 2f);//x ekseninde rastgele yer değiştirir
        // The vertical shift is mostly downward: up to 0.9 below the placed height and at most 0.1
        // above it.
        float displacementy = Random.Range(-0.9f, 0.1f);//y ekseninde rastgele yer değiştirir

        transform.position = new Vector3(transform.position.x +

           displacement, transform.position.y +
           displacementy, transform.position.z);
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
    {//sagdan sola uygulanan fonksiyon
        if (BirdScript4.instance.isAlive)
        {
            transform.Translate(hiz * Time.deltaTime,0,0);
        }
        


    }
}
