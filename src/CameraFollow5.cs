/*
 * Keeps the camera at a fixed x offset from the live bird, an offset taken from
 * BirdScript5.SetCameraX, and stops following once the bird nears the level end.
 */
using UnityEngine;

public class CameraFollow5 : MonoBehaviour
{
    public static float offsetX;

	void Start () {
		
	}
	
	
	void Update () {
        if (BirdScript5.instance != null && BirdScript5.instance.isAlive)
        {
            MoveTheCamera();
        }
	}

    private void MoveTheCamera()
    {
        // Once the bird passes x 104.25, the camera is pinned at 106.25 and stops scrolling.
        if (BirdScript5.instance.GetPositionX() >= 104.25f)
        {
            Vector3 temp = transform.position;
            temp.x = 106.25f ;
            transform.position = temp;
        }
        else{   Vector3 temp = transform.position;
            temp.x = BirdScript5.instance.GetPositionX() + offsetX;
            transform.position = temp;
            }
        
    }


}
