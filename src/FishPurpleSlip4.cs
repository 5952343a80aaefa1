using UnityEngine;

public class FishPurpleSlip4 : MonoBehaviour 
{
    [SerializeField]
    private float hiz;

    [SerializeField]
    private Animator FishAnimPurple;


	// Use this for initialization
	void Start () 
    {
        // Overwrites any Inspector value, giving each fish its own speed between 0.5 and 1.5.
        hiz = Random.Range(0.5f, 1.5f);




        float displacement = Random.Range(-2f, 2f);//x ekseninde rastgele yer değiştirir
        float displacementy = Random.Range(-0.9f, 0.1f);//y ekseninde

        transform.position = new Vector3(transform.position.x +

           displacement, transform.position.y +
           displacementy, transform.position.z);

    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {

            FishAnimPurple.SetTrigger("DiedFish");

        }
    }

    // Update is called once per frame
    void Update () 
    {//sagdan sola uygulanan fonksiyon

        // Fish freeze once the bird dies.
        if (BirdScript4.instance.isAlive)
        {
            transform.Translate(hiz * Time.deltaTime, 0, 0);
        }

    }
}
