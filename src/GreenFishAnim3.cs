/*
 * Green fish that picks a random speed and shifts its placement at start, then swims along its
 * local x while the bird lives. It plays its death animation on player contact; BirdScript3 adds
 * the points.
 */
using UnityEngine;

public class GreenFishAnim3 : MonoBehaviour {

	[SerializeField]
	private float hiz;

	[SerializeField]
	private Animator FishAnimGreen;
	void Start () {
		hiz = Random.Range (0.5f, 1.5f);
		float xrandom = Random.Range ( -2f, 2f);
		float yrandom = Random.Range ( -0.9f, 0.1f);
		transform.position = new Vector3(transform.position.x+xrandom, transform.position.y + yrandom, transform.position.z);


		
	}

	void OnTriggerEnter2D (Collider2D target) {
		if (target.tag == "Player") {
			FishAnimGreen.SetTrigger ("DiedFish");
		}
	}
		

	void Update () {
		if (BirdScript3.instance.isAlive) {
			transform.Translate (hiz * Time.deltaTime, 0, 0);
		}
	}
}
