/*
 * Each frame while BirdScript2's bird is alive, sets the camera's x to the bird's x plus the
 * shared offsetX.
 */
using UnityEngine;

public class CameraFollow2 : MonoBehaviour {

	public static float offsetX;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (BirdScript2.instance != null) {
			if (BirdScript2.instance.isAlive == true) {

				MoveTheCamera ();

			}
		}
	}

	void MoveTheCamera() {

		
		// Once the bird reaches 104.25, the camera stops following and is held at 106.25.
		if (BirdScript2.instance.GetPositionX () >= 104.25f) {

			Vector3 NewposX = transform.position;
			NewposX.x = 106.25f;
			transform.position = NewposX;


		} else {
			Vector3 NewposX = transform.position;
			NewposX.x = BirdScript2.instance.GetPositionX () + offsetX;
			transform.position = NewposX;
		}
	}
}
