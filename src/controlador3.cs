/*
 * Drives one fighter in a one-on-one fight. Each frame it reads six on-screen buttons, runs timed
 * attacks, guard, stagger, knockdown and knockback, and walks toward the opponent when it is free
 * to. Health and energy live in vida and poder and are copied into the static barravida3 fields
 * the bars read, while static fields on game3 and enemy3 carry positions, hit signals and the
 * round result between scripts. Awake must find the buttons before Update runs, and Start resets
 * every flag and timer because static values outlive a scene reload.
 */
using UnityEngine;

/// <summary>
/// Nearly every action is a bool flag paired with a float timer that Update advances by
/// Time.deltaTime and clears once it passes a fixed duration, so durations are in seconds; the
/// walking and sliding steps are instead 0.1 per frame.
/// </summary>
public class controlador3 : MonoBehaviour
{
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    public GameObject spoder3;
    public GameObject sla2;
    /// <summary>
    /// Spawned instances of the prefabs above, kept so a later timer step can Destroy the instance,
    /// as happens for psespada, pspatada and pcaido.
    /// </summary>
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pecubriendo;
    private GameObject pcaido;
    private GameObject psla;
    private GameObject pspoder3;
    private GameObject psla2;

    /// <summary>
    /// Set to 1, 2 or 4 by the E, D and F attacks.
    /// </summary>
    private int golpe = 1;
    /// <summary>
    /// Static so other scripts can read this fighter's x; Update writes it each live frame, and the
    /// slide-back wall check reads it.
    /// </summary>
    public static float x = 0;
    /// <summary>
    /// Starts at 300; Update treats any value at or below 0 as dead.
    /// </summary>
    private float vida = 300;
    /// <summary>
    /// Energy, capped at 256 by the refill; the special needs 150, the F attack more than 50, and
    /// each guard takes 20.
    /// </summary>
    private float poder = 256;
    


    private Vector2 PosicionInicial;

    [SerializeField] private float SwipMinY;
    [SerializeField] private float SwipMinX;

    bool ataque = false;
    float tiempoataque = 0.0f;
    public static float y;
    public static float z;
    private int palomita = 0;

    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;


    bool golpeado = false;
    float tiempogolpeado = 0.0f;
    float tiempocaido = 0.0f;
    bool caido = false;

    bool corriendo = false;

    bool cubriendo = false;


    bool cubrido = false;
    float tiemposonidos = 0.0f;

    bool bsespada = false;
    bool bspuño = false;
    bool bpspatada = false;
    float tiempopoder = 0.0f;

    float tiempoperder = 0.0f;

    /// <summary>
    /// Set every frame once vida reaches 0, for other scripts to read; Start clears it.
    /// </summary>
    public static bool perdio = false;

    /// <summary>
    /// Raised when the special's effects spawn; this class only lowers it in Start.
    /// </summary>
    public static bool pespecial = false;

    bool slah = false;
    bool slah2 = false;

    float tiempogolpe = 0.0f;
    float tiempogolpe2 = 0.0f;

    bool ataque2 = false;
    bool ataque3 = false;
    bool ataque4 = false;

    float tiempoa1 = 0.0f;
    float tiempoa2 = 0.0f;
    float tiempoa3 = 0.0f;
    float tiempoa4 = 0.0f;

    bool sl = false;
    bool sl2 = false;
    bool bmover = false;
    float tiempomover = 0.0f;

    bool sncaido = false;
    /// <summary>
    /// Filled in Awake; Update reads them every frame without a null check, so fastControlsRenderer
    /// must be assigned with all six buttons.
    /// </summary>
    private FastControls.Button mButtonA = null;
    private FastControls.Button mButtonB = null;
    private FastControls.Button mButtonC = null;
    private FastControls.Button mButtonD = null;
    private FastControls.Button mButtonE = null;
    private FastControls.Button mButtonF = null;

    /// <summary>
    /// Keeps the special from firing more than once per ataque3 cycle.
    /// </summary>
    bool ps2 = false;
    float tiempocubrio = 0.0f;

    /// <summary>
    /// Makes the win count once, since the win branch runs every frame after enemy3.perdio is set.
    /// </summary>
    bool ganado = false;

    /// <summary>
    /// Keeps the ranged shot from firing more than once per ataque2 cycle.
    /// </summary>
    bool poderlanzado = false;



    void Awake()
    {
        if (fastControlsRenderer != null)
        {
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
        }
    }

    void Start()
    {
        //ahora si a resetear valores o a ponerles predeterminado para inicializar
        poderlanzado = false;

        ps2 = false;

        // Static values survive LoadScene, so the message, bar values, perdio and pespecial left
        // by an earlier round are cleared here.
        game3.cadena = string.Empty;

        ganado = false;

        tiempocubrio = 0.0f;

        sncaido = false;

        // bmover starts true, so each round opens with the one-second slide back.
        bmover = true;
        tiempomover = 0.0f;

        tiempogolpe2 = 0.0f;
        slah2 = false;

        sl2 = false;
        sl = false;

        ataque = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;

        pespecial = false;

        // vida and vida3 mirror vida and poder below and must start equal to them for the bars to
        // match.
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;

        corriendo = false;

        golpe = 1;

        caido = false;
        golpeado = false;        

        cubriendo = false;
        cubrido = false;

        tiempoperder = 0.0f;


        vida = 300;
        poder = 256;

        tiemposonidos = 0.0f;
        tiempopoder = 0.0f;

        tiempocaido = 0.0f;
        tiempogolpeado = 0.0f;

        tiempoataque = 0.0f;

        perdio = false;
    }

    void Update()
    {

        // Any non-positive vida falls to the dead branch at the end, skipping input and every
        // timer.
        if (vida > 0)
        {
            // Once the enemy has lost, this fighter stands and the round is closed after a delay.
            if (enemy3.perdio)
            {
                anim.CrossFade("standing");

               
                if (!ganado)
                {
                    game3.palomitawarrio = game3.palomitawarrio + 1;
                    ganado = true;
                }
                

                // Counts wins: the first win takes palomitawarrio from 0 to 1 and loads scene 7
                // after 2 s with round advanced and "YOU WIN"; the second takes it to 2 and loads
                // scene 2 after 3 s.
                if (game3.palomitawarrio > 1)
                {
                    tiempoperder = tiempoperder + 1.0f * Time.deltaTime;
                    if (tiempoperder > 3.0f)
                    {

                        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
                        tiempoperder = 0.0f;
                    }
                }
                else
                {
                    tiempoperder = tiempoperder + 1.0f * Time.deltaTime;
                    if (tiempoperder > 2.0f)
                    {
                        game3.round = game3.round + 1;
                        game3.cadena = "YOU WIN";
                        UnityEngine.SceneManagement.SceneManager.LoadScene(7);
                        tiempoperder = 0.0f;
                    }
                }
                


            }
            else
            {
                // Energy refills 50 every 5 seconds while below 256, and stops at 256. For
                // example 226 goes to 256. barravida3.vida3 is kept in step so the HUD matches
                // poder.
                tiempopoder = tiempopoder + 1.0f * Time.deltaTime;
                // tiempopoder is not reset while poder is full, so after spending from 256 it is
                // already past 5 and the refill lands on the next frame.
                if (tiempopoder > 5.0f && poder < 256)
                {
                    poder = Mathf.Min(poder + 50, 256);
                    barravida3.vida3 = Mathf.Min(barravida3.vida3 + 50, 256);
                    tiempopoder = 0.0f;
                }
                // Published before the movement steps below, so the slide-back check uses the
                // position at the start of this frame.
                x = transform.position.x;

                game3.xw = transform.position.x;

                // bspuño, bsespada and bpspatada all advance the one tiemposonidos, so with two
                // set it grows twice per frame and the first to pass 1.0 zeroes it for the other.
                if (bspuño)
                {
                    tiemposonidos = tiemposonidos + 1.0f * Time.deltaTime;
                    if (tiemposonidos > 1.0f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0.0f;
                    }
                }
                // The guard lasts 1 s; while cubrido holds, OnCollisionEnter ignores hits and
                // ButtonC spawns no new guard.
                if (cubrido)
                {

                    tiempocubrio = tiempocubrio + 1.0f * Time.deltaTime;
                    if (tiempocubrio > 1.0f)
                    {
                        cubrido = false;
                        tiempocubrio = 0.0f;
                    }
                }
                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1.0f * Time.deltaTime;
                    if (tiemposonidos > 1.0f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0.0f;
                    }
                }

                if (slah2)
                {
                    tiempogolpe2 = tiempogolpe2 + 1.0f * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(transform.position.x, transform.position.y + 2, -10), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1.0f)
                    {
                        tiempogolpe2 = 0.0f;
                        slah2 = false;
                        sl2 = false;
                    }
                }

                // Set by ButtonD; 0.5 s in, the sla effect spawns once in front of the fighter,
                // and at 1.0 s the cycle clears.
                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1.0f * Time.deltaTime;
                    if (tiempogolpe > 0.5f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(transform.position.x + 0.5f, transform.position.y + 1, -10), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1.0f)
                    {
                        tiempogolpe = 0.0f;
                        slah = false;
                        sl = false;
                    }
                }
                // ButtonD sets this when it spawns the kick sound; ButtonF's kick sound waits for
                // the ranged shot at 0.7 s to set it, so that instance lives about 1.7 s.
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1.0f * Time.deltaTime;
                    if (tiemposonidos > 1.0f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0.0f;
                    }
                }
                // The enemy special lands even while guarding; lowering the flag here makes the 70
                // damage apply once.
                if (enemy3.pespecial)
                {
                    vida = vida - 70;
                    barravida3.vida = barravida3.vida - 70;
                    anim.CrossFade("recover");
                    caido = true;
                    enemy3.pespecial = false;
                }
                // Slides left 0.1 per frame for 1 s, about 6 units at 60 frames per second, but
                // not once x is at or below -11.
                if (bmover)
                {
                    tiempomover = tiempomover + 1.0f * Time.deltaTime;
                    if (x>-11)
                    {
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);

                    }
                    if (tiempomover > 1.0f)
                    {
                        bmover = false;
                        tiempomover = 0.0f;
                    }
                }
                // Knockdown: at 1 s the scaido effect spawns once, and at 2 s it is destroyed and
                // both caido and golpeado clear, letting the fighter act again.
                if (caido)
                {
                    
                    
                    tiempocaido = tiempocaido + 1.0f * Time.deltaTime;

                    if (tiempocaido > 1.0f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 2.0f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0.0f;
                        sncaido = false;
                    }
                }
                // Stagger from a hand hit lasts 1.1 s and blocks new actions and walking.
                if (golpeado)
                {
                    
                    tiempogolpeado = tiempogolpeado + 1.0f * Time.deltaTime;
                    if (tiempogolpeado > 1.1f)
                    {
                        golpeado = false;

                        tiempogolpeado = 0.0f;
                    }
                }
                // Ranged attack: the shot spawns once at 0.7 s and costs 50 energy, and the cycle
                // ends at 1.2 s.
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1.0f * Time.deltaTime;
                    if (tiempoa2 > 0.7f && !poderlanzado)
                    {
                        
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1, transform.position.y + 1, -10), spoder.transform.rotation);
                        bpspatada = true;
                        poder = poder - 50;
                        barravida3.vida3 = barravida3.vida3 - 50;
                        poderlanzado = true;
                    }
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;

                        tiempoa2 = 0.0f;
                        poderlanzado = false;
                    }
                }
                // The special fires at 1.0 s and costs 150 energy, which ButtonA checks for.
                // pespecial tells the enemy script to apply the hit.
                if (ataque3)
                {
                    
                    tiempoa3 = tiempoa3 + 1.0f * Time.deltaTime;
                    if (tiempoa3 > 1.0f && !ps2)
                    {
                        
                        pspoder3 = Instantiate(spoder3, new Vector3(transform.position.x + 1.5f, transform.position.y + 0.1f, -10), spoder3.transform.rotation);
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x + 1.5f, transform.position.y, -10), spoder3.transform.rotation);
                        pespecial = true;

                        poder = poder - 150;
                        barravida3.vida3 = barravida3.vida3 - 150;
                        ps2 = true;
                    }
                    if (tiempoa3 > 1.2f)
                    {
                        ataque3 = false;

                        tiempoa3 = 0.0f;
                        ps2 = false;
                    }
                }
                // ButtonD's kick has no timed step of its own; this only holds the fighter busy
                // for 1.1 s.
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + 1.0f * Time.deltaTime;
                    if (tiempoa4 > 1.1f)
                    {
                        ataque4 = false;

                        tiempoa4 = 0.0f;
                    }
                }
                // Walks only when no action, stagger or knockdown is running. With game3.xe at 5,
                // x of 3.5 stands idle, while x of 2 runs right 0.1 per frame until it passes 3.
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    if (x > game3.xe - 2 && x < game3.xe - 1)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                    }
                    else
                    {
                        anim.CrossFade("run");
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                    }

                }
                // Shared by ButtonB and ButtonE; the fighter stays busy for 1 s.
                if (ataque)
                {
                    tiempoataque = tiempoataque + 1.0f * Time.deltaTime;
                    if (tiempoataque > 1.0f)
                    {
                        ataque = false;

                        tiempoataque = 0.0f;
                    }
                }

                // The guard has no energy check or action gate: each new guard takes 20 from poder
                // whatever its value or state.
                if (mButtonC.isDown)
                {
                    if (!cubrido)
                    {
                        pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), ecubriendo.transform.rotation);
                        cubrido = true;
                        poder = poder - 20;

                        barravida3.vida3 = barravida3.vida3 - 20;
                    }
                }

                // Each attack button re-tests the same six flags, so if several are down in one
                // frame the first in B, A, D, F, E order sets its flag and blocks the rest.
                if (mButtonB.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        anim.CrossFade("attack1");
                        ataque = true;
                        slah = false;

                    }
                }
                // The 150 needed here equals what the special spends at 1.0 s.
                if (mButtonA.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        if (poder >= 150)
                        {
                            anim.CrossFade("attack3");
                            ataque3 = true;
                        }
                        
                    }
                }
                // Starts the kick: its sound spawns at once, and slah makes the sla effect appear
                // 0.5 s later.
                if (mButtonD.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        anim.CrossFade("attack2");
                        ataque4 = true;
                        golpe = 2;
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;
                        slah = true;
                    }
                }
                // Needs more than 50, so at exactly 50 the 50-point shot cannot be launched.
                if (mButtonF.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        if (poder > 50)
                        {
                            anim.CrossFade("attack3");
                            ataque2 = true;
                            golpe = 4;
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        }
                    }
                }
                // Uses the attack3 animation but the ataque timer, spawning the sespada sound,
                // which is destroyed 1 s later.
                if (mButtonE.isDown)

                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                    {
                        anim.CrossFade("attack3");
                        ataque = true;
                        golpe = 1;
                        
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                    }
                }
            }
        }
        else
        {
            // Runs every frame while vida is at or below 0, holding the dead animation.
            anim.CrossFade("dead");
            perdio = true;
        }

       
    }

    /// <summary>
    /// Takes damage by the name of the touching object; none applies while knocked down, guarding
    /// or during the special's 1.2 s.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        
        // Left-hand hit: cancels any attack in progress, staggers, spawns the small blood effect
        // and costs 15 health, mirrored to the bar.
        if (collision.gameObject.name == "Bip01_L_Finger3Nubp" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            vida = vida - 15;

            barravida3.vida = barravida3.vida - 15;
        }
        // Right-hand hit, handled the same as the left.
        if (collision.gameObject.name == "Bip01_R_Finger3Nubp" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
            vida = vida - 15;

            barravida3.vida = barravida3.vida - 15;
        }
        // The guard blocks this projectile too. It costs 50 and sets bmover, which slides the
        // fighter back for one second.
        if (collision.gameObject.name == "BlackTrailMobile(Clone)" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("recover");
            // Uses caido rather than golpeado, so Update runs the 2 s knockdown sequence while the
            // slide pushes the fighter back.
            caido = true;
            vida = vida - 50;

            barravida3.vida = barravida3.vida - 50;
            bmover = true;
        }
    }
}
