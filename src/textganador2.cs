/*
 * Copies game2.cadena into the attached Text every frame, so result changes appear at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class textganador2 : MonoBehaviour
{

    private Text txt;

    void Start()
    {
        txt = gameObject.GetComponent<Text>();

    }
    void Update()
    {
        txt.text = game2.cadena;
    }

}
