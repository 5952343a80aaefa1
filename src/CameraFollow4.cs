using UnityEngine;

public class CameraFollow4 : MonoBehaviour 
{

    public static float offsetX;


	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The camera stops once the bird dies and stays where the death happened.
        if (BirdScript4.instance != null && BirdScript4.instance.isAlive)
        {
            MoveTheCamera();
        }
	}

    void MoveTheCamera()//kamerayi x ekseninde hareket etirir
    {
        // Past x 104.25 the camera is pinned at 106.25. This matches the follow position only when
        // offsetX is 2.
        if(BirdScript4.instance.GetPositionX() >= 104.25f)
        {
            Vector3 temp = transform.position;
            temp.x = 106.25f;
            transform.position = temp;

        }
        else
        {
            Vector3 temp = transform.position;
            temp.x = BirdScript4.instance.GetPositionX() + offsetX ;
            transform.position = temp;
        }
       
    }
}
