/*
 * Controls the player's bird in a level split into air and water zones. Awake sets breath size and
 * per-step breath change from the selected bird, wires the flap button and freezes time until play
 * starts. FixedUpdate moves the bird right, drains breath and halves speed underwater, refills
 * breath above water, applies a queued flap and tilts the sprite by vertical speed. Trigger
 * contacts switch the water state, add fish points and end the run on obstacles or walls, as does
 * running out of breath underwater. Both death paths report the score to GameplayController2, and
 * the fish read isAlive from the static instance to stop.
 */
using UnityEngine;
using UnityEngine.UI;

public class BirdScript2 : MonoBehaviour {
	public float distance;
	public Transform staringPoint;
	public Transform finisPoint;
	/// <summary>
	/// Set only by the first BirdScript2 to wake; the fish and GameplayController2 reach isAlive
	/// and Score through it.
	/// </summary>
	public static BirdScript2 instance;

	public int Score;
	private bool didFlap;
	public bool isAlive;
	public bool reklam;
	/// <summary>
	/// Breath added each physics step above water; birdeksi is the amount removed each step
	/// underwater.
	/// </summary>
	public int birdarti;
	public int birdeksi;
	/// <summary>
	/// True from touching a WaterSlow trigger until touching a NoWaterSlow one; it picks which
	/// FixedUpdate branch runs.
	/// </summary>
	private bool WaterSlow;


	public Slider Breath;
	public Slider DistanceSlider;
	
	private Button flappButton;

	public Text ScoreText;

	[SerializeField]
	private AudioSource audioSource;
	[SerializeField]
	private AudioSource WaterUpSocure;
	[SerializeField]
	private AudioSource WaterDownSocure;
	[SerializeField]
	private AudioClip FlapClik;
	[SerializeField]
	private AudioClip deadClip;
	[SerializeField]
	private AudioClip EatClip;
	[SerializeField]
	private AudioClip WaterClip;
	[SerializeField]
	private AudioClip WaterOutClip;
	[SerializeField]
	private AudioClip WaterUp;
	[SerializeField]
	private AudioClip WaterDown;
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

	void Awake () 
	{
		if (instance == null) 
		{
			instance = this;
		}
		
		// Example: bird 1 starts at 900 breath and loses 3 per step underwater, so it lasts 300
		// steps, or 6 seconds at a 0.02 s fixed step. Any other index keeps the inspector values.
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


		DistanceSlider.maxValue = 100f;
		DistanceSlider.value = 0f;

		// Both water loops are started once here; FixedUpdate only switches their volumes between
		// 0 and 1.
		WaterUpSocure.PlayOneShot (WaterUp);
		WaterDownSocure.PlayOneShot (WaterDown);
		
		WaterDownSocure.volume = 0;
		WaterUpSocure.volume = 0;
		audioSource.volume = 0;

		// The bird hangs still until FlapTheBird turns gravity on.
		GetComponent<Rigidbody2D>().gravityScale = 0f;
		flappButton = GameObject.FindGameObjectWithTag ("FlapButton").GetComponent<Button>();
		flappButton.onClick.AddListener(() => {FlapTheBird();});
		SetCameraX ();
		
		// Physics steps and fish movement stay halted until GameplayController2.PlayGame sets
		// timeScale back to 1.
		Time.timeScale = 0f;
		
	}

	void Start ()
	{
		
	}
	
	void FixedUpdate () 
	{
		if (isAlive) 
		{
			DistanceSlider.value = transform.position.x;

			ScoreText.text = "Score : " + Score;

			if(WaterSlow == true) {

				// The alert animation is replayed on every step while breath stays under 400.
				if(Breath.value < 400) {
					Alert.gameObject.SetActive(true);
					AlertAnim.Play("AlertScreen");
				}

				Color newColor = new Color32(154, 230, 255, 255);

				gameObject.GetComponent<Renderer>().material.color = newColor;
				audioSource.volume = 0.7f;
				WaterDownSocure.volume = 1;
				WaterUpSocure.volume = 0;
				// The slider clamps at its minimum, so breath stops at exactly 0 and the death
				// check below can match.
				Breath.value -= birdeksi;
				Vector3 temp = transform.position;
				temp.x += (forwardSpeed/2) * Time.deltaTime;
				transform.position = temp;

				if (didFlap) 
				{
					didFlap = false;
					// An underwater flap lifts at a fixed 3, weaker than bounceSpeed's 5 above
					// water.
					myRigidbody.velocity = new Vector2(0, 3);
					audioSource.PlayOneShot (FlapClik);
					Birdanim.SetTrigger("Flap");
				}

				if (Breath.value == 0 && isAlive) 
				{
					isAlive = false;
					reklam = true;
					Birdanim.SetTrigger("DiedFlap");
					audioSource.PlayOneShot (deadClip);
					GameplayController2.instance.PlayDiedShowScore(Score);
				}
			}

			if(WaterSlow == false) {

				AlertAnim.Play("AlertScreenOut");

				Color newColor = new Color32(255, 255, 255, 255);
				gameObject.GetComponent<Renderer>().material.color = newColor;

				audioSource.volume = 0.7f;
				WaterDownSocure.volume = 0;
				WaterUpSocure.volume = 1;
				// The slider clamps at maxValue, so refilling stops at the bird's cap, e.g. 1000
				// for bird 1.
				Breath.value += birdarti;

				Vector3 temp = transform.position;
				temp.x += forwardSpeed * Time.deltaTime;
				transform.position = temp;

				if (didFlap) 
				{
					didFlap = false;
					myRigidbody.velocity = new Vector2(0, bounceSpeed);
					audioSource.PlayOneShot (FlapClik);
					Birdanim.SetTrigger("Flap");
				}
			}

			if (myRigidbody.velocity.y >= 0) 
			{
				if(myRigidbody.velocity.y > 0) {
					
					float angle = 0;
					// Lerp clamps its fraction to 0..1. A flap at 5 gives 40*5/7, about 28.6
					// degrees, and 7 or more gives the full 40.
					angle = Mathf.Lerp (0, 40, (myRigidbody.velocity.y / 7));
					transform.rotation = Quaternion.Euler (0, 0, angle);
				}else{
					transform.rotation = Quaternion.Euler(0, 0, 0);
				}
			}
			
			else 
			{
				float angle = 0;
				angle = Mathf.Lerp (0, -40, (-myRigidbody.velocity.y / 7));
				transform.rotation = Quaternion.Euler (0, 0, angle);
			}
		}

		
	}

	void SetCameraX ()
	{
		// Stores the bird-to-camera horizontal gap plus 1 in CameraFollow2's static offsetX.
		CameraFollow2.offsetX = Camera.main.transform.position.x - transform.position.x + 1;
	}

	public float GetPositionX () 
	{
		return transform.position.x;
	}
	
	public void FlapTheBird ()
	{
		didFlap = true;
		GetComponent<Rigidbody2D>().gravityScale = 1f;
	}
	
	void OnTriggerEnter2D (Collider2D target)
	{
		if(target.tag == "WaterSlow") {
			audioSource.PlayOneShot (WaterClip);
			WaterSlow = true;
		}
		
		if(target.tag == "NoWaterSlow") {
			WaterSlow = false;
			audioSource.PlayOneShot (WaterOutClip);
		}
		
		// Fish are worth 5, 10, 15 and 100 points, and each catch sends the running total to
		// SetScore.
		if(target.tag == "SmallGreenFish" || target.tag == "BigRedFish" || target.tag == "PurpleFish" || target.tag == "GoldenFish") {

			if(target.tag == "SmallGreenFish") {
				Score += 5;
				GameplayController2.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);
			}
			
			if(target.tag == "BigRedFish") {
				Score += 10;
				GameplayController2.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);
			}
			
			if(target.tag == "PurpleFish") {
				Score += 15;
				GameplayController2.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);
			}

			if(target.tag == "GoldenFish") {
				Score += 100;
				GameplayController2.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);
			}
		}
		
		if (target.gameObject.tag == "Obstacles" || target.gameObject.tag == "Wall") 
		{
			// The isAlive guard keeps a second deadly contact from reporting the death again.
			if (isAlive) 
			{
				isAlive = false;
				reklam = true;
				Birdanim.SetTrigger("DiedFlap");
				audioSource.PlayOneShot (deadClip);
				GameplayController2.instance.PlayDiedShowScore(Score);
			}
		}
	}
}
