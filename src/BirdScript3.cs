/*
 * Drives the player bird in the level. Awake reads the chosen bird from GameController to set the
 * breath slider and its refill and drain rates, hooks the flap button, and freezes time. Each
 * physics step moves the bird right and drains breath inside a water zone or refills it outside.
 * It also applies a queued flap and tilts the sprite by vertical speed. Trigger contacts switch
 * the water state, add fish points or end the run, and CameraFollow3 and the fish scripts read the
 * static instance and isAlive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BirdScript3 : MonoBehaviour {
	/// <summary>
	/// Set by the first BirdScript3 to wake; later copies leave it unchanged.
	/// </summary>
	public static BirdScript3 instance;

	public int Score;
	/// <summary>
	/// Breath added each fixed step outside water, and birdeksi is breath removed each step inside;
	/// both are set per bird in Awake and stay 0 if the selection is not 0, 1 or 2.
	/// </summary>
	public int birdarti;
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


	/// <summary>
	/// Horizontal speed in units per second; halved inside water, so 0.7 there.
	/// </summary>
	private float forwardSpeed = 1.4f;

	private float bounceSpeed = 5f;
	public float distance;
	public Transform staringPoint;
	public Transform finisPoint;

	/// <summary>
	/// Set by the flap button and consumed by the next FixedUpdate, so the flap is applied on a
	/// physics step rather than in the click handler.
	/// </summary>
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




	void Awake () {

		if (instance == null) {
			instance = this;	
		}

		// Bird 0 gets the largest pool and fastest refill: starting at 1400 and draining 3 per
		// step it lasts about 467 underwater steps, against 300 for bird 1 starting at 900.
		if (GameController.instance.GetSelectedBird () == 1) {
			Breath.maxValue = 1000;
			Breath.value = 900;

			birdarti = 3;
			birdeksi = 3; }
		if (GameController.instance.GetSelectedBird () == 2) {
			Breath.maxValue = 1100;
			Breath.value = 1000;

			birdarti = 4;
			birdeksi = 3; }
		if (GameController.instance.GetSelectedBird () == 0) {
			Breath.maxValue = 1500;
			Breath.value = 1400;


			birdarti = 5;
			birdeksi = 3; }


		isAlive = true;
		reklam = false;
		Score = 0;




		DistanceSlider.maxValue = 100;
		DistanceSlider.value = 0;

		// Both water loops start once and are muted; FixedUpdate later unmutes one and mutes the
		// other depending on WaterSlow.
		WaterUpSocure.PlayOneShot (WaterUp);
		WaterDownSocure.PlayOneShot (WaterDown);


		WaterDownSocure.volume = 0;
		WaterUpSocure.volume = 0;
		audioSource.volume =0;


		// Gravity stays off, so the bird hangs in place until FlapTheBird turns it on.
		GetComponent<Rigidbody2D> ().gravityScale = 0;
		flappButton = GameObject.FindGameObjectWithTag ("FlapButton").GetComponent<Button> ();
		flappButton.onClick.AddListener (() => {

			FlapTheBird ();

		});


		SetCameraX ();

		// Stays frozen until GameplayController3.PlayGame sets timeScale back to 1.
		Time.timeScale = 0;


	}

	void Start () {


	}

	void FixedUpdate () {
		if (isAlive) {
			DistanceSlider.value = transform.position.x;
			ScoreText.text = "Score : " + Score;
			if (WaterSlow ) {




				if (Breath.value < 400) {
					Alert.gameObject.SetActive (true);
					AlertAnim.Play ("AlertScreen");
				}

				Color newCol = new Color32 (154, 230, 255, 255);
				this.gameObject.GetComponent<Renderer> ().material.color = newCol;
				audioSource.volume = 0.7f;
				WaterDownSocure.volume = 1;
				WaterUpSocure.volume = 0;
				Breath.value -= birdeksi;
				Vector3 temp = transform.position;
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so this moves 0.7 units
				// per second of game time.
				temp.x += forwardSpeed / 2 * Time.deltaTime;
				transform.position = temp;






				if (didFlap) {
					didFlap = false;
					// A water flap uses an upward speed of 3 instead of bounceSpeed.
					myRigidbody.velocity = new Vector2 (0, 3);
					audioSource.PlayOneShot (FlapClik);
					Birdanim.SetTrigger ("Flap");
				}

				// Drowning fires only when the slider reads exactly 0; clearing isAlive first
				// keeps the death sequence from repeating.
				if (Breath.value == 0 && isAlive == true) {
					isAlive = false;
					reklam = true;
					Birdanim.SetTrigger ("DiedFlap");
					audioSource.PlayOneShot (deadClip);
					GameplayController3.instance.PlayDiedShowScore (Score);

				}
			}

			if (WaterSlow == false ) {
				AlertAnim.Play ("AlertScreenOut");
				this.gameObject.GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
				audioSource.volume = 0.7f;
				WaterDownSocure.volume = 0;
				WaterUpSocure.volume = 1;
				Breath.value += birdarti;
				Vector3 temp = transform.position;
				temp.x += forwardSpeed * Time.deltaTime;
				transform.position = temp;

				if (didFlap) {
					didFlap = false;
					myRigidbody.velocity = new Vector2 (0, bounceSpeed);
					audioSource.PlayOneShot (FlapClik);
					Birdanim.SetTrigger ("Flap");
				}
			}
			// Lerp clamps its fraction to 0..1, so rising at 3.5 tilts 20 degrees and 7 or more
			// gives the full 40; falling mirrors this down to -40.
			if (myRigidbody.velocity.y >= 0) {
				if (myRigidbody.velocity.y > 0) {
					float angle = 0f;
					angle = Mathf.Lerp (0, 40, (myRigidbody.velocity.y / 7f));
					transform.rotation = Quaternion.Euler (0, 0, angle);
				}  else
					transform.rotation = Quaternion.Euler (0, 0, 0);
			} else {
				float angle = 0f;
				angle = Mathf.Lerp (0, -40, (-myRigidbody.velocity.y / 7f));
				transform.rotation = Quaternion.Euler (0, 0, angle);
			}
		}
	}

	private void SetCameraX(){

		// CameraFollow3 reads this static field every frame to keep the camera this far from the
		// bird.
		CameraFollow3.offsetX = Camera.main.transform.position.x - transform.position.x + 1;
	}

	public float GetPositionX(){
		return transform.position.x;
	}

	public void FlapTheBird(){
		didFlap = true;
		GetComponent<Rigidbody2D> ().gravityScale = 1;

	}

	void OnTriggerEnter2D (Collider2D target) {
		if (target.tag == "WaterSlow") {
			audioSource.PlayOneShot (WaterClip);
			WaterSlow = true;
		}

		if (target.tag == "NoWaterSlow") {
			WaterSlow = false;
			audioSource.PlayOneShot (WaterOutClip);

		}




		// Points per fish are green 5, red 10, purple 15 and golden 100; each adds to Score and
		// then pushes the new total to the gameplay score text.
		if (target.tag == "SmallGreenFish" || target.tag == "BigRedFish" ||target.tag == "PurpleFish" || target.tag == "GoldenFish") {
			if (target.tag == "SmallGreenFish") {
				Score = Score + 5;
				GameplayController3.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);

			}
			if (target.tag == "BigRedFish") {
				Score = Score + 10;
				GameplayController3.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);

			}
			if (target.tag == "PurpleFish") {
				Score = Score + 15;
				GameplayController3.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);

			}
			if (target.tag == "GoldenFish") {
				Score = Score + 100;
				GameplayController3.instance.SetScore(Score);
				audioSource.PlayOneShot (EatClip);
			}
		}


		// Hitting an obstacle or wall ends the run like drowning, and the isAlive check reports
		// repeated contacts only once.
		if ((target.gameObject.tag == "Obstacles") || (target.gameObject.tag == "Wall")) {
			if (isAlive) {
				isAlive = false;
				reklam = true;
				Birdanim.SetTrigger ("DiedFlap");
				audioSource.PlayOneShot (deadClip);
				GameplayController3.instance.PlayDiedShowScore (Score);


			}
		}




	}



}
