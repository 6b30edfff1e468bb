/*
 * Start resets game's round, cadena and palomita counters for a fresh match. The first touch loads
 * scene 1, and cargada stops repeat loads while the finger stays down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadn1 : MonoBehaviour {
    private bool cargada;

    void Start()
    {
        cargada = false;
        game.round = 1;
        game.cadena = string.Empty;
        game.palomitaenemy = 0;
        game.palomitawarrio = 0;
    }
    void Update()
    {
        if (Input.touchCount > 0 && !cargada)
        {
            SceneManager.LoadScene(1);
            cargada = true;
        }
    }

}
