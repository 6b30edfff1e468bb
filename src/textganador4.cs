/*
 * Copies game4.cadena into the attached Text every frame, so enemy4's "YOU LOSE" appears at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class textganador4 : MonoBehaviour
{

    private Text txt;

    void Start()
    {
        txt = gameObject.GetComponent<Text>();

    }
    void Update()
    {
        txt.text = game4.cadena;
    }

}
