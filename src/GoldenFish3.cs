using UnityEngine;

public class GoldenFish3 : MonoBehaviour {
	public static GoldenFish3 instance = null;


	[SerializeField]
	private Animator FishGoldAnim;

	[SerializeField]
	private float hiz;

	void Start () {
		// Faster than the other fish and shifted only vertically, mostly upward, from -0.1 to 0.9.
		hiz = Random.Range (2f, 3f);
		float yrandom = Random.Range ( -0.1f, 0.9f);
		transform.position = new Vector3(transform.position.x, transform.position.y + yrandom, transform.position.z);

	}
	/// <summary>
	/// Touching the player plays the death animation, while BirdScript3 adds the 100 points.
	/// </summary>
	void OnTriggerEnter2D (Collider2D target) {
		if (target.tag == "Player") {
			FishGoldAnim.SetTrigger ("DiedFish");
		}
	}

	void Update () {
		if (BirdScript3.instance.isAlive) {
			transform.Translate (hiz * Time.deltaTime, 0, 0);
		}
	}
}
