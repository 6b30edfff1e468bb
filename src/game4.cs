/*
 * Each frame, Update copies controlador4.x and enemy4.x into xw and xe; enemy4 reads xw for its
 * approach band and also writes xe itself. The round, cadena and palomita statics keep their
 * values across scene loads, and loadn4.Start resets them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class game4 : MonoBehaviour {
    public static float xw, xe;
    public static float vidaw1, vidaw2, vidaw3;
    public static float vidae1, vidae2, vidae3;
    public static float poder;
    public static int nivel;
    public static int round = 1;
    public static int palomitawarrio;
    public static int palomitaenemy;
    public static string cadena = string.Empty;
    private Text txt;


    void Start () {
        txt = gameObject.GetComponent<Text>();
	
	}
	
	// Update is called once per frame
	void Update () {
        xw = controlador4.x;
        xe = enemy4.x;
    }
}
