/*
 * Moves the camera along x to follow BirdScript3 at the offset the bird set in Awake, and stops
 * following once the bird is dead.
 */
using UnityEngine;

public class CameraFollow3 : MonoBehaviour {
	public static float offsetX;
	void Start () {
		
	}
	


	void Update () {
		if (BirdScript3.instance != null) {

			if (BirdScript3.instance.isAlive) {
				MoveTheCamera ();
			} 
		}
	}

	void MoveTheCamera(){



		// Past bird x 121.72 the camera is pinned at 123.72.
		if (BirdScript3.instance.GetPositionX() >= 121.72f ) {




			Vector3 temp = transform.position;
			temp.x = 123.72f;
			transform.position = temp;
		} else {

			Vector3 temp = transform.position;
			temp.x = BirdScript3.instance.GetPositionX () + offsetX;
			transform.position = temp;
		}
		

	}
}
