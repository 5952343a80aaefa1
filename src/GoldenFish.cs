using UnityEngine;

public class GoldenFish : MonoBehaviour {

	public static GoldenFish instance;

	[SerializeField]
	private Animator FishGoldAnim;

	[SerializeField]
	private float hiz;

	// Use this for initialization
	void Start () {
		// Golden fish drift faster than the others, 2 to 3 units per second.
		hiz = Random.Range(2f, 3f);

		//making it slip randomly
		float randomY = Random.Range(-0.1f, 0.9f);

		// Only y shifts, by -0.1 to 0.9; x stays where the fish was placed.
		transform.position = new Vector3(
			transform.position.x ,
			transform.position.y + randomY,
			transform.position.z
		);



	}

	void OnTriggerEnter2D(Collider2D target) {
		if (target.tag == "Player") {

			 FishGoldAnim.SetTrigger ("DiedFish");

		}
	}
	// Update is called once per frame
	void Update () {
		if (BirdScript.instance.isAlive == true) {

			transform.Translate (hiz * Time.deltaTime, 0, 0);

		}
	}
}
