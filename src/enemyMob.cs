/*
 * A collision-only helper for level three. Start resets its own flags, its statics, game3.cadena
 * and the barravida3 fields, and Update is empty. So its only live behavior is marking
 * enemy3.golpeextra when one named collider touches it. Because Start writes the shared barravida3
 * and game3 statics, having this object in a scene resets them when it starts.
 */
using UnityEngine;

public class enemyMob : MonoBehaviour
{
    public Animation anim;
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    private bool caido;
    public static float y, z;
    private bool ataque;
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    private float escudo;
    private bool parado;
    private float tiempoparado;
    private float tiempoperder;
    private bool slah;
    private float tiempomover;
    public static bool bmover;
    private float tiempogolpe;
    private bool pespecialb;
    private bool izq;
    public static bool perdio;
    private bool energia;
    private float tiempoenergia;
    private float tiempoespb;
    public static bool pespecial;
    private bool ganado;
    private bool ataque2, ataque3, ataque4;
    private float tiempoa2, tiempoa3, tiempoa4;
    private bool actip2;
    private float vida = 300f;
    public static float x = 0;
    void Start()
    {
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0f;
        tiempoa3 = 0f;
        tiempoa4 = 0f;
        ganado = false;
        tiempoespb = 0f;
        pespecialb = false;
        pespecial = false;
        tiempomover = 0f;
        bmover = false;
        energia = false;
        tiempoenergia = 0f;
        slah = false;
        tiempogolpe = 0f;
        izq = false;
        // The level-three bar starts full, as enemy3 sets it: 300 health, 0 damage taken.
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        // Clears game3.cadena, the text that textganador3 shows.
        game3.cadena = string.Empty;
        vida = 300f;
        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;
        perdio = false;
    }
    /// <summary>
    /// Empty; this object does nothing per frame.
    /// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Sets enemy3.golpeextra only when it is false and only for Bip02_R_Toe0Nub. This class never
    /// clears it, so later hits leave it true.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Bip02_R_Toe0Nub" && !enemy3.golpeextra)
        {
            enemy3.golpeextra = true;
        }
    }
}
