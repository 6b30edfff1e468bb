/*
 * Start resets game2's round, cadena and palomita counters for a fresh match. The first touch
 * loads scene 3, and cargada stops repeat loads while the touch continues.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadn2 : MonoBehaviour {
    private bool cargada;

    void Start()
    {
        cargada = false;
        game2.round = 1;
        game2.cadena = string.Empty;
        game2.palomitaenemy = 0;
        game2.palomitawarrio = 0;
    }
    void Update()
    {
        if (Input.touchCount > 0 && !cargada)
        {
            SceneManager.LoadScene(3);
            cargada = true;
        }
    }
}
