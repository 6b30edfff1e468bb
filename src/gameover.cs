/*
 * An immediate-mode menu. OnGUI draws two 200x100 buttons placed a tenth of the screen in from the
 * top-left corner, the second 400 pixels lower. "Jugar" loads scene 6 and "Salir" calls
 * Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gameover : MonoBehaviour {



	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        GUI.contentColor = Color.yellow;
        GUI.contentColor = Color.cyan;
        if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 10, 200, 100), "Jugar"))
        {
          
            SceneManager.LoadScene(6);
        }
        if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 10 + 400, 200, 100), "Salir"))
        {

            Application.Quit();
        }
    }
}
