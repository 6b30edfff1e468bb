/*
 * Shows "Round : " followed by game3.round in the attached Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class textround3 : MonoBehaviour
{

    private Text txt;

    void Start()
    {
        txt = gameObject.GetComponent<Text>();

    }
    void Update()
    {
        txt.text = "Round : " + game3.round;
    }

}
