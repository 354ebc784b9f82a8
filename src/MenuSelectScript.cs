using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuSelectScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Joystick button 0 loads scene index 2; button 1 quits.
        if (Input.GetKeyDown(KeyCode.JoystickButton0))
        {
            SceneManager.LoadScene(2);
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            // Quit has no effect inside the editor.
            Application.Quit();
        }


    }
}
