/*
 * Swims a green fish right at a random speed until the bird dies, playing its death animation when
 * the player touches it.
 */
using UnityEngine;

public class GreenFishAnim2 : MonoBehaviour 
{

	[SerializeField]
	private float hiz;
	[SerializeField]
	private Animator FishAnimGreen;
	
	void Start () 
	{
		hiz = Random.Range (0.5f, 1.5f);
		
		float randomX = Random.Range (-2f, 2f);		
		// The spawn is shifted up to 2 units sideways and -0.9..0.1 vertically.
		float randomY = Random.Range (-0.9f, 0.1f);
		
		transform.position = new Vector3 (transform.position.x + randomX, transform.position.y + randomY, transform.position.z);
	}
	
	void OnTriggerEnter2D (Collider2D target)
	{
		if(target.tag == "Player")
			
		{
			FishAnimGreen.SetTrigger("DiedFish");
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
