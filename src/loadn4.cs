/*
 * Start resets game4's round, cadena and palomita counters for a fresh match. The first touch
 * loads scene 9, and cargada stops repeat loads while the touch continues.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadn4 : MonoBehaviour {
    private bool cargada;

    void Start()
    {
        cargada = false;
        game4.round = 1;
        game4.cadena = string.Empty;
        game4.palomitaenemy = 0;
        game4.palomitawarrio = 0;
    }
    void Update()
    {
        if (Input.touchCount > 0 && !cargada)
        {
            SceneManager.LoadScene(9);
            cargada = true;
        }
    }
}
