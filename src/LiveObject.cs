using UnityEngine;
using UnityEngine.SceneManagement;

public class LiveObject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Kept across scene loads so the back key works in every scene.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Other scenes return to scene 0, and scene 0 quits.
            if (SceneManager.GetActiveScene().buildIndex > 0)
                SceneManager.LoadScene(0);
            else
                Application.Quit();
        }
    }
}
