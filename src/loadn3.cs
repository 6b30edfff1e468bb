/*
 * Start resets game3's round, cadena and palomita counters for a fresh match. The first touch
 * loads scene 7, and cargada stops repeat loads while the touch continues.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadn3 : MonoBehaviour {
    private bool cargada;

    void Start()
    {
        cargada = false;
        game3.round = 1;
        game3.cadena = string.Empty;
        game3.palomitaenemy = 0;
        game3.palomitawarrio = 0;
    }
    void Update()
    {
        if (Input.touchCount > 0 && !cargada)
        {
            SceneManager.LoadScene(7);
            cargada = true;
        }
    }
}
