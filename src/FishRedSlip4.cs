using UnityEngine;

public class FishRedSlip4 : MonoBehaviour 
{
    [SerializeField]
    private float hiz;

    [SerializeField]
    private Animator FishAnimRed;

    public static FishRedSlip4 instance;

    // Use this for initialization
    void Start () 
    {
        // Overwrites the serialized value, so each red fish gets a random speed between 0.5 and
        // 1.5 units/s.
        hiz = Random.Range(0.5f, 1.5f);




        float displacement = Random.Range(-2f, 2f);//x ekseninde rastgele yer değiştirir
        float displacementy = Random.Range(-0.9f,0.1f);//y ekseninde

        transform.position = new Vector3(transform.position.x +

           displacement, transform.position.y + 
           displacementy, transform.position.z);

    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Player")
        {
            
                FishAnimRed.SetTrigger("DiedFish");
            
        }
    }

    // Update is called once per frame
    void Update () 
    {//sagdan sola uygulanan fonksiyon
        
        // Movement stops when the bird dies, so the scene holds still under the game-over panel.
        if (BirdScript4.instance.isAlive)
        {
            transform.Translate(hiz * Time.deltaTime, 0, 0);
        }

    }
}
