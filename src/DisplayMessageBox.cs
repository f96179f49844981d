/*
 * Turns this object's sprite on when a 2D collider enters its trigger and off when one leaves,
 * applying the flag every frame.
 */
using UnityEngine;

public class DisplayMessageBox : MonoBehaviour
{
    private bool ActiveCheck;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        ActiveCheck = true;
        Debug.Log("Enter");
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        ActiveCheck = false;
        Debug.Log("Exit");
    }
    void Update()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = ActiveCheck;
    }
}
