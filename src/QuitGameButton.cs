using UnityEngine;

public class QuitGameButton : MonoBehaviour
{
    public bool quit;
    // Update is called once per frame
    void Update()
    {
        if (quit)
        {
            Debug.Log("Quit!");
            // Quit has no effect in the editor, so the log confirms the press there.
            Application.Quit();
        }
    }
}
