/*
 * Drives the player bird. Awake sets breath limits for the selected bird, wires the flap button
 * and starts the game paused. FixedUpdate moves the bird right, drains or refills breath depending
 * on whether it is underwater, applies any pending flap and tilts the bird by its vertical speed.
 * Trigger contacts switch the water state, add points for fish and end the run on obstacles or
 * walls. The flap button only sets didFlap, which the next FixedUpdate consumes, and that first
 * flap also turns gravity on. Death, from a collision or from running out of breath, clears
 * isAlive, sets reklam and passes the score to GameplayController.
 */
using UnityEngine;
using UnityEngine.UI;

public class BirdScript : MonoBehaviour {

	/// <summary>
	/// Only the first instance to wake is stored, and CameraFollow reads it every frame.
	/// </summary>
	public static BirdScript instance;
	public int Score;
	/// <summary>
	/// Breath lost per physics step while underwater.
	/// </summary>
	public int birdeksi;
	/// <summary>
	/// Breath regained per physics step above water.
	/// </summary>
	public int birdarti;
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

	private float forwardSpeed = 1.4f;
	private float bounceSpeed = 5f;

	public float distance;

	public Transform staringPoint;

	public Transform finisPoint;

	private bool didFlap;
	public bool isAlive;

	public bool reklam;
	private bool WaterSlow;

	private Button flappButton;

	public Text ScoreText;

	[SerializeField]
	private AudioSource audioSource;
	[SerializeField]
	private AudioSource WaterUpSocure;
	[SerializeField]
	private AudioSource WaterDownSocure;

	[SerializeField]
	private AudioClip FlapClik,deadClip,EatClip,WaterClip,WaterOutClip,WaterUp,WaterDown;

	void Awake()
	{
        
        if (instance == null)
		{
			instance = this;
		}
		// Bird 0 gets the largest breath pool (max 1500, starting at 1400) and birds 1 and 2 get
		// smaller ones. Any other index leaves the slider and both rates unchanged.
		if (GameController.instance.GetSelectedBird() == 1) {
			Breath.maxValue = 1000f;
			Breath.value = 900f;
			birdarti = 3;
			birdeksi = 3;
		}
		if (GameController.instance.GetSelectedBird() == 2) {
			Breath.maxValue = 1100f;
			Breath.value = 1000f;
			birdarti = 4;
			birdeksi = 3;
		}
		if (GameController.instance.GetSelectedBird() == 0) {
			Breath.maxValue = 1500f;
			Breath.value = 1400f;
			birdarti = 5;
			birdeksi = 3;
		}


		isAlive = true;
        reklam = false;
		Score = 0;


		DistanceSlider.maxValue = 100;
		DistanceSlider.value = 0f;



		// Both water clips start here at zero volume. FixedUpdate then sets one to full volume and
		// the other to zero, depending on WaterSlow.
		WaterUpSocure.PlayOneShot (WaterUp);
		WaterDownSocure.PlayOneShot (WaterDown);

		WaterDownSocure.volume = 0f;
		WaterUpSocure.volume = 0f;
		audioSource.volume = 0f;

		// Gravity stays off so the bird hovers until the first flap sets it to 1.
		GetComponent<Rigidbody2D>().gravityScale = 0f;

		flappButton = GameObject.FindGameObjectWithTag("FlapButton").GetComponent<Button>();
		flappButton.onClick.AddListener(() => FlapTheBird());


		SetCameraX();



		// The scene starts paused, and FixedUpdate is not called while timeScale is 0.
		Time.timeScale = 0;
	}

	// Use this for initialization
	void Start () {



    }
	
	void FixedUpdate () {

		if (isAlive)
		{
			DistanceSlider.value=transform.position.x;
            ScoreText.text="Score : " + Score;


			// Underwater the bird moves at half speed and loses birdeksi breath per step. The
			// alert shows below 400: bird 0, starting at 1400 and losing 3 per step, reaches it
			// after about 334 steps.
			if (WaterSlow) {
                if (Breath.value<400) {
                                 Alert.gameObject.SetActive (true);
                                 AlertAnim.Play("AlertScreen");
                  }
             
             
              Color myColor = new Color32(154,230,255,255);
              transform.gameObject.GetComponent<Renderer>().material.color = myColor; 
			   
			   audioSource.volume = 0.7f;

				WaterDownSocure.volume = 1f;
				WaterUpSocure.volume = 0f;

				Breath.value-=birdeksi;
				Vector3 temp = transform.position;
				temp.x += (forwardSpeed/2) * Time.deltaTime;
				transform.position = temp;

			
			// An underwater flap gives a weaker upward speed of 3 instead of bounceSpeed.
			if (didFlap)
			{
				didFlap = false;
				myRigidbody.velocity = new Vector2(0, 3f);
				audioSource.PlayOneShot(FlapClik);
				Birdanim.SetTrigger("Flap");
			}

			// Running out of breath ends the run the same way a collision does in
			// OnTriggerEnter2D.
			if (Breath.value == 0 &&isAlive) {
				isAlive = false;
                reklam = true;
				Birdanim.SetTrigger ("DiedFlap");
				audioSource.PlayOneShot(deadClip);
				GameplayController.instance.PlayDiedShowScore (Score);

                }

			}
			// Above water, breath refills by birdarti per step and the alert animation plays out.
			if (!WaterSlow) {
			AlertAnim.Play("AlertScreenOut");
                transform.gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
                audioSource.volume = 0.7f;

				WaterDownSocure.volume = 0f;
				WaterUpSocure.volume = 1f;

				Breath.value+=birdarti;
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
			// Tilt scales with vertical speed, and Lerp clamps speed/7 to the range 0 to 1. A flap
			// at speed 5 gives about 28.6 degrees up, and any fall at 7 or faster gives -40.
			if (myRigidbody.velocity.y >= 0)
			{
				if (myRigidbody.velocity.y > 0)
				{
					float angle = 0f;
					angle = Mathf.Lerp(0, 40, (myRigidbody.velocity.y / 7));
					transform.rotation = Quaternion.Euler(0f,0f, angle);
				}
				else
				{
					transform.rotation = Quaternion.Euler(0, 0, 0f);
				}
		}else
				{
				float angle = 0f;
				angle = Mathf.Lerp(0, -40, (-myRigidbody.velocity.y / 7));
				transform.rotation = Quaternion.Euler(0f,0f,angle);
			}
		}
    }

	void SetCameraX()
	{
		// Stores the camera's lead over the bird plus one unit. For example, a camera at x 0 and a
		// bird at x -2 give an offsetX of 3.
		CameraFollow.offsetX = Camera.main.transform.position.x - transform.position.x + 1;
	}

	public float GetPositionX()
	{
		return transform.position.x;
	}

	public void FlapTheBird()
	{
		// Only records the request; FixedUpdate applies the velocity on its next step.
		didFlap = true;
		GetComponent<Rigidbody2D>().gravityScale = 1f;
	}

	void OnTriggerEnter2D(Collider2D target)
	{
		if (target.tag == "WaterSlow") {
			audioSource.PlayOneShot (WaterClip);
			WaterSlow = true;
		}
		if(target.tag == "NoWaterSlow")
		{
			WaterSlow = false;
			audioSource.PlayOneShot (WaterOutClip);
		}

		// Points per fish are green 5, red 10, purple 15 and golden 100, and the new total is sent
		// to GameplayController after each catch.
		if (target.tag == "SmallGreenFish"||target.tag == "BigRedFish"||target.tag == "PurpleFish"||target.tag == "GoldenFish")
		{
			if(target.tag == "SmallGreenFish")
			{
				Score +=5;
				GameplayController.instance.SetScore(Score);
				audioSource.PlayOneShot(EatClip);
			}
			if(target.tag == "BigRedFish")
			{
				Score+=10;
				GameplayController.instance.SetScore(Score);
				audioSource.PlayOneShot(EatClip);
			}
			if(target.tag == "PurpleFish")
			{
				Score+=15;
				GameplayController.instance.SetScore(Score);
				audioSource.PlayOneShot(EatClip);
			}
			if(target.tag == "GoldenFish")
			{
				Score+=100;
				GameplayController.instance.SetScore(Score);
				audioSource.PlayOneShot(EatClip);
			}
		}

		if (target.gameObject.tag == "Obstacles" || target.gameObject.tag == "Wall") 
		{
			// The isAlive check stops a second death report when several colliders are hit.
			if (isAlive) 
			{
				isAlive = false;
                reklam = true;
				Birdanim.SetTrigger ("DiedFlap");
				audioSource.PlayOneShot(deadClip);
                    GameplayController.instance.PlayDiedShowScore(Score);
			}
		}
    }

		
}
