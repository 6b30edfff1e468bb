/*
 * Drives a second computer-controlled fighter with the same per-frame plan as the other enemy,
 * working with barravida3, game3 and controlador3. Each frame, Update plays the round-end sequence
 * when controlador3.perdio is set, plays death once vida reaches 0, or otherwise advances the
 * attack and stun timers and rolls a random action when idle. OnCollisionEnter and
 * controlador3.pespecial deal damage, each mirrored into barravida3.vida2. The static golpeextra
 * flag lets another script request a knockdown, which Update handles on its next frame. Other
 * differences are the timings, the clip names, a roar whose projectile spawns at once, and scene 7
 * after a lost first round.
 */
using System;
using UnityEngine;

public class enemy3 : MonoBehaviour
{
    public Animation anim;
    /// <summary>
    /// Prefabs for attacks, blocking and the slash; the p-prefixed fields below keep the spawned
    /// instances so timers can destroy some of them.
    /// </summary>
    public GameObject sespada, spuño, spatada, spoder, spoder2, ecubriendo, scaido, sla;
    private GameObject psespada, pspuño, pspatada, pspoder, pspoder2, pcubriendo, pcaido, psla;
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    private GameObject pSangrepokita, pSangreMucha, psangremaso;
    /// <summary>
    /// While any of ataque to ataque4, golpeado, caido or pespecialb is true, the fighter neither
    /// moves nor picks a new action.
    /// </summary>
    private bool golpeado, caido, ataque, accionactivada, parado, corriendo, bsespada, bspuño, bpspatada, slah, pespecialb, izq, energia, ganado,
        ataque2, ataque3, ataque4, actip2;
    private float tiempogolpeado, tiempocaido, accion, tiempoaccion, tiemposonidos, escudo, tiempoparado, tiempoperder, tiempomover, tiempogolpe, tiempoenergia, tiempoespb, tiempoa2, tiempoa3, tiempoa4;
    /// <summary>
    /// Static, so all instances share the same values, and they keep their values between scene
    /// loads until Start writes them.
    /// </summary>
    public static float x;
    public static float y;
    public static float z;
    /// <summary>
    /// Knockback flag, set by a beam hit or by golpeextra; while it is true, the fighter is pushed
    /// toward +x for about one second.
    /// </summary>
    public static bool bmover;
    public static bool perdio;
    /// <summary>
    /// Raised when the Attack2 attack finishes; nothing in this class clears it except Start.
    /// </summary>
    public static bool pespecial;
    /// <summary>
    /// Another script can set this to knock the fighter down for 10 damage; Update clears it on its
    /// next frame.
    /// </summary>
    public static bool golpeextra = false;

    /// <summary>
    /// Damage per hit: 50 from the player's special, 20 from a beam, 10 from the toe or golpeextra,
    /// 5 from a hand.
    /// </summary>
    private float vida = 300;
    // Start is called before the first frame update
    void Start()
    {
        // Statics are not reset by a scene reload, so a request left from the last round is
        // dropped here.
        golpeextra = false;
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
        // The bar is reset to full health; vida2 then grows by each hit's damage.
        barravida3.vida = 300;
        barravida3.vida2 = 0;
        barravida3.vida3 = 256;
        barravida3.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;

        ataque = false;
        game3.cadena = String.Empty;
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
        if(vida > 0)
        {
            if (controlador3.perdio)
            {
                anim.CrossFade("Victory");
                // ganado keeps palomitaenemy from rising every frame while this branch repeats.
                if (ganado == false)
                {
                    game3.palomitaenemy++;
                    ganado = true;
                }

                // If palomitaenemy starts at 0, the first win loads scene 7 after raising round,
                // and a second win loads scene 4.
                if (game3.palomitaenemy > 1)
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
                        game3.round++;
                        game3.cadena = "YOU LOSE";
                        UnityEngine.SceneManagement.SceneManager.LoadScene(7);
                        tiempoperder = 0;
                    }
                }
            }
            else
            {
                // Handled before the rest of the frame. When the fighter is not down, this cancels
                // any attack, starts knockback and a knockdown, and deals 10 damage. The flag is
                // cleared either way, so a request made while the fighter is down is lost. The
                // attack timers are not zeroed here, unlike in OnCollisionEnter.
                if (golpeextra == true)
                {
                    if (caido == false)
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        ataque4 = false;
                        parado = false;
                        corriendo = false;
                        golpeado = false;
                        if (bmover == false)
                        {
                            bmover = true;
                        }
                        anim.CrossFade("recover");
                        caido = true;
                        vida = vida - 10;
                        barravida3.vida2 += 10;
                    }
                    golpeextra = false;
                }
                // Captured before movement; x is refreshed again after movement further down.
                x = transform.position.x;
                game3.xe = transform.position.x;
                if (bspuño == true)
                {
                    // The three effect flags share one tiemposonidos timer, and each spawned
                    // effect is destroyed about a second after its timer starts.
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // Applied even while the fighter is down; clearing the flag makes the 50 damage
                // count once.
                if (controlador3.pespecial == true)
                {
                    vida = vida - 50;
                    barravida3.vida2 += 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);
                    controlador3.pespecial = false;
                }
                // 0.1 units per frame, not scaled by Time.deltaTime: at 60 fps that is about 6
                // units in the second. Movement stops at x = 13.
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
                    if (tiempoenergia > 3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // The slash spawns 0.5 s after Attack1, 1 unit left and 2.5 up. Attack1 keeps
                // ataque2 set for 1.2 s, so the movement branches cannot clear slah before then.
                // The slash fires unless the fighter is hit or knocked down in that half second.
                if (slah == true)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 0.5f)
                    {
                        if (caido == false && golpeado == false)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x-1, transform.position.y + 2.5f, -9), sla.transform.rotation);
                        }
                        slah = false;
                    }
                }
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false && pespecialb == false)
                {
                    // Stands still only while 1 to 2 units to the right of game3.xw; otherwise it
                    // runs left 0.1 units per frame. For example, with xw = 5, x = 6.5 stands and
                    // x = 8 runs.
                    if (x < game3.xw + 2 && x > game3.xw + 1)
                    {
                        anim.CrossFade("Standby");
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
                // A new action is rolled only while the fighter stands in the band and is not in
                // its 1.2 s idle pause.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && corriendo == false && caido == false && golpeado == false && parado == false && pespecialb == false)
                {
                    // Above 0.6 gives Standby, 0.1–0.2 Roar, 0.2–0.3 Attack1, 0.4–0.5 Attack30 and
                    // 0.5–0.6 Attack2. Rolls of 0.3–0.4, at most 0.1, or exactly on a bound choose
                    // nothing, so another roll happens next frame. For example, 0.15 gives Roar.
                    accion = UnityEngine.Random.value;
                    if (accion > 0.6f)
                    {
                        anim.CrossFade("Standby");
                        parado = true;
                        slah = false;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("Roar");
                        ataque = true;
                        // Unlike the delayed projectile of the other enemy, the roar's projectile
                        // spawns on the same frame; ataque then holds the fighter for 2 s.
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x - 2, transform.position.y+1.3f, -10), spoder.transform.rotation);
                        slah = false;
                    }
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        anim.CrossFade("Attack1");
                        // Spawns the effect 2 units to the left, arms its destroy timer, and arms
                        // the slash only if none is pending.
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
                        anim.CrossFade("Attack30");
                        // Spawns its effect 2 units to the right; this attack never arms a slash.
                        pspatada = Instantiate(spatada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                        bpspatada = true;
                        ataque3 = true;
                        slah = false;
                    }
                    if (accion > 0.5f && accion < 0.6f)
                    {
                        if(pespecialb == false)
                        {
                            anim.CrossFade("Attack2");
                            ataque4 = true;
                            slah = false;
                        }
                    }
                }
                if (ataque == true)
                {
                    tiempoaccion += 1 * Time.deltaTime;
                    // The roar blocks movement and new actions for 2 s.
                    if (tiempoaccion > 2)
                    {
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
                    // Attack30 lasts 1 s, shorter than Attack1's 1.2 s.
                    if (tiempoa3 > 1)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                if (ataque4 == true)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    // At 1.4 s the projectile spawns once, and at 1.8 s pespecial is raised and
                    // the attack ends. A hit between those times cancels the attack, so the
                    // projectile exists but pespecial is never raised.
                    if (tiempoa4 > 1.4f && actip2 == false)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 2f, transform.position.y+1.5f, -10), spoder.transform.rotation);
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
                // Refreshed after movement so other scripts read this frame's final position.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;

                if (parado == true)
                {
                    tiempoparado += 1 * Time.deltaTime;
                    // The idle pause lasts 1.2 s before the next roll.
                    if (tiempoparado > 1.2f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                if (caido == true)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    // The knockdown lasts 2.2 s.
                    if (tiempocaido > 2.2f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }
                if (golpeado == true)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    // Hit stun lasts only 0.3 s, so the fighter returns to moving or attacking
                    // sooner than the other enemy.
                    if (tiempogolpeado > 0.3f)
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
            anim.CrossFade("Death");
            perdio = true;
        }
    }
    

    /// <summary>
    /// Damage by the colliding object's name. The toe always lands, even on a downed fighter, and
    /// it ends the knockdown. Hands and beams are ignored while the fighter is down.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Bip02_R_Toe0Nub")
        {
            // Any hit cancels the current attack and zeroes every attack timer, so a pending
            // projectile or pespecial is dropped.
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0; tiempoa2 = 0; tiempoa3 = 0; tiempoa4 = 0; actip2 = false;
            parado = false;
            corriendo = false;
            caido = false;
            tiempocaido = 0;
            anim.CrossFade("Beaten");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 2, -10), Sangremucha.transform.rotation);
            vida = vida - 10;
            barravida3.vida2 += 10;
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
            // Half the hand hits are blocked: 0.8 deals 5 damage with the Beaten clip, while 0.2
            // spawns the blocking effect and does no damage.
            escudo = UnityEngine.Random.value;
            if (escudo > 0.5f)
            {
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravida3.vida2 += 5;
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
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1.5f, -10), Sangrepokita.transform.rotation);
                vida = vida - 5;
                barravida3.vida2 += 5;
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
            // tiempomover is not reset, so a second beam during a knockback does not extend it.
            if (bmover == false)
            {
                bmover = true;
            }
            anim.CrossFade("recover");
            caido = true;
            vida = vida - 20;
            barravida3.vida2 += 20;
        }
    }
}
