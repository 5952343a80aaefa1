/*
 * Keeps the camera at a fixed horizontal offset from the living bird. Once the bird reaches x
 * 104.25, the camera is pinned at x 106.25.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public static float offsetX;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (BirdScript.instance != null && BirdScript.instance.isAlive) 
		{
			MoveTheCamera ();
		}
	}


	void MoveTheCamera()
	{
		if (BirdScript.instance.GetPositionX () >= 104.25f) 
		{
			Vector3 temp = transform.position;

			temp.x = 106.25f;
			transform.position = temp;
		} 
		else 
		{
			
		Vector3 temp = transform.position;

		temp.x = BirdScript.instance.GetPositionX () + offsetX;
		transform.position = temp;
		}
	}
}
