using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayGameButton : MonoBehaviour
{
    public bool play;
    // Update is called once per frame
    private void Update()
    {
        // The scene is loaded by name and must be listed in the build settings.
        if (play)
        {
            SceneManager.LoadScene("MainScene");
        }
    }
}
