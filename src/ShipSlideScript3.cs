/*
 * Slides the object along its local x at 1.3 to 1.4 units per second while the bird is alive.
 */
using UnityEngine;

public class ShipSlideScript3 : MonoBehaviour {

	void Start () {
		VHiz= Random.Range (1.3f, 1.4f);
	}

	[SerializeField]
	private float VHiz;


	void Update () {
		if (BirdScript3.instance.isAlive) {
			transform.Translate (VHiz * Time.deltaTime, 0, 0);
		}
	}
}
