/*
 * Drives the player object of this level. Awake picks breath limits and per-step gain and loss
 * from GameController's selected id, hooks up the tagged flap button, and freezes time. Each
 * FixedUpdate, while isAlive, it moves the object right and refills or drains the Breath slider,
 * depending on whether the last trigger entered was WaterSlow or NoWaterSlow. It also applies a
 * queued flap and tilts the sprite by vertical speed. Triggers add fish points through
 * GameplayController4.SetScore, and an empty breath, an Obstacles contact or a Wall contact ends
 * the run through PlayDiedShowScore.
 */
using UnityEngine;
using UnityEngine.UI;


public class BirdScript4 : MonoBehaviour 
{

    /// <summary>
    /// Only the first instance to wake is stored; CameraFollow4 and the fish scripts read isAlive
    /// through it every frame.
    /// </summary>
    public static BirdScript4 instance;

   

    public int Score;
    /// <summary>
    /// Breath added per fixed step while out of water; Awake sets it from the selected id.
    /// </summary>
    public int birdarti;
    /// <summary>
    /// Breath removed per fixed step while in water; Awake sets it to 3 for ids 0, 1 and 2.
    /// </summary>
    public int birdeksi;

    public Slider Breath;

    public Slider DistanceSlider;

    [SerializeField]

    private Animator Birdanim;

    [SerializeField]

    private Animator AlertAnim;

    [SerializeField]

    private GameObject Alert;

    [SerializeField]

    private Rigidbody2D myRigidbody;

    public float distance;

    public Transform staringPoint;
    public Transform finisPoint;


    private float forwardSpeed = 1.4f;

    private float bounceSpeed = 5f;

    /// <summary>
    /// Set by FlapTheBird and consumed on the next FixedUpdate, so a tap between physics steps is
    /// kept and applied once.
    /// </summary>
    private bool didFlap;

    public bool isAlive;


    public bool reklam;

    /// <summary>
    /// True from entering a WaterSlow trigger until entering a NoWaterSlow trigger; it selects the
    /// slow, breath-draining branch of FixedUpdate.
    /// </summary>
    private bool WaterSlow;

    private Button flappButton;
    public Text ScoreText;

    [SerializeField]

    private AudioSource audioSource ;
    [SerializeField]

    private AudioSource WaterUpSocure;
    [SerializeField]

    private AudioSource WaterDownSocure;

    [SerializeField]
    private AudioClip FlapClik;

    [SerializeField]

    private AudioClip deadClip;
    [SerializeField]

    private AudioClip EatClip ;
    [SerializeField]
    private AudioClip WaterClip;
    [SerializeField]
    private AudioClip WaterOutClip;

    [SerializeField]


    private AudioClip WaterUp;
    [SerializeField]

    private AudioClip WaterDown;




    void Awake()
    {
        

        if (instance == null)
        {
            instance = this;
        }
        // The id sets breath capacity and refill rate: id 0 starts at 1400 of 1500 with +5 per
        // step, id 1 at 900 of 1000 with +3, id 2 at 1000 of 1100 with +4. Any other id leaves the
        // slider and both rates as they were.
        if (GameController.instance.GetSelectedBird() == 1)
        {

            Breath.maxValue = 1000f;
            Breath.value = 900f ;
            birdarti =3;
            birdeksi = 3;
        }

        if (GameController.instance.GetSelectedBird() == 2)
        {
           
            Breath.maxValue = 1100f;
            Breath.value = 1000f;
            birdarti = 4;
            birdeksi = 3;
        }

        if (GameController.instance.GetSelectedBird() == 0)
        {
            
            Breath.maxValue = 1500f;
            Breath.value = 1400f;
            birdarti = 5;
            birdeksi = 3;
        }
        isAlive = true;
        reklam = false;

        Score = 0;




        DistanceSlider.maxValue = 100f;
        DistanceSlider.value =  0f;

        // Both water sounds start here at zero volume; FixedUpdate then raises one and mutes the
        // other depending on WaterSlow.
        WaterUpSocure.PlayOneShot(WaterUp);
        WaterDownSocure.PlayOneShot(WaterDown);
        WaterDownSocure.volume = 0f;
        WaterUpSocure.volume = 0f;
        audioSource.volume = 0f;

       

        // No gravity until the first flap, so the object keeps its height before any input.
        GetComponent<Rigidbody2D>().gravityScale = 0;



        // FindGameObjectWithTag only finds active objects, so the FlapButton must be active when
        // this Awake runs; GameplayController4.PlayGame activates it before activating the bird
        // objects.
        flappButton = GameObject.FindGameObjectWithTag("FlapButton").
            GetComponent<Button>();

        flappButton.onClick.AddListener(() => 
        {
            FlapTheBird();
        });
        SetCameraX();

        // FixedUpdate does not run while timeScale is 0; when this object is activated from
        // GameplayController4.PlayGame, the timeScale = 1 that follows there overrides this.
        Time.timeScale = 0f;
    }



    // Use this for initialization
    void Start () 
    {		
	}



    void FixedUpdate () 
    {
        

        // After death, none of the movement, breath or tilt below runs.
        if(isAlive)
        {
            // The slider maximum is 100, so this shows world x over 0 to 100.
            DistanceSlider.value = this.transform.position.x ; 
            ScoreText.text = "Score : "+Score;
            if (WaterSlow )
            {
                
                // The alert is shown below 400 breath but never hidden here; the out-of-water
                // branch only plays AlertScreenOut.
                if (Breath.value < 400)
                {
                    Alert.gameObject.SetActive(true);
                    AlertAnim.Play("AlertScreen");

                }
                    Color newColor = new Color32(0x9A, 0xE6, 0xFF, 255);
                gameObject.GetComponent<Renderer>().material.color = newColor;
                audioSource.volume = 0.7f;
                WaterDownSocure.volume = 1f;

                WaterUpSocure.volume = 0f;


                // Example: id 1 starts at 900 and loses 3 per step, so about 300 underwater steps
                // empty it.
                Breath.value -= birdeksi;
                Vector3 temp = transform.position;
                // Under water the object advances at half speed: 0.7 units per second instead of
                // 1.4.
                temp.x += forwardSpeed/2 * Time.deltaTime;
                transform.position = temp;
                if (didFlap)
                {
                    didFlap = false;


                    // An underwater flap sets a fixed 3 upward instead of bounceSpeed 5; it
                    // replaces the whole velocity, so any horizontal velocity is zeroed too.
                    myRigidbody.velocity = new Vector2(0, 3f);


                    audioSource.PlayOneShot(FlapClik);
                    Birdanim.SetTrigger("Flap");


                }

                // isAlive is rechecked so that PlayDiedShowScore runs at most once per run,
                // sharing the guard with the obstacle path in OnTriggerEnter2D.
                if (Breath.value == 0 && isAlive)
                {
                    isAlive = false;

                    reklam = true;

                    Birdanim.SetTrigger("DiedFlap");

                    audioSource.PlayOneShot(deadClip);

                    GameplayController4.instance.PlayDiedShowScore(Score);

                }
            }
            if(!WaterSlow)
            {
                AlertAnim.Play("AlertScreenOut");
                gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                audioSource.volume = 0.7f;
                WaterDownSocure.volume = 0f;
                WaterUpSocure.volume = 1f;

                // Example: id 0 gains 5 per step, so breath climbs from 1000 to 1400 in 80 steps.
                Breath.value += birdarti;
                Vector3 temp = transform.position;
                temp.x += forwardSpeed * Time.deltaTime;
                transform.position = temp;

                if (didFlap)
                {
                    didFlap = false;


                    myRigidbody.velocity = new Vector2(0, bounceSpeed);


                    audioSource.PlayOneShot(FlapClik);
                    Birdanim.SetTrigger("Flap");


                }
            }


            //Rotation Code
            if (myRigidbody.velocity.y >= 0)
            {
                if (myRigidbody.velocity.y > 0)
                {
                    float rotationValue = 0;
                    // Mathf.Lerp clamps t to 0..1, so upward speed maps to 0..40 degrees: a flap
                    // out of water at 5 gives about 28.6, and 7 or more gives 40.
                    rotationValue = Mathf.Lerp(0, 40, myRigidbody.velocity.y / 7);
                    transform.rotation = Quaternion.Euler(0, 0, rotationValue);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                }
            }
            else
            {
                float rotationValue = 0;
                // Falling mirrors this down to -40 degrees; a speed of -3.5 gives -20.
                rotationValue = Mathf.Lerp(0, -40, (myRigidbody.velocity.y * -1) / 7);
                transform.rotation = Quaternion.Euler(0, 0, rotationValue);
            }
        }
    }


    void SetCameraX()
    {
        // Stores how far the camera sits ahead of this object, plus 1; CameraFollow4 adds it to
        // this object's x every frame. Example: camera at 0 and object at -2 give an offset of 3.
        CameraFollow4.offsetX = Camera.main.transform.position.x - 
            transform.position.x + 1f;
    }

    public float GetPositionX()
    {
        return transform.position.x;
    }

    public void FlapTheBird()
    {
        didFlap = true;
        // Gravity turns on at the first flap and is never turned off again here.
        GetComponent<Rigidbody2D>().gravityScale = 1;
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        // Only enter events are handled, so leaving a water collider changes nothing; WaterSlow
        // holds until a NoWaterSlow trigger is entered.
        if (target.tag == "WaterSlow")
        {
            audioSource.PlayOneShot(WaterClip);

            WaterSlow = true;
        }

        if (target.tag == "NoWaterSlow")
        {
            WaterSlow = false;

            audioSource.PlayOneShot(WaterOutClip);
        }




        // Fish tags add fixed points of 5, 10, 15 or 100, and each new total is pushed to
        // GameplayController4 for display.
        if (target.tag == "SmallGreenFish" || target.tag == "BigRedFish" || target.tag == "PurpleFish" || target.tag == "GoldenFish")
        {


            if (target.tag == "SmallGreenFish")
            {
                Score += 5;

                GameplayController4.instance.SetScore(Score);

                audioSource.PlayOneShot(EatClip);

            }
               
            if (target.tag == "BigRedFish")
            {
                Score += 10;

                GameplayController4.instance.SetScore(Score);

                audioSource.PlayOneShot(EatClip);

            }
              

            if (target.tag == "PurpleFish")
            {
                Score += 15;

                GameplayController4.instance.SetScore(Score);

                audioSource.PlayOneShot(EatClip);

            }

            if (target.tag == "GoldenFish")
            {
                Score += 100;

                GameplayController4.instance.SetScore(Score);

                audioSource.PlayOneShot(EatClip);

            }
               


        }



        // Obstacles and Wall end the run; once isAlive is false, further contacts do nothing.
        if (target.gameObject.tag == "Obstacles" || target.gameObject.tag == "Wall")
        {
            if (isAlive)
            {
                isAlive = false;

                reklam = true;
                 







                Birdanim.SetTrigger("DiedFlap");


                audioSource.PlayOneShot(deadClip);

                GameplayController4.instance.PlayDiedShowScore(Score);

            }
        }




    }



}
