/*
 * Moves a golden fish right faster than the other fish, stops it when the bird dies, and plays its
 * death animation when the player touches it.
 */
using UnityEngine;

public class GoldenFish2 : MonoBehaviour 
{
	
	public static GoldenFish2 instance;
	
	[SerializeField]
	private Animator FishGoldAnim;
	[SerializeField]
	private float hiz;
	
	void Start () 
	{
		hiz = Random.Range (2f, 3f);
		// There is no sideways jitter, and the y offset of -0.1..0.9 mostly lifts it.
		float randomY = Random.Range (-0.1f, 0.9f);	
		transform.position = new Vector3 (transform.position.x, transform.position.y + randomY, transform.position.z);
	}
	
	void OnTriggerEnter2D (Collider2D target)
	{
		if(target.tag == "Player")
			
		{
			FishGoldAnim.SetTrigger("DiedFish");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(BirdScript2.instance.isAlive) 
		{
			transform.Translate(hiz * Time.deltaTime, 0, 0);
		}
	}

}
