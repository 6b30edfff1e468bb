/*
 * Runs the computer opponent that faces controlador. Each frame it walks toward the player's x in
 * game.xw, and once in range it rolls Random.value to pick standby or one of four timed attacks
 * that spawn effect prefabs. Collisions with named player body parts and beams take health. Hand
 * hits get a coin-flip guard. The static barravida bar counts damage upward in vida2. The opponent
 * reads controlador's static perdio and pespecial, and sets its own position, perdio and pespecial
 * as statics, which Start resets because they survive scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class enemy : MonoBehaviour {

    public Animation anim;
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder, spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder, pspoder2;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla ;

    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    private bool golpeado= false;

    private float tiempogolpeado = 0f;
    private float tiempocaido = 0f;
    private bool caido;

    /// <summary>
    /// Static position, readable from any script. x is taken before movement and again with y and z
    /// after it.
    /// </summary>
    public static float x = 0, y , z ;
    bool ataque = false;
    /// <summary>
    /// accion holds the roll that picks the next action.
    /// </summary>
    private float vida = 300f, accion;
    private bool accionactivada;
    private float tiempoaccion=0f, tiempoa2,tiempoa3,tiempoa4;
    private bool corriendo= false,actip2;
    private  float tiemposonidos=0f;
    private bool bsespada, bspuño,bpspatada;
    /// <summary>
    /// escudo holds the coin flip for each hand hit.
    /// </summary>
    private float escudo,tiempoparado,tiempoperder;
    private bool parado,slah;
    private float tiempomover,tiempogolpe;
    /// <summary>
    /// Public static, so other code can start the pushback. Start clears it because its value
    /// survives scene loads.
    /// </summary>
    public static bool bmover=false;
    /// <summary>
    /// Blocks walking and new action rolls for 1.6 seconds after the special fires.
    /// </summary>
    private bool pespecialb;
    private float tiempoespb;
    bool izq = false;
    public static bool perdio, pespecial;
    private bool energia;
    private float tiempoenergia;
    private bool ganado, ataque2, ataque3, ataque4;


	// Use this for initialization
	void Start () {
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
        // vida2 counts damage taken upward from 0, while the vida field here counts down from 300.
        // Each hit below changes both by the same amount.
        barravida.vida = 300;
        barravida.vida2 = 0;
        barravida.vida3 = 256;
        barravida.vidadec = 0;
        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game.cadena = string.Empty;
        vida = 300f;
        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;
        perdio = false;
    }
	
    void OnCollisionEnter(Collision collision)
    {
        // The toe hit has no caido check, so it still lands while the opponent is down. It cancels
        // every attack and its timer, then knocks the opponent down for 10 health.
        if (collision.gameObject.name == "Bip02_R_Toe0Nub")
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0f; tiempoa2 = 0f; tiempoa3 = 0f; tiempoa4 = 0f; actip2 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            anim.CrossFade("recover");
            caido = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 2f, -10f), Sangremucha.transform.rotation);
            vida -= 10;
            barravida.vida2 += 10;
        }

        // Coin flip: above 0.5 the hit lands for 5 health with the Beaten reaction and a 0.25
        // second stun. Otherwise the guard effect spawns and no health is lost. Example: 0.62
        // lands, and 0.4 is guarded.
        if (collision.gameObject.name == "Bip02_L_Hand" && !caido)
        {
            escudo = Random.value;
            if (escudo > .5f)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                ataque4 = false;
                tiempoaccion = 0f; tiempoa2 = 0f; tiempoa3 = 0f; tiempoa4 = 0f; actip2 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5;
                barravida.vida2 += 5;
            }
            else
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y + 0.1f, -10f), this.transform.rotation);
            }
        }

        // This hit is checked against the stun flag, while the left-hand hit is checked against
        // the knockdown flag.
        if (collision.gameObject.name == "Bip02_R_Hand" && !golpeado)
        {
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                ataque4 = false;
                tiempoaccion = 0f; tiempoa2 = 0f; tiempoa3 = 0f; tiempoa4 = 0f; actip2 = false;
                parado = false;
                corriendo = false;
                golpeado = false;
                anim.CrossFade("Beaten");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                vida -= 5;
                barravida.vida2 += 5;
            }
            else
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y + 0.1f, -10f), this.transform.rotation);
            }
        }
        // The beam knocks the opponent down for 20 health and starts the 1 second pushback to the
        // right.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && !caido)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            tiempoaccion = 0f; tiempoa2 = 0f; tiempoa3 = 0f; tiempoa4 = 0f; actip2 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            if (!bmover)
            {
                bmover = true;
            }
            anim.CrossFade("recover");
            caido = true;
            vida -= 20;
            barravida.vida2 += 20;
        }
    }

    // Update is called once per frame
    void Update () {
        // At zero health or less, the death branch at the end runs every frame instead.
        if (vida > 0)
        {
            // The round ends when the level-one player, controlador, sets its perdio flag.
            if (controlador.perdio)
            {
                anim.CrossFade("Victory");
                if (!ganado)
                {
                    game.palomitaenemy += 1;
                    ganado = true;
                }
                

                // Each branch waits 2 seconds on the Victory animation. When palomitaenemy exceeds
                // 1, scene 4 loads. Otherwise the round counter rises, YOU LOSE is stored and
                // scene 1 loads. The ganado latch adds only one point per round.
                if (game.palomitaenemy  > 1)
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(4);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game.round += 1;
                        game.cadena = "YOU LOSE";
                        SceneManager.LoadScene(1);
                        tiempoperder = 0;
                    }
                }                

            }
            else
            {
                // Taken before this frame's movement. game.xe is the value the player reads for
                // walking.
                x = this.transform.position.x; game.xe = this.transform.position.x;
                if (bspuño)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }

                }
                // The flag is cleared here, so each raise costs 50 health once. It knocks the
                // opponent down and leaves blood at z 11.33.
                if (controlador.pespecial)
                {
                    vida -= 50;
                    barravida.vida2 += 50;
                    anim.CrossFade("recover");
                    caido = true;
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f,11.33f), Sangrepokita.transform.rotation);
                    controlador.pespecial = false;
                }
                // Pushback: for 1 second the opponent moves 0.1 right per frame while x is below
                // 13.
                if (bmover)
                {
                    tiempomover += 1 * Time.deltaTime;
                    if (x < 13f)
                    {
                        this.transform.position = new Vector3(this.transform.position.x + 0.1f, this.transform.position.y, this.transform.position.z);

                    }
                    if (tiempomover > 1f)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }

                }
                if (pespecialb)
                {
                    tiempoespb += 1 * Time.deltaTime;
                    if (tiempoespb > 1.6f)
                    {
                        pespecialb = false;
                        tiempoespb = 0f;
                    }
                }
                // tiemposonidos is shared by the punch, sword and kick destroy timers, and each
                // reset restarts all of them.
                if (bsespada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }

                }
                if (bpspatada)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }
                if (energia)
                {
                    tiempoenergia += 1 * Time.deltaTime;
                    if (tiempoenergia > 3f)
                    {
                        
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // Set by the Roar attack. At 1.5 seconds sla spawns unless the opponent is down or
                // stunned. The idle and run branch clears slah, so the effect appears only if the
                // opponent is still busy when the timer ends.
                if (slah)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 1.5f)
                    {
                        if (!caido && !golpeado)
                        {
                            psla = Instantiate(sla, new Vector3(this.transform.position.x , this.transform.position.y+2f, -10f), sla.transform.rotation);
                        }
                        slah = false;
                    }
                }

                // With no action running, the opponent stands while x lies strictly between xw+1
                // and xw+2, and otherwise steps 0.1 left per frame. Example: with xw at 0, x 1.5
                // stands and x 4 runs.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !golpeado && !caido && !pespecialb)
                {
                    if (x < game.xw + 2f && x > game.xw + 1f)
                    {
                        anim.CrossFade("Standby");
                        corriendo = false; slah = false;
                    }

                    else
                    {
                        anim.CrossFade("run");
                        this.transform.position = new Vector3(this.transform.position.x - 0.1f, this.transform.position.y, this.transform.position.z);
                        corriendo = true; slah = false;
                    }

                }



                // Rolls only while standing in range, because running sets corriendo. Ranges:
                // above 0.7 standby, 0.1 to 0.2 Attack1, 0.2 to 0.3 Roar, 0.3 to 0.5 Attack20, 0.5
                // to 0.7 Attack2. A roll of 0.1 or less, or one that lands on a boundary, starts
                // nothing and the roll repeats next frame. Example: 0.35 picks Attack20.
                if (!ataque2 && !ataque3 && !ataque4 && !ataque && !parado && !corriendo && !caido && !golpeado && !pespecialb)
                {                    
                    accion = Random.value;
                    if (accion > 0.7f)
                    {
                        anim.CrossFade("Standby");
                        parado = true;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        anim.CrossFade("Attack1");
                        ataque = true;
                    }

                    // Roar spawns the kick and power effects behind the opponent's x, locks the
                    // opponent for 2 seconds through ataque2, and arms the delayed slash only if
                    // one is not already pending.
                    if (accion > 0.2f && accion < 0.3f)
                    {
                        anim.CrossFade("Roar");
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x -2f, this.transform.position.y , -10f), sespada.transform.rotation);
                        pspoder = Instantiate(spoder, new Vector3(this.transform.position.x -1f, this.transform.position.y + 1.3f, -10f), spoder.transform.rotation);
                        ataque2 = true;
                        bpspatada = true;
                        if (!slah)
                        {
                            slah = true;
                            tiempogolpe = 0f;
                        }

                    }

                    // Attack20 spawns the kick effect, and through ataque4 fires the special 1
                    // second later.
                    if (accion > 0.3f && accion < 0.5f)
                    {
                        anim.CrossFade("Attack20");
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x +2f, this.transform.position.y, -10.33f), sespada.transform.rotation);
                        bpspatada = true;
                        ataque4 = true;
                    }

                    // Attack2 only locks the opponent for 1 second and spawns nothing.
                    if (accion > 0.5f && accion < 0.7f && !pespecialb)
                    {
                        anim.CrossFade("Attack2");
                        ataque3 = true;
                    }
                }



                if (ataque)
                {
                    tiempoaccion += 1 * Time.deltaTime;
                    if (tiempoaccion > 1.2f)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }

                }
                if (ataque2)
                {
                    tiempoa2 += 1 * Time.deltaTime;
                    if (tiempoa2 > 2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    if (tiempoa3 > 1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                // At 1 second spoder2 spawns once, because actip2 latches. pespecial is raised and
                // pespecialb starts its 1.6 second lock. At 1.3 seconds the attack ends.
                if (ataque4)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    if (tiempoa4 > 1f && !actip2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x - 2f, this.transform.position.y +0.1f, -10f), spoder.transform.rotation);
                        pespecial = true;
                        pespecialb = true;
                        actip2 = true;
                    }
                    if (tiempoa4 > 1.3f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                    }
                }


                // Rewritten after movement, so these statics give the position at the end of the
                // frame.
                x = this.transform.position.x;
                y = this.transform.position.y;
                z = this.transform.position.z;

                // Standby lasts 2 seconds. While parado is set, no new action is rolled.
                if (parado)
                {
                    tiempoparado += 1 * Time.deltaTime;
                    if (tiempoparado > 2f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                // The opponent stays down for 1 second, far shorter than the player's 5.3 seconds.
                if (caido)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    if (tiempocaido > 1f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }

                }
                // The hand-hit stun lasts 0.25 seconds.
                if (golpeado)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    if (tiempogolpeado > .25f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
            }


        }
        else
        {
            // perdio is raised every frame once health is gone.
            anim.CrossFade("Death");
            perdio = true;
        }


    }
}
