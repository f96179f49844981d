using UnityEngine;

public class FourWayMovement : MonoBehaviour
    /* This code is for the top down controls, left, right, back, and forward */
{
    public float speed = 1;  // Change variable to determine how fast the player will be
    void Update()
    {
     /* This section allows the player to transform here and there horizontally and vertically */
        float x = Input.GetAxis("Horizontal") * speed;
        float y = Input.GetAxis("Vertical") * speed;

        // Scaling by frame time makes speed units per second, so at speed 1 and 60 fps a full
        // press moves about 0.017 per frame.
        x *= Time.deltaTime;
        y *= Time.deltaTime;

        transform.Translate(x, y, 0); // Concludes the translsaction and change of position to the next position
    }
}
