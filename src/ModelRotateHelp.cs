/*
 * Spins its GameObject about the world Y axis by mRotateSpeed degrees each frame while mSwitch is
 * true.
 */
using UnityEngine;


public class ModelRotateHelp : MonoBehaviour
{
    public float mRotateSpeed = 2.0f;
    public bool mSwitch = true;

    // Update is called once per frame
    void Update()
    {
        if (gameObject != null && mSwitch == true)
        {
            // The step is added once per frame, so turning speed follows the frame rate.
            gameObject.transform.Rotate(new Vector3(0, mRotateSpeed, 0), Space.World);
        }
    }

	public void SetRotateSpeed(float speed)
	{
		mRotateSpeed = speed;
	}

	public void EnableRotate(bool flag)
	{
		mSwitch = flag;
	}
}
