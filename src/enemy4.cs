/*
 * Runs the level-four opponent each frame as a set of timed flags: while vida is positive and
 * controlador4.perdio is not set, it walks toward a band just right of game4.xw, draws a random
 * action, spawns effect prefabs and counts each flag down with Time.deltaTime. OnCollisionEnter
 * cancels any running attack and applies damage chosen by the other object's name, and every point
 * taken from vida is added to barravidan4.vida2. Position and outcome are published through public
 * statics (x, y, z, bmover, perdio, pespecial) and game4.xe. Once controlador4.perdio is set, it
 * records the enemy's point and loads another scene after 2 seconds.
 */
using UnityEngine;

public class enemy4 : MonoBehaviour
{
    public Animation anim;
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    /// <summary>
    /// Handles to spawned prefab instances, kept so the timers below can Destroy them later.
    /// </summary>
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
    /// <summary>
    /// golpeado is the hit stun, cleared 0.3 s after a hit; while it is set the enemy neither moves
    /// nor picks an action.
    /// </summary>
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    /// <summary>
    /// caido is the knockdown, cleared 2.2 s later; while it is set the two 50% hit colliders and
    /// the fire beam are ignored.
    /// </summary>
    private bool caido;
    /// <summary>
    /// Last y and z, refreshed near the end of each active Update.
    /// </summary>
    public static float y, z;
    private bool ataque;
    /// <summary>
    /// A Random.value draw from 0 to 1 that selects the next action.
    /// </summary>
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;
    /// <summary>
    /// A single timer shared by the bsespada, bspuño and bpspatada cleanups; whichever cleanup
    /// fires resets it to zero.
    /// </summary>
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
    /// <summary>
    /// Public static knock-back flag: the fire-beam collision sets it and Update clears it after 1
    /// s of pushing.
    /// </summary>
    public static bool bmover;
    private float tiempogolpe;
    private bool pespecialb;
    private bool izq;
    /// <summary>
    /// Public static, set true on every frame once vida has reached zero.
    /// </summary>
    public static bool perdio;
    private bool energia;
    private float tiempoenergia;
    private float tiempoespb;
    /// <summary>
    /// Public static, raised when the attack2 sequence finishes at 1.8 s.
    /// </summary>
    public static bool pespecial;
    /// <summary>
    /// Keeps game4.palomitaenemy from rising on every frame after controlador4.perdio; it rises
    /// once per instance.
    /// </summary>
    private bool ganado;
    private bool ataque2, ataque3, ataque4;
    private float tiempoa2, tiempoa3, tiempoa4;
    private bool actip2;
    /// <summary>
    /// This enemy's health; the fight logic in Update runs only while it is above zero. Thirty
    /// 10-point toe hits take it from 300 to 0.
    /// </summary>
    private float vida = 300f;
    /// <summary>
    /// Public static copy of transform.position.x, written twice on each active frame.
    /// </summary>
    public static float x = 0;

    /// <summary>
    /// Statics keep their values across scene loads, so Start resets bmover, pespecial, perdio, the
    /// barravidan4 fields and game4.cadena along with the instance flags and timers.
    /// </summary>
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
        // vida2 starts at 0 and grows by every point of damage below, so enemy vida plus
        // barravidan4.vida2 stays at 300; a toe hit, for example, gives 290 and 10.
        barravidan4.vida = 300;
        barravidan4.vida2 = 0;
        barravidan4.vida3 = 256;
        barravidan4.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        // Clears the shared result text that textganador4 shows.
        game4.cadena = string.Empty;
        vida = 300f;
        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;
        perdio = false;
    }
	void Update()
    {
       if (vida > 0)
       {
            // The player has lost: stand idle, add the enemy's point once, then wait 2 s on
            // tiempoperder before switching scenes.
            if (controlador4.perdio) 
            {
               
                anim.CrossFade("idleBreathe");
                if (!ganado)
                {
                    game4.palomitaenemy++;
                    ganado = true;
                }
                // The enemy's second point: for example, palomitaenemy going from 1 to 2 on this
                // win takes this branch and loads scene 4 after the delay.
                if (game4.palomitaenemy > 1)
                {
                    tiempoperder = tiempoperder + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        UnityEngine.SceneManagement.SceneManager.LoadScene(4);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    // First point: after 2 s, advance game4.round, set "YOU LOSE" for textganador4
                    // and load scene 9, the same scene loadn4 loads.
                    tiempoperder = tiempoperder + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        game4.round++;
                        game4.cadena = "YOU LOSE";
                        UnityEngine.SceneManagement.SceneManager.LoadScene(9);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {
             


            // Publishes the position before moving, so the x < 13 push cap and the approach band
            // test use this frame's starting x.
            x = transform.position.x;
            game4.xe = transform.position.x;

                // Destroys the spuño instance one second after bspuño was set.
                if (bspuño)
                {
                    tiemposonidos = tiemposonidos + 1 * UnityEngine.Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // The player's special hit: clearing controlador4.pespecial here applies its 50
                // damage and knockdown only once per raise.
                if (controlador4.pespecial)
                {
                    vida = vida - 50;
                    barravidan4.vida2 = barravidan4.vida2 + 50;
                    anim.CrossFade("death");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);
                    controlador4.pespecial = false;
                }
                // Knock-back pushes 0.1 units to the right per frame, only while x is below 13,
                // for 1 s; at 60 fps that comes to about 6 units.
                if (bmover)
                {
                    tiempomover = tiempomover + 1 * UnityEngine.Time.deltaTime;
                    if (x < 13)
                    {
                        transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 1)
                    {
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                if (pespecialb)
                {
                    tiempoespb = tiempoespb + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoespb > 3)
                    {
                        pespecialb = false;
                        tiempoespb = 0;
                    }
                }
                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1 * UnityEngine.Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                // Destroys the spatada sound instance 1 s after an attack spawned it.
                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1 * UnityEngine.Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                if (energia)
                {
                    tiempoenergia = tiempoenergia + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoenergia > 3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // 2HitCombo3 arms slah; 0.5 s later the sla effect spawns one unit behind the
                // enemy, unless it was knocked down or hit in the meantime.
                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1 * UnityEngine.Time.deltaTime;
                    if (tiempogolpe > 0.5f)
                    {
                        if (!caido && !golpeado)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x - 1, transform.position.y + 2.5f, -9), sla.transform.rotation);
                        }

                        slah = false;
                    }
                }

                // Movement happens only when no attack, stun or knockdown is running. The enemy
                // idles inside the band xw+1 < x < xw+2 and otherwise steps x down by 0.1 per
                // frame; with xw at 5 it stops only between 6 and 7, and the step always goes
                // toward lower x.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !golpeado && !caido && !pespecialb)
                {
                    if (x < game4.xw + 2 && x > game4.xw + 1)
                    {
                        anim.CrossFade("idleAgressive");
                        corriendo = false;
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("walk");
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }
                // An action is picked only while the enemy stands in the band (corriendo false)
                // and no parado pause is running.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !corriendo && !caido && !golpeado && !parado && !pespecialb)
                {
                    // Bands: above 0.6 pauses for 1.2 s, 0.1–0.2 roars, 0.2–0.3 plays 2HitCombo3,
                    // 0.4–0.5 plays 2HitCombo1 and 0.5–0.6 plays attack2. A draw below 0.1, in
                    // 0.3–0.4 or exactly on a band edge starts nothing, so a new draw happens next
                    // frame.
                    accion = Random.value;

                    if (accion > 0.6f)
                    {
                        anim.CrossFade("idleAgressive");
                        parado = true;
                        slah = false;
                    }
                    // The roar sets ataque, which holds off new actions for 2 s.
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("roar");
                        ataque = true;
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x - 0.5f, transform.position.y + 1.3f, -10f), spoder.transform.rotation);
                        slah = false;
                    }
                    // The sound spawns at x−2; ataque2 lasts 1.2 s and arms slah for the delayed
                    // sla effect.
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        anim.CrossFade("2HitCombo3");
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10f), sespada.transform.rotation);
                        ataque2 = true;
                        bpspatada = true;
                        if (!slah)
                        {
                            slah = true;
                            tiempogolpe = 0;
                        }
                        bpspatada = true;
                    }
                    // Same as the combo above but with the sound at x+2; ataque3 lasts 1 s.
                    if (accion > 0.4f && accion < 0.5f)
                    {
                        anim.CrossFade("2HitCombo1");
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                        bpspatada = true;
                        ataque3 = true;
                        slah = false;
                    }
                    // attack2 starts the ataque4 sequence handled below.
                    if (accion > 0.5f && accion < 0.6f && !pespecialb)
                    {
                        anim.CrossFade("attack2");
                        ataque4 = true;
                        slah = false;
                    }
                }
                if (ataque)
                {

                    tiempoaccion = tiempoaccion + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoaccion > 2)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }

                }
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoa3 > 1)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                // At 1 s spoder2 spawns once, with actip2 stopping repeats; at 1.8 s the static
                // pespecial is raised and the sequence resets.
                if (ataque4)
                {

                    tiempoa4 = tiempoa4 + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoa4 > 1 && !actip2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 1.80f, transform.position.y + 2.5f, -10f), spoder.transform.rotation);
                        actip2 = true;
                    }
                    if (tiempoa4 > 1.8f)
                    {
                        pespecial = true;
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                    }
                }

                // Refreshes the published position after this frame's moves.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;
                // parado is the 1.2 s pause after an idle draw, before the next draw.
                if (parado)
                {
                    tiempoparado = tiempoparado + 1 * UnityEngine.Time.deltaTime;
                    if (tiempoparado > 1.2f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                if (caido)
                {
                    tiempocaido = tiempocaido + 1 * UnityEngine.Time.deltaTime;
                    if (tiempocaido > 2.2f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }
                if (golpeado)
                {
                    tiempogolpeado = tiempogolpeado + 1 * UnityEngine.Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
            }
        }else 
        {
            // This runs on every frame once vida is at or below 0, so the death animation and
            // perdio are reapplied each time.
            anim.CrossFade("death");
            perdio = true;
        }
    }
    
    /// <summary>
    /// Chooses the reaction by the other collider's GameObject name. Every branch first clears all
    /// attack flags and timers, so an interrupted move cannot resume, and only one name can match
    /// per call.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // Toe hit: it always lands, even while the enemy is down, costs 10, and ends a knockdown
        // by clearing caido and tiempocaido.
        if(collision.gameObject.name== "Bip01_R_Toe0")
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            tiempocaido = 0;
            anim.CrossFade("getHit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x , transform.position.y+2, -10f), Sangremucha.transform.rotation);
            vida = vida - 10;
            barravidan4.vida2 = barravidan4.vida2 + 10;
        }
        if(collision.gameObject.name == "_53u6u5u01" && !caido)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            // escudo gives a 50% chance: above 0.5 the hit costs 5 and stuns; otherwise ecubriendo
            // spawns and vida is unchanged.
            escudo = Random.value;
            if(escudo > 0.5f)
            {
                anim.CrossFade("getHit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x , transform.position.y+1.5f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravidan4.vida2 = barravidan4.vida2 + 5;
            }
            else
            {
            pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y + 0.1f, -10f), transform.rotation);
            }
        }
        // Same 50% rule and 5 damage as the previous name.
        if (collision.gameObject.name == "axe_jnt" && !caido)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                anim.CrossFade("getHit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10f), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravidan4.vida2 = barravidan4.vida2 + 5;
            }
            else
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y + 0.1f, -10f), transform.rotation);
            }
        }
        // Fire beam: a 2.2 s knockdown, 20 damage and the bmover push; golpeado is cleared so the
        // stun timer does not run at the same time.
        if (collision.gameObject.name == "FireBeamMobile(Clone)"&& !caido)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            if (!bmover)
            {
                bmover = true;
            }
            anim.CrossFade("death");
            caido = true;
            vida = vida - 20;
            barravidan4.vida2 = barravidan4.vida2 + 20;
        }
    }
}
