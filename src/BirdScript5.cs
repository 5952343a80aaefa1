/*
 * Drives the player bird through a side-scrolling level that has above-water and underwater zones.
 * Awake sets breath limits from the selected bird, freezes time until GameplayController5.PlayGame
 * resumes it, and connects the flap button to FlapTheBird, which only raises a flag that
 * FixedUpdate consumes. FixedUpdate moves the bird, drains or refills breath according to the
 * WaterSlow flag that trigger zones set, and tilts the bird from its vertical velocity. Trigger
 * contacts add fish points or end the run and report to GameplayController5, while isAlive is the
 * shared switch the camera, fish and ship scripts read to stop moving.
 */
using UnityEngine;
using UnityEngine.UI;

public class BirdScript5 : MonoBehaviour
{
    /// <summary>
    /// Only the first instance to wake is kept, and later ones leave this unchanged.
    /// </summary>
    public static BirdScript5 instance;

    /// <summary>
    /// birdarti is added to Breath on each physics step above water, and birdeksi is subtracted on
    /// each step below it.
    /// </summary>
    public int Score,birdarti,birdeksi;
    public Slider Breath;
    public Slider DistanceSlider;
    [SerializeField]
    private Animator Birdanim,AlertAnim;
    [SerializeField]
    private GameObject Alert;
    [SerializeField]
    private Rigidbody2D myRigidbody;

    public float distance;
    public Transform staringPoint,finisPoint;
    private float forwardSpeed = 1.4f;
    private float bounceSpeed = 5f;
    private bool didFlap;
    public bool isAlive;
    public bool reklam;
    private bool WaterSlow;
    private Button flappButton;
    public Text ScoreText;
    [SerializeField]
    private AudioSource audioSource,WaterUpSocure,WaterDownSocure;
    [SerializeField]
    private AudioClip FlapClik, deadClip,EatClip, WaterClip,WaterOutClip,WaterUp,WaterDown;

	void Awake () {

        if (instance == null)
        {
            instance = this;
        }


        // These presets cover bird indices 0 to 2, and index 0 has the largest tank, 1400 of 1500,
        // with a refill of 5 and a drain of 3. Any other index keeps the slider's own values and
        // leaves birdarti and birdeksi at 0.
        if (GameController.instance.GetSelectedBird() == 1)
        {
            Breath.maxValue = 1000;
            Breath.value = 900; 
            birdarti = 3; birdeksi = 3;
        }
        if (GameController.instance.GetSelectedBird() == 2)
        {
            Breath.maxValue = 1100;
            Breath.value = 1000; 
            birdarti = 4; birdeksi = 3;
        }
        if (GameController.instance.GetSelectedBird() == 0)
        {
            Breath.maxValue = 1500;
            Breath.value = 1400;
            birdarti = 5; birdeksi = 3;
        }




        isAlive = true;
        reklam = false;
        Score = 0;
        DistanceSlider.maxValue = 100;
        DistanceSlider.value = 0;

        // Both water loops start here at volume 0, and FixedUpdate later raises one of them to 1
        // to choose which is heard.
        WaterUpSocure.PlayOneShot(WaterUp);
        WaterDownSocure.PlayOneShot(WaterDown);
        WaterDownSocure.volume = 0;
        WaterUpSocure.volume = 0;
        audioSource.volume = 0;

        // Gravity stays off so the bird hovers until the first FlapTheBird call turns it on.
        GetComponent<Rigidbody2D>().gravityScale = 0f;
        this.flappButton = GameObject.FindGameObjectWithTag("FlapButton").GetComponent<Button>();
        this.flappButton.onClick.AddListener(()=> {
            this.FlapTheBird();
        });

        SetCameraX();
        // The scene stays frozen until GameplayController5.PlayGame sets timeScale back to 1.
        Time.timeScale = 0f;
    }


	void Start () {
	}
	

	void FixedUpdate () {

        if (isAlive)
        {

            // The distance bar shows the raw world x on a slider that runs from 0 to 100.
            DistanceSlider.value = transform.position.x;
            ScoreText.text = "Score = " + Score;
            if (WaterSlow == true)
            {
                // The warning shows below 400: for bird 0, starting at 1400 and losing 3 per step,
                // that is after about 334 underwater steps.
                if (Breath.value < 400f)
                {
                    Alert.gameObject.SetActive (true);
                   AlertAnim.Play("AlertScreen");
                }
                Color WaterColor = new Color32(154, 230, 255, 255);
                gameObject.GetComponent<Renderer>().material.color = WaterColor;

                audioSource.volume = 0.7f;
                WaterDownSocure.volume = 1;
                WaterUpSocure.volume = 0;
                // Breath drains on every physics step while the bird is submerged, not once per
                // second.
                Breath.value -= birdeksi;

                Vector3 temp = transform.position;
                // Underwater forward speed is halved, so 1.4 / 2 gives 0.7 units per second.
                temp.x += forwardSpeed/ 2f * Time.deltaTime;
                transform.position = temp;

                if (didFlap == true)
                {
                    didFlap = false;

                    // An underwater flap gives a fixed upward speed of 3 instead of bounceSpeed 5.
                    myRigidbody.velocity = new Vector2(0, 3);

                    audioSource.PlayOneShot(FlapClik);
                    Birdanim.SetTrigger("Flap");
                }
                // Running out of breath ends the run the same way an obstacle hit does in
                // OnTriggerEnter2D, including passing the score to GameplayController5.
                if (Breath.value == 0f && isAlive == true)
                {
                    isAlive = false;
                    reklam = true;
                    Birdanim.SetTrigger("DiedFlap");
                    audioSource.PlayOneShot(deadClip);
                    GameplayController5.instance.PlayDiedShowScore(Score);

                }
            }
            if (WaterSlow == false)
            {
                // Every above-water step replays the alert exit animation and resets the white
                // tint, even when no alert was shown.
                AlertAnim.Play("AlertScreenOut");
                gameObject.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,1f);
                audioSource.volume = 0.7f;
                WaterDownSocure.volume = 0;
                WaterUpSocure.volume = 1;
                // Breath refills on every physics step as well.
                Breath.value += birdarti;

                Vector3 temp = transform.position;
                temp.x += forwardSpeed * Time.deltaTime;
                transform.position = temp;

                if (didFlap == true)
                {
                    didFlap = false;

                    myRigidbody.velocity = new Vector2(0, bounceSpeed);
                    audioSource.PlayOneShot(FlapClik);
                    Birdanim.SetTrigger("Flap");
                }
            }

            // The tilt follows vertical speed, and Lerp clamps its factor to 0–1. A flap at 5
            // gives 5/7 of 40, about 28.6 degrees, and a fall of 7 or faster gives the full -40.
            if (myRigidbody.velocity.y >= 0)
            {

                if (myRigidbody.velocity.y > 0)
                {
                    float angle = 0.0f;

                    angle = Mathf.Lerp(0, 40, myRigidbody.velocity.y / 7);

                    transform.rotation = Quaternion.Euler(0, 0, angle);

                }
                else
                {
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                }
            }
            else
            {
                float angle = 0.0f;
                angle = Mathf.Lerp(0, -40, -myRigidbody.velocity.y / 7);
                transform.rotation = Quaternion.Euler(0, 0, angle);
            }
        }
    }


    void SetCameraX()
    {
        // Stores the camera's starting lead over the bird plus one unit, and CameraFollow5 adds
        // this to the bird's x each frame.
        CameraFollow5.offsetX = Camera.main.transform.position.x - transform.position.x + 1;
    }

    public float GetPositionX()
    {
        return transform.position.x;
    }

    /// <summary>
    /// Only raises a flag, so the velocity change happens in the next FixedUpdate. Turning on
    /// gravity here is what starts the bird falling after the frozen opening.
    /// </summary>
    public void FlapTheBird()
    {
        this.didFlap = true;
        this.GetComponent<Rigidbody2D>().gravityScale = 1f;
    }
    void OnTriggerEnter2D(Collider2D target)
    {
        // Entering a tagged trigger marks the water zone, and the flag stays set until a
        // NoWaterSlow trigger is entered.
        if(target.tag == "WaterSlow")
        {
           
            audioSource.PlayOneShot(WaterClip);
            WaterSlow = true;
        }
        if (target.tag == "NoWaterSlow")
        {
            
            WaterSlow = false;
            audioSource.PlayOneShot(WaterOutClip);

        }
        // Points per fish are green 5, red 10, purple 15 and golden 100, and each catch pushes the
        // new total to the controller's score label.
        if (target.tag == "SmallGreenFish"|| target.tag == "BigRedFish"|| target.tag == "PurpleFish"|| target.tag == "GoldenFish")
        {
          
            if (target.tag == "SmallGreenFish")
            {
                Score = Score+5;
                GameplayController5.instance.SetScore(Score);
                audioSource.PlayOneShot(EatClip);
                




            }
            if (target.tag == "BigRedFish")
            {
                Score = Score + 10;
                GameplayController5.instance.SetScore(Score);
                audioSource.PlayOneShot(EatClip);
                
            }
            if (target.tag == "PurpleFish")
            {
                Score = Score + 15;
                GameplayController5.instance.SetScore(Score);
                audioSource.PlayOneShot(EatClip);
               
            }
            if (target.tag == "GoldenFish")
            {
                Score = Score + 100;
                GameplayController5.instance.SetScore(Score);
                audioSource.PlayOneShot(EatClip);
               
            }

        }
        // The isAlive check makes only the first fatal contact award coins and show the game-over
        // panel.
        if (target.gameObject.tag == "Obstacles"|| target.gameObject.tag == "Wall")
        {
           
            if (isAlive == true)
            {
                isAlive = false;
                reklam = true;
                Birdanim.SetTrigger("DiedFlap");
                audioSource.PlayOneShot(deadClip);
                GameplayController5.instance.PlayDiedShowScore(Score);
            }


        }
    }




}
