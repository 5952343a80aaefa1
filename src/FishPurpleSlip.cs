/*
 * Gives this fish a random speed and start offset, then moves it right each frame while
 * BirdScript's bird lives. A Player-tagged trigger plays its death animation.
 */
using UnityEngine;

public class FishPurpleSlip : MonoBehaviour {

	[SerializeField]
	private float hiz;

	[SerializeField]
	private Animator FishAnimPurple;

	// Use this for initialization
	void Start () {
		hiz = Random.Range(0.5f, 1.5f);

		//making it slip randomly
		float randomX = Random.Range(-2f, 2f);
		// The y offset ranges from 0.9 below to 0.1 above the placed position.
		float randomY = Random.Range(-0.9f, 0.1f);

		transform.position = new Vector3(
			transform.position.x + randomX,
			transform.position.y + randomY,
			transform.position.z
		);

		
	}

	void OnTriggerEnter2D(Collider2D target) {
		if (target.tag == "Player") {

			FishAnimPurple.SetTrigger ("DiedFish");

		}
	}
	// Update is called once per frame
	void Update () {
		if (BirdScript.instance.isAlive == true) {

			transform.Translate (hiz * Time.deltaTime, 0, 0);

		}
	}
}
