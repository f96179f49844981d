/*
 * Handles this object's trigger contacts by tag: checkpoints store its position, hazards send it
 * back to that stored point, Secret resets the point to the origin, and Bad and Good load an
 * ending scene.
 */
using UnityEngine;

public class SaveAndKill : MonoBehaviour
{
    public float savePositionX;
    public float savePositionY;

    public void OnTriggerEnter2D(Collider2D collider)
    {
        Vector3 position = this.transform.position; // Tranforms position to change coordinatesv
        float restartPositionX = 0;
        float restartPositionY = 0;

        if (collider.gameObject.tag == "Checkpoints") 
        {
            // The stored point is this object's own position at the moment of contact, not the
            // checkpoint's.
            savePositionX = position.x;
            savePositionY = position.y;
            Debug.Log(savePositionX);
            Debug.Log(savePositionY);
        }

        if (collider.gameObject.tag == "Hazards") 
        {
            Debug.Log("Hit!");       
            // Until a checkpoint is touched, the saved values are zero unless set in the
            // Inspector.
            this.transform.position = new Vector3(savePositionX, savePositionY, 0);
        }

        if (collider.gameObject.tag == "Bad") 
        {
            Debug.Log("Check!");       
            UnityEngine.SceneManagement.SceneManager.LoadScene("BadEnding");
        }

        if (collider.gameObject.tag == "Secret") 
        {
            // Both restart values are zero, so the next hazard sends this object to the origin.
            savePositionX = restartPositionX;
            savePositionY = restartPositionY;
        }

        if (collider.gameObject.tag == "Good") 
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("GoodEnding");
        }
    }
}
