/*
 * Drives a computer-controlled fighter with per-frame timers and random choices. Each frame,
 * Update does one of three things: plays the round-end sequence when controlador2.perdio is set,
 * plays death once vida reaches 0, or otherwise runs the fight. In the fight it advances the
 * timers for attacks, hit stun, knockdown and knockback, and rolls a new random action whenever
 * the fighter is idle. Damage arrives from OnCollisionEnter, which matches the colliding object's
 * name, and from controlador2.pespecial. Every hit lowers vida and adds the same amount to
 * barravida2.vida2. Position and status are published through static fields and game2.xe; Start
 * resets the flags, timers and shared bar values each time the component starts.
 */
using System;
using UnityEngine;

public class enemy2 : MonoBehaviour
{
    public Animation anim;
    /// <summary>
    /// Prefabs to spawn for attacks, blocking and the slash; the p-prefixed fields below hold the
    /// spawned instances so the timers can destroy some of them later.
    /// </summary>
    public GameObject sespada, spuño, spatada, spoder, spoder2, ecubriendo, scaido, sla;
    private GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pcubriendo, pcaido, psla;
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    private GameObject pSangrepokita, pSangreMucha, psangremaso;
    /// <summary>
    /// While any of ataque to ataque4, golpeado, caido or pespecialb is true, the fighter neither
    /// moves nor rolls a new action; actip2 limits the ataque4 projectile to one spawn per attack.
    /// </summary>
    private bool golpeado, caido, ataque, accionactivada, parado, corriendo,  bsespada, bspuño, bpspatada, slah, pespecialb, izq, energia, ganado,
        ataque2, ataque3, ataque4,  actip2;
    /// <summary>
    /// Each timer adds Time.deltaTime, so it counts seconds, and is set back to 0 when its flag
    /// clears.
    /// </summary>
    private  float tiempogolpeado, tiempocaido, accion, tiempoaccion, tiemposonidos, escudo, tiempoparado, tiempoperder, tiempomover, tiempogolpe, tiempoenergia, tiempoespb, tiempoa2, tiempoa3, tiempoa4;
    /// <summary>
    /// Static, so every instance of this class shares one x, y, z; other scripts read them without
    /// needing a reference.
    /// </summary>
    public static float x;
    public static float y;
    public static float z;
    /// <summary>
    /// Knockback flag, set by a beam hit; while it is true, Update pushes the fighter toward +x for
    /// about one second.
    /// </summary>
    public static bool bmover;
    public static bool perdio;
    /// <summary>
    /// Set when the ataque4 projectile spawns; nothing in this class clears it except Start.
    /// </summary>
    public static bool pespecial;

    /// <summary>
    /// Damage per hit: 50 from the player's special, 20 from a beam, 10 from the toe, 5 from a
    /// hand; for example, six specials take 300 to 0.
    /// </summary>
    private float vida = 300;
    // Start is called before the first frame update
    void Start()
    {
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0;
        tiempoa3 = 0;
        tiempoa4 = 0;

        ganado = false;
        tiempoespb = 0;
        pespecialb = false;
        pespecial = false;
        tiempomover = 0;
        bmover = false;
        energia = false;
        tiempoenergia = 0;


        slah = false;
        tiempogolpe = 0;
        
        izq = false;
        // The bar is reset to full health to match vida; vida2 then grows by each hit's damage.
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;

        ataque = false;
        game2.cadena = String.Empty;
        vida = 300;
        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio = false;
}

    // Update is called once per frame
    void Update()
    {
        if (vida > 0)
        {
            // Once the player has lost, the fighter celebrates, counts one win and, about 2
            // seconds later, loads a result scene.
            if (controlador2.perdio)
            {
                anim.CrossFade("cheer");
                // Because this branch runs every frame, ganado makes sure palomitaenemy is raised
                // only once per round.
                if (ganado == false)
                {
                    game2.palomitaenemy++;
                    ganado = true;
                }
                // If palomitaenemy starts the match at 0, the first win makes it 1 and takes the
                // else branch, which raises round and loads scene 3; a second win makes it 2 and
                // loads scene 4.
                if (game2.palomitaenemy > 1)
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        // mostrar resultado, match point
                        UnityEngine.SceneManagement.SceneManager.LoadScene(4);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2)
                    {
                        // mostrar resultado, 1-0
                        game2.round++;
                        game2.cadena = "YOU LOSE";
                        UnityEngine.SceneManagement.SceneManager.LoadScene(3);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {
                // Captured before any movement this frame; x is refreshed again after movement
                // further down.
                x = transform.position.x;
                game2.xe = transform.position.x;
                if (bspuño == true)
                {
                    // bspuño, bsespada and bpspatada all advance the one tiemposonidos timer, so
                    // while two of them are set it gains two frames' worth each frame.
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // The special's damage is applied even if the fighter is already down, and
                // clearing the flag here makes it count once.
                if (controlador2.pespecial == true)
                {
                    vida = vida - 50;
                    barravida2.vida2 += 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);
                    controlador2.pespecial = false;
                }
                // Moves 0.1 units per frame without Time.deltaTime, so the distance depends on
                // frame rate: at 60 fps it is about 6 units in the one second. Movement stops once
                // x reaches 13. tiempomover is only reset when the second ends.
                if (bmover == true)
                {
                    tiempomover += 1 * Time.deltaTime;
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
                if (pespecialb == true)
                {
                    tiempoespb += 1 * Time.deltaTime;
                    if (tiempoespb > 3)
                    {
                        pespecialb = false;
                        tiempoespb = 0;
                    }
                }
                if (bsespada == true)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                if (bpspatada == true)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                if (energia == true)
                {
                    tiempoenergia += 1 * Time.deltaTime;
                    if(tiempoenergia > 3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // A slash is armed by attack01 and spawns 2.8 s later above the fighter, unless it
                // has been hit or knocked down by then. Each movement and action branch below sets
                // slah back to false, so the slash only spawns if those branches stay blocked for
                // the whole delay.
                if (slah == true)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 2.8f)
                    {
                        if (caido == false && golpeado == false)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x, transform.position.y + 2.5f, -9), sla.transform.rotation);
                        }
                        slah = false;
                    }
                }
                // Stays still only while 1 to 2 units to the right of game2.xw; anywhere else it
                // runs left 0.1 units per frame. For example, with xw = 5, x = 6.5 idles and x = 8
                // runs; x = 5.5 also runs left, away from the band.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false && pespecialb == false)
                {
                    if (x < game2.xw + 2 && x > game2.xw + 1)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                        slah = false;
                    }
                    else
                    {
                        anim.CrossFade("run");
                        transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
                        corriendo = true;
                        slah = false;
                    }
                }
                // A new action is rolled only while the fighter stands in the band and is not
                // already in a 1.1 s idle pause.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && corriendo == false && caido == false && golpeado == false && parado == false && pespecialb == false)
                {
                    // Random.value is in [0,1]. Above 0.6 gives an idle pause, 0.1–0.2 attack03,
                    // 0.2–0.3 attack01, 0.4–0.5 attack02 and 0.5–0.6 angry. A roll of 0.3–0.4, at
                    // most 0.1, or exactly on a bound picks nothing, so the roll repeats next
                    // frame. For example, 0.45 gives attack02.
                    accion = UnityEngine.Random.value;
                    if (accion > 0.6f)
                    {
                        anim.CrossFade("idle");
                        parado = true;
                        slah = false;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("attack03");
                        ataque = true;
                        slah = false;
                    }
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        anim.CrossFade("attack01");
                        // Spawns the effect 2 units to the left and arms its one-second destroy
                        // timer. tiempogolpe restarts only if no slash is already pending.
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                        ataque2 = true;
                        bpspatada = true;
                        if (slah == false)
                        {
                            slah = true;
                            tiempogolpe = 0;
                        }
                        bpspatada = true;
                    }
                    if (accion > 0.4f && accion < 0.5f)
                    {
                        anim.CrossFade("attack02");
                        // Spawns its effect 2 units to the right, at a slightly different depth.
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                        bpspatada = true;
                        ataque3 = true;
                    }
                    if (accion > 0.5f && accion < 0.6f)
                    {
                        if(pespecialb == false)
                        {
                            // The angry clip plays at double speed; its projectile comes from the
                            // ataque4 timer below.
                            anim["angry"].speed = 2;
                            anim.CrossFade("angry");
                            ataque4 = true;
                            slah = false;
                        }
                    }
                }
                if (ataque == true)
                {
                    tiempoaccion += 1 * Time.deltaTime;
                    // The attack03 projectile spawns 1.1 s after the clip starts, 1 unit left and
                    // 1 unit up.
                    if (tiempoaccion > 1.1f)
                    {
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y+1, -10), spoder.transform.rotation);
                        ataque = false;
                        tiempoaccion = 0;
                    }
                }
                if (ataque2 == true)
                {
                    tiempoa2 += 1 * Time.deltaTime;
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3 == true)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    if (tiempoa3 > 1.2f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                if (ataque4 == true)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    // At 1 s the projectile spawns once and pespecial is raised; at 2 s the attack
                    // ends and actip2 is cleared for the next one.
                    if (tiempoa4 > 1 && actip2 == false)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 1.8f, transform.position.y+3, -10), spoder.transform.rotation);
                        pespecial = true;
                        actip2 = true;
                    }
                    if (tiempoa4 > 2)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                    }                 
                }
                // Refreshed after movement so other scripts see where the fighter ended this
                // frame.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;

                if (parado == true)
                {
                    tiempoparado += 1 * Time.deltaTime;
                    if (tiempoparado > 1.1f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                if (caido == true)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    // The knockdown lasts 2 s; after it ends, movement and action rolls can
                    // resume.
                    if (tiempocaido > 2)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }
                if (golpeado == true)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    // Hit stun lasts 1.1 s.
                    if (tiempogolpeado > 1.1f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
            }
        }
        else
        {
            // Runs every frame once vida is 0 or less; perdio tells other scripts that this
            // fighter is beaten.
            anim.CrossFade("death");
            perdio = true;
        }
    }
    

    /// <summary>
    /// Hits are recognised by the colliding object's name. A toe hit always counts, even while the
    /// fighter is down. Hand hits and beams are ignored while the fighter is down.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Bip02_R_Toe0Nub")
        {
            // Each hit cancels any attack in progress and zeroes its timer, so a projectile that
            // has not spawned yet never appears.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            // A toe hit also ends a knockdown at once, replacing it with hit stun.
            caido = false;
            tiempocaido = 0;
            anim.CrossFade("hit");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangremucha.transform.rotation);
            vida = vida - 10;
            barravida2.vida2 += 10;
        }
        if (collision.gameObject.name == "Bip02_L_Hand" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            // Half the hand hits are blocked: 0.7 is a hit for 5 damage, while 0.3 spawns the
            // blocking effect and does no damage.
            escudo = UnityEngine.Random.value;
            if (escudo > 0.5f)
            {
                anim.CrossFade("hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravida2.vida2 += 5;
            }
            else
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y, -10), transform.rotation);
            }
        }
        if (collision.gameObject.name == "Bip02_R_Hand" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            escudo = UnityEngine.Random.value;
            if (escudo > 0.5f)
            {
                anim.CrossFade("hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravida2.vida2 += 5;
            }
            else
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y,-10), transform.rotation);
            }
        }
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && caido == false)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            // tiempomover is not reset here, so a beam during a knockback that is already running
            // does not lengthen it.
            if (bmover == false)
            {
                bmover = true;
            }
            anim.CrossFade("recover");
            // The beam knocks the fighter down for 2 s on top of the knockback.
            caido = true;
            vida = vida - 20;
            barravida2.vida2 += 20;
        }
    }
}
