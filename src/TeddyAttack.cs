/*
 * Counts the time limit down each frame and, once it drops below zero, snaps this object onto the
 * Player's x and y every frame.
 */
using UnityEngine;

public class TeddyAttack : MonoBehaviour
{
    public float timeLimitInSeconds = 300f;
    private float playerPositionX;
    private float playerPositionY;

    void Update()
    {
        // The Player is found by name twice per frame, even before the limit runs out.
        playerPositionX = GameObject.Find("Player").GetComponent<Transform>().position.x;
        playerPositionY = GameObject.Find("Player").GetComponent<Transform>().position.y;

        timeLimitInSeconds -= Time.deltaTime;

        if (timeLimitInSeconds < 0)
        {
            transform.position = new Vector3(playerPositionX, playerPositionY, 0);
        }
    }
}
