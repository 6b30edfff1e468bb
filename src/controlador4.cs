/*
 * Runs the player fighter in one fight scene. Each frame it reads six on-screen FastControls
 * buttons, starts timed attacks that spawn effect prefabs and spend power, advances the timers
 * that clear those attack flags, and walks the fighter toward the opponent position held in
 * game4.xe. Health and power are kept twice, in vida and poder here and in the static barravidan4
 * bar, and each change updates both. Collisions with named enemy objects take health and set hit
 * or knockdown states. enemy4's static perdio and pespecial flags drive the win path and the
 * special damage.
 */
using UnityEngine;
using UnityEngine.UI;
using FastControls;
using UnityEngine.SceneManagement;

public class controlador4 : MonoBehaviour
{

    /// <summary>
    /// Source of the six buttons. When it is unassigned, Awake leaves every button field null.
    /// </summary>
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// Effect prefabs, each spawned by one action below. The matching private field with a p prefix
    /// holds the last spawned instance so that a timer can destroy it.
    /// </summary>
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder, spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    public GameObject spoder3,sla2;
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder, pspoder2 ;
    private GameObject pecubriendo;
    private GameObject pcaido;
    private GameObject psla;
    private GameObject pspoder3, psla2;

    private Vector2 PosicionInicial;
    [SerializeField]
    private float SwipMinY = 30; 
    [SerializeField]
    private float SwipMinX = 30;
    bool ataque = false;
    float tiempoataque = 0f;
    /// <summary>
    /// Public static copy of this fighter's x, readable from any script. It is rewritten each live
    /// frame before this frame's movement.
    /// </summary>
    public static float x = 0  , y, z;
    int palomita = 0;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    private bool golpeado;
    private bool slah;

    private float tiempogolpeado=0f;
    private float tiempocaido = 0f;
    private int golpe = 1;

    private bool caido = false, corriendo = false, cubriendo = false,cubrido=false;
    /// <summary>
    /// Starting health 300 and power 256 match the bar values that Start writes, so the bar and
    /// these fields begin in step.
    /// </summary>
    private float vida = 300f, poder = 256f,tiemposonidos=0f,tiempopoder=0f;
    /// <summary>
    /// Each flag marks a spawned sound or effect instance that waits for its 1 second destroy
    /// timer.
    /// </summary>
    private bool bsespada, bspuño, bpspatada;

    private float tiempoperder = 0f;
    /// <summary>
    /// Static, so these keep their values across SceneManager.LoadScene, and Start must clear them
    /// before a new round.
    /// </summary>
    public static bool perdio = false, pespecial;

    private float tiempogolpe = 0f, tiempogolpe2 = 0f;
    private bool slah2, ataque2, ataque3, ataque4;
    private float tiempoa1 = 0f, tiempoa2 = 0f, tiempoa3 = 0f, tiempoa4 = 0f;
    private bool sl, sl2;

    private FastControls.Button mButtonA;
    private FastControls.Button mButtonB;
    private FastControls.Button mButtonC;
    private FastControls.Button mButtonD;
    private FastControls.Button mButtonE;
    private FastControls.Button mButtonF;

    /// <summary>
    /// bmover starts true, so each round opens with the one-second walk left handled in Update.
    /// </summary>
    private bool bmover = true, ps2 = false, poderlanzado = false;
    private float tiempomover = 0f, tiempocubrio=0f;
    private bool sncaido = false,ganado=false;

    void Awake()
    {
        // Without a renderer every button stays null, and Update reads the buttons on each live
        // frame.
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

    // Use this for initialization
    void Start()
    {
        poderlanzado = false;
        ps2 = false;
        // The static fields of game4, barravidan4 and this class survive scene loads. Every round
        // therefore starts by resetting them, including the text set to YOU WIN before the fight
        // scene was reloaded.
        game4.cadena = string.Empty;
        ganado = false;
        tiempocubrio = 0f;
        sncaido = false;
        bmover = true;
        tiempomover = 0f;
        tiempogolpe2 = 0f;
        slah2 = false;
        sl2 = false;
        sl = false;
        ataque = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        pespecial = false;
        // The bar starts at 300 health, 0 in vida2 and 256 power, the same values as vida and
        // poder below.
        barravidan4.vida = 300;
        barravidan4.vida2 = 0;
        barravidan4.vida3 = 256;
        barravidan4.vidadec = 0;
        corriendo = false;
        golpe = 1;
        caido = false;
        golpeado = false;
        cubriendo = false;
        cubrido = false;
        tiempoperder = 0f;
        vida = 300f;
        poder = 256f;
        tiemposonidos = 0f;
        tiempopoder = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoataque = 0f;
        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Once health is zero or less, all of the per-frame logic below is skipped and the death
        // branch at the end runs instead.
        if (vida > 0)
        {
            // Win path. palomitawarrio is bumped once per round through the ganado latch, then the
            // scene changes after 2 seconds. A second win loads scene 2, and a first win reloads
            // the fight (scene 9) and adds a round.
            if (enemy4.perdio)
            {
                anim["idle"].speed = 3f;
                anim.CrossFade("idle");
                if (!ganado)
                {
                    game4.palomitawarrio++;
                    ganado = true;
                }
                
                if (game4.palomitawarrio>1)
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        SceneManager.LoadScene(2);
                        tiempoperder = 0;
                    }
                }
                else
                {
                    tiempoperder += 1 * Time.deltaTime;
                    if (tiempoperder > 2f)
                    {
                        game4.round += 1;
                        game4.cadena = "YOU WIN";
                        SceneManager.LoadScene(9);
                        tiempoperder = 0;
                    }
                }                
            }
            else
            {
                // This counter keeps running while power is full. After a long full stretch, the
                // first spend below 256 refills on the next frame: spend 50 from 256 and power
                // returns to 256 at once.
                tiempopoder += 1 * Time.deltaTime;
                // Refill of 50 every 5 seconds, capped at 256. At 230 it rises to 256.
                if (tiempopoder > 5f && poder < 256f)
                {
                    poder = Mathf.Min(poder + 50, 256f);
                    barravidan4.vida3 = Mathf.Min(barravidan4.vida3 + 50, 256);
                    tiempopoder = 0f;
                }
                // Both copies of x are taken before any movement this frame, so readers see the
                // position from the start of the frame.
                x = this.transform.position.x; game4.xw = this.transform.position.x;
                if (bspuño)
                {
                    // tiemposonidos is one counter shared by the punch, sword and kick destroy
                    // timers. The branch that first takes it past 1 second resets it.
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }

                }
                // For 1 second after a guard, collisions are ignored and button C cannot raise
                // another guard.
                if (cubrido)
                {
                    tiempocubrio += 1 * Time.deltaTime;
                    if (tiempocubrio > 1f)
                    {
                        cubrido = false;
                        tiempocubrio = 0f;
                    }
                }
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
                if (slah2)
                {
                    tiempogolpe2 += 1 * Time.deltaTime;
                    if (tiempogolpe2 > 0.2f && !sl2)
                    {
                       
                        psla2 = Instantiate(sla2, new Vector3(this.transform.position.x, this.transform.position.y + 2f, -10f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1f)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;
                    }
                }
                // Set by button D. At 0.5 seconds the sla effect spawns once, because sl latches,
                // and at 1 second slah and sl clear for the next use.
                if (slah)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 0.5f && !sl)
                    {
                        psla = Instantiate(sla, new Vector3(this.transform.position.x+0.5f, this.transform.position.y + 1f, -10f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1f)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;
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
                // The flag is cleared here, so each raise costs 80 health once. The cubrido guard
                // does not block this damage, and caido starts the same 5.3 second knockdown as a
                // collision.
                if (enemy4.pespecial)
                {
                    vida -= 80;
                    barravidan4.vida -= 80;
                    anim.CrossFade("recover");
                    caido = true;                    
                    enemy4.pespecial = false;
                }
                // Used at round start and after a BlackTrailMobile hit. For 1 second the fighter
                // moves 0.1 left per frame while x is above -11, which is about 6 units at 60
                // frames per second.
                if (bmover)
                {
                    tiempomover += 1 * Time.deltaTime;
                    if (x > -11f)
                    {
                        this.transform.position = new Vector3(this.transform.position.x - 0.1f, this.transform.position.y, this.transform.position.z);

                    }
                    if (tiempomover > 1f)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }

                }

                // Knockdown. After 1 second the scaido effect spawns once, because sncaido
                // latches. At 5.3 seconds it is destroyed and both caido and golpeado clear, so
                // attacks and walking resume.
                if (caido)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    if (tiempocaido > 1f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(this.transform.position.x + 2f, this.transform.position.y, -10f), sespada.transform.rotation);
                        sncaido = true;
                    }
                    if (tiempocaido > 5.3f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;
                        tiempocaido = 0;
                        sncaido = false;
                    }
                }
                // Hit stun from the spike and shield collisions blocks attacks and walking for 1.1
                // seconds.
                if (golpeado)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    if (tiempogolpeado > 1.1f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
                // Button F shot. The spoder projectile spawns once at 0.7 seconds, because
                // poderlanzado latches, and power is spent then. Setting bpspatada starts the
                // destroy timer of the kick effect spawned at the press. Example: with 100 power,
                // F is allowed, power drops to 50 at 0.7 seconds, and a further F is refused
                // because 50 is not above 50.
                if (ataque2)
                {
                    tiempoa2 += 1 * Time.deltaTime;
                    if (tiempoa2 > 0.7f && !poderlanzado)
                    {
                        pspoder = Instantiate(spoder, new Vector3(this.transform.position.x + 1f, this.transform.position.y + 1f, -10f), spoder.transform.rotation);
                        bpspatada = true;
                        poder -= 50;
                        barravidan4.vida3 -= 50;
                        poderlanzado = true;

                    }
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                        poderlanzado = false;
                    }
                }
                // The special holds the fighter for 4 seconds. Every collision check requires
                // !ataque3, so the fighter takes no collision damage during it. The two
                // projectiles spawn together 2.5 units ahead.
                if (ataque3)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    // The special fires once at 1.7 s and costs 150, which it needs to start.
                    if (tiempoa3 > 1.7f && !ps2)
                    {
                        pspoder3 = Instantiate(spoder3, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y + 0.1f, -10f), spoder3.transform.rotation);
                        pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y, -10f), spoder3.transform.rotation);
                        pespecial = true;
                        poder -= 150;
                        barravidan4.vida3 -= 150;
                        ps2 = true;                        
                    }
                    if (tiempoa3 > 4f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                        ps2 = false;
                    }
                }
                // The kick only locks other actions for 2.2 seconds. Its effect and the delayed
                // slash are handled by bpspatada and slah.
                if (ataque4)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    if (tiempoa4 > 2.2f)
                    {                        
                        ataque4 = false;
                        tiempoa4 = 0;
                    }
                }
                // With no action running, the fighter stands only while x lies strictly between
                // xe-2 and xe-1, and otherwise steps 0.1 right per frame. Example: with xe at 5, x
                // 3.5 stands, while x 2 or x 4.2 runs.
                if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    if (x > game4.xe - 2f && x < game4.xe - 1f)
                    {
                        anim.CrossFade("idle");
                        corriendo = false;
                    }
                    else
                    {
                        anim.CrossFade("run");
                        this.transform.position = new Vector3(this.transform.position.x + 0.1f, this.transform.position.y, this.transform.position.z);
                        corriendo = true;
                    }
                }



                // Shared by buttons B and E: both lock other actions for 1 second.
                if (ataque)
                {
                    tiempoataque += 1 * Time.deltaTime;
                    if (tiempoataque > 1f)
                    {
                        ataque = false;
                        tiempoataque = 0;
                    }
                }

                // The guard has no action lock, so it can start during attacks. It spawns
                // ecubriendo at the fighter and costs 20 power each time.
                if (mButtonC.isDown && !cubrido)
                {
                    pecubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10f), ecubriendo.transform.rotation);
                    cubrido = true;
                    poder -= 20;
                    barravidan4.vida3 -= 20;
                }

                // Buttons are checked in the order B, A, D, F, E. The first match sets an attack
                // flag that fails every later check, so at most one attack starts per frame.
                if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack2");
                    ataque = true;slah = false;
                }

                // Attack buttons that need power: the special 150, the shot more than 50. The power
                // itself is spent later, in the timed branches.
                if (mButtonA.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150f)
                {
                    anim.CrossFade("attack5");
                    ataque3 = true;
                }

                // Sets slah for the sla effect at 0.5 seconds, and marks the kick effect for the 1
                // second destroy timer.
                if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack4");
                    ataque4 = true;
                    golpe = 2;
                    pspatada = Instantiate(spatada, new Vector3(this.transform.position.x + 2f, this.transform.position.y, -10f), sespada.transform.rotation);
                    bpspatada = true;
                    slah = true;
                }                

                // The kick effect spawns now, but its destroy timer starts only when the shot
                // fires at 0.7 seconds.
                if (mButtonF.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50f)
                {
                    anim.CrossFade("attack3");
                    ataque2 = true;
                    golpe = 4;
                    pspatada = Instantiate(spatada, new Vector3(this.transform.position.x + 2f, this.transform.position.y, -10f), sespada.transform.rotation);
                }

                // The sword effect spawns 2 units ahead and is destroyed by the shared sound timer
                // after 1 second.
                if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("attack1");
                    ataque = true;
                    golpe = 1;
                    psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2f, this.transform.position.y, -10f), sespada.transform.rotation);
                    bsespada = true;
                }
            }
        }
        else
        {
            // This runs every frame while health is zero or less, so perdio stays raised for
            // enemy4.
            anim.CrossFade("death");
            perdio = true;
        }

    }

    /// <summary>
    /// Hits are matched by GameObject name. Names ending in (Clone) match instantiated copies,
    /// because Unity appends that text to them.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // The spike hit cancels every attack, plays death as the hit reaction, starts the 1.1
        // second stun, leaves blood and takes 10 health. A guard, a knockdown or the special
        // prevents it.
        if (collision.gameObject.name == "SPKIKES_BOWL" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("death");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
            vida -= 10;
            barravidan4.vida -= 10;            
        }
        // Same as the spike hit, but it takes 15 health.
        if (collision.gameObject.name == "DARKNESS_WARLORD_SHIELD" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("death");
            golpeado = true;
            pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
            vida -= 15;
            barravidan4.vida -= 15;			
        }
        // The guard blocks this hit too. It knocks the fighter down and starts the knockback.
        if (collision.gameObject.name == "BlackTrailMobile(Clone)" && !caido && !cubrido && !ataque3)
        {
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("recover");
            caido = true;
            vida -= 50;
            barravidan4.vida -= 50;
            bmover = true;
        }
    }
}
