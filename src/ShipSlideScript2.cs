using UnityEngine;

public class ShipSlideScript2 : MonoBehaviour 
{
	[SerializeField]
	private float VHiz;
	
	void Start () 
	{
		// The speed of 1.3–1.4 is close to the bird's surface speed of 1.4, so the ship barely
		// drifts relative to the bird.
		VHiz = Random.Range (1.3f, 1.4f);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(BirdScript2.instance.isAlive) 
		{
			transform.Translate(VHiz * Time.deltaTime, 0, 0);
		}
	}

}
