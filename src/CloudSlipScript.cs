using UnityEngine;

public class CloudSlipScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// A new speed is drawn every frame, so clouds drift left at about 0.15 units per second
		// with jitter.
		float tempSpeed = Random.Range (0.1f, 0.2f);

		transform.Translate (-1 * tempSpeed* Time.deltaTime, 0, 0);
	}
}
