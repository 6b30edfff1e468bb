/*
 * Follows controlador3.x with a dead zone: when the player is more than 1 unit from the camera's
 * x, the camera steps 0.1 toward them per frame. With the camera at 2 and the player at 3.5, it
 * moves to 2.1.
 */
using UnityEngine;

public class movecamera3 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if ((controlador3.x - 1) > transform.position.x)
        {
            transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
        }
        if (controlador3.x < (transform.position.x - 1))
        {
            transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
        }
    }
}
