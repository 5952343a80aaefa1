using UnityEngine;

/// <summary>
/// Red fish with a random speed of 0.5 to 1.5 and a random start shift that swims along its local x
/// while the bird lives. It plays its death animation when the player touches it; BirdScript3 adds
/// the points.
/// </summary>
public class FishRedSlip3 : MonoBehaviour {
	public static FishRedSlip3 instance = null;
	[SerializeField]
	private float hiz;
	[SerializeField]
	private Animator FishAnimRed;
	void Start () {
		hiz = Random.Range (0.5f, 1.5f);
		float xrandom = Random.Range ( -2f, 2f);
		float yrandom = Random.Range ( -0.9f, 0.1f);
		transform.position = new Vector3(transform.position.x+xrandom, transform.position.y + yrandom, transform.position.z);

	}
	void OnTriggerEnter2D (Collider2D target) {
		if (target.tag == "Player") {
			FishAnimRed.SetTrigger ("DiedFish");
		}
	}
		

	void Update () {
		if (BirdScript3.instance.isAlive) {
			transform.Translate (hiz * Time.deltaTime, 0, 0);
		}
	}
}
