/*
 * Drives a fighter in a Unity scene from six on-screen buttons while it walks toward its opponent
 * on its own. Start resets the local state and the shared static bars. Each Update then advances
 * the frame timers for attacks, knockdowns and spawned effects before it reads the buttons, so a
 * move that ends in a frame can be started again in that same frame. OnCollisionEnter applies
 * damage from named weapon objects and sets the same flags that Update later times out. Vida and
 * poder are kept in step with the static barravida2.vida and barravida2.vida3, and the static
 * flags are read by the opponent's code.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador2 : MonoBehaviour {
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
	/// These hold the spawned clones. Only pspuño, psespada, pspatada and pcaido are destroyed by
	/// this class, each after its own timer runs out.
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
	private Vector2 PosicionInicial;
	[SerializeField]
	private float SwipMinY;
	[SerializeField]
	private float SwipMinX;
	private bool ataque;
	private float tiempoataque;
	private int golpe = 1;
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
	public static float y;
	public static float z;
	public static float x= 0;
	private bool corriendo;
	private int palomita;
	/// <summary>
	/// Health and power start at 300 and 256. Every change to them is also applied to
	/// barravida2.vida or barravida2.vida3, so the bars show the same values.
	/// </summary>
	private float vida=300;
	private float poder = 256;
	private bool cubriendo;
	private bool cubrido;
	/// <summary>
	/// Punch, sword and kick effects share this one timer. When two of them are active, both add
	/// deltaTime to it, so it counts twice as fast, and the first to pass 1 second resets it for
	/// the other.
	/// </summary>
	private float tiemposonidos;
	private bool bsespada;
	private bool bspuño;
	private bool bpspatada;
	private float tiempopoder;
	private float tiempoperder;
	/// <summary>
	/// Goes true on every frame once vida reaches zero or below. Start clears it again.
	/// </summary>
	public static bool perdio;
	public static bool pespecial;
	private bool slah;
	private bool slah2;
	private float tiempogolpe;
	private float tiempogolpe2;
    private bool ataque2;
    private bool ataque3;
    private bool ataque4;
	private float tiempoa1;
	private float tiempoa2;
	private float tiempoa3;
	private float tiempoa4;
	private bool sl;
	private bool sl2;
	private bool bmover;
	private float tiempomover;
	private bool sncaido;
	private FastControls.Button mButtonA;
	private FastControls.Button mButtonB;
	private FastControls.Button mButtonC;
	private FastControls.Button mButtonD;
	private FastControls.Button mButtonE;
	private FastControls.Button mButtonF;
	private bool ps2;
	private float tiempocubrio;
	private bool ganado;
	private bool poderlanzado;
	
    // Use this for initialization
	private void Awake()
	{
		// Without a renderer the buttons stay null, and the button reads in Update need them.
		if (fastControlsRenderer != null)
		{
			this.mButtonA = this.fastControlsRenderer.GetButtonByName("ButtonA");
			this.mButtonB = this.fastControlsRenderer.GetButtonByName("ButtonB");
			this.mButtonC = this.fastControlsRenderer.GetButtonByName("ButtonC");
			this.mButtonD = this.fastControlsRenderer.GetButtonByName("ButtonD");
			this.mButtonE = this.fastControlsRenderer.GetButtonByName("ButtonE");
			this.mButtonF = this.fastControlsRenderer.GetButtonByName("ButtonF");

		}
	}


    void Start()
	{
		poderlanzado = false;
		ps2 = false;
		// These statics are reset here because they are not part of this object's own lifetime.
		game2.cadena = string.Empty;
		ganado = false;
		tiempocubrio = 0;
		sncaido = false;
		bmover = true;
	    tiempomover = 0;
		tiempogolpe2 = 0;
		slah2 = false;
		sl2 = false;
		sl = false;
		ataque = false;
        ataque2 = false;
        ataque3 = false;
		ataque4 = false;
		pespecial = false;
		barravida2.vida = 300;
		barravida2.vida2 = 0;
		barravida2.vida3 = 256;
		barravida2.vidadec = 0;
		corriendo = false;
		golpe = 1;
		caido = false;
		golpeado = false;
		cubriendo = false;
		cubrido = false;
		tiempoperder = 0;
		vida = 300;
		poder = 256;
		tiemposonidos = 0;
		tiempopoder = 0;
		tiempocaido = 0;
		tiempogolpeado = 0;
		tiempoataque = 0;
		perdio = false;
    }
    // Update is called once per frame
	void Update()
	{
		// While vida is above zero the round goes on. Otherwise the else branch only plays the
		// dead animation.
		if (vida > 0)
		{
			if (enemy2.perdio)
			{

				anim.CrossFade("standing");
				// Ganado lets the win count go up only once, even though this branch runs on every
				// frame after the win.
				if (!ganado)
				{
					game2.palomitawarrio++;
					ganado = true;
				}
				// After a first win the count is 1, so 2 seconds later the round goes up and scene
				// 3 loads. At a count of 2 or more, scene 5 loads after 3 seconds.
				if (game2.palomitawarrio > 1)
				{
					tiempoperder += 1 * Time.deltaTime;
					if (tiempoperder > 3)
					{
						SceneManager.LoadScene(5);
						tiempoperder = 0;
					}
				}
				else
				{
					tiempoperder += 1 * Time.deltaTime;
					if (tiempoperder > 2)
					{
						game2.round++;
						game2.cadena = "YOU WIN";
						SceneManager.LoadScene(3);
						tiempoperder = 0;
					}
				}



			}
			else
			{
				// The timer keeps counting while power is full and only resets when power is
				// added, so the first drop after a long wait refills at once.
				tiempopoder += 1 * Time.deltaTime;
				// Every 5 seconds power gains 50 until it reaches 256, so 240 becomes 256. The bar
				// (barravida2.vida3) moves by the same amount.
				if (tiempopoder > 5 && poder < 256)
				{
					poder = Mathf.Min(poder + 50, 256);
					barravida2.vida3 = Mathf.Min(barravida2.vida3 + 50, 256);
					tiempopoder = 0;
				}
				// The x position is published every frame, and the idle check below reads it.
				x = transform.position.x;
				game2.xw = transform.position.x;
				if (bspuño)
				{
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(pspuño);
						bspuño = false;
						tiemposonidos = 0;
					}
				}
				// Cubrido lasts 1 second after a guard. During that time button C cannot guard
				// again, and collisions do no damage.
				if (cubrido)
				{
					tiempocubrio += 1 * Time.deltaTime;
					if (tiempocubrio > 1)
					{
						cubrido = false;
						tiempocubrio = 0;
					}
				}

				if (bsespada)
				{
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(psespada);
						bsespada = false;
						tiemposonidos = 0;
					}
				}

				if (slah2)
				{
					tiempogolpe2 += 1 * Time.deltaTime;
					if (tiempogolpe2 > .2 && !sl2)
					{
						psla2 = Instantiate(sla2, new Vector3(this.transform.position.x, this.transform.position.y + 2, -10), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe2 > 1)
					{
						tiempogolpe2 = 0;
						slah2 = false;
						sl2 = false;
					}
				}
				// Slah is set by button D. Half a second later it spawns the sla effect once, with
				// sl as the guard, and it clears at 1 second.
				if (slah)
				{
					tiempogolpe += 1 * Time.deltaTime;
					if (tiempogolpe > .5 && !sl)
					{
						psla = Instantiate(sla, new Vector3(this.transform.position.x + .5f, this.transform.position.y + 1, -10), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe > 1)
					{
						tiempogolpe = 0;
						slah = false;
						sl = false;
					}
				}
				if (bpspatada)
				{
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1)
					{
						Destroy(pspatada);
						bpspatada = false;
						tiemposonidos = 0;
					}
				}
				// This hit is read from the opponent and cleared at once, so it counts one time.
				// It costs 60 and ignores the guard.
				if (enemy2.pespecial)
				{
					vida -= 60;
					barravida2.vida -= 60;
					anim.CrossFade("recover");
					caido = true;
					enemy2.pespecial = false;
				}
				// Pushes the fighter left by 0.1 per frame for 1 second, down to x of -11. Bmover
				// starts true, so in the first second this cancels the 0.1 run step, unless the
				// fighter is idling.
				if (bmover)
				{
					tiempomover += 1 * Time.deltaTime;
					if (x > -11)
					{
						transform.position = new Vector3(transform.position.x - .1f, transform.position.y, transform.position.z);
					}
					if (tiempomover > 1)
					{
						bmover = false;
						tiempomover = 0;
					}
				}
				// A knockdown lasts 2 seconds and spawns the fall effect once at 1 second, guarded
				// by sncaido. Its end also clears golpeado.
				if (caido)
				{
					tiempocaido += 1 * Time.deltaTime;

					if (tiempocaido > 1 && !sncaido)
					{
						pcaido = Instantiate(scaido, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
						sncaido = true;
					}
					if (tiempocaido > 2)
					{
						Destroy(pcaido);
						caido = false;
						golpeado = false;
						tiempocaido = 0;
						sncaido = false;
					}
				}
				// A hit locks out new moves and walking for 1.1 seconds.
				if (golpeado)
				{
					tiempogolpeado += 1 * Time.deltaTime;
					if (tiempogolpeado > 1.1)
					{
						golpeado = false;
						tiempogolpeado = 0;
					}
				}

				// Move F launches its projectile once at 0.7 seconds and pays 50 power.
				// Poderlanzado stops it from firing again before the move ends at 1.2 seconds.
				if (ataque2)
				{
					tiempoa2 += 1 * Time.deltaTime;
					if (tiempoa2 > .7 && !poderlanzado)
					{
						pspoder = Instantiate(spoder, new Vector3(this.transform.position.x + 1, this.transform.position.y + 1, -10), spoder.transform.rotation);
						bpspatada = true;
						poder -= 50;
						barravida2.vida3 -= 50;
						poderlanzado = true;
					}
					if (tiempoa2 > 1.2)
					{
						ataque2 = false;
						tiempoa2 = 0;
						poderlanzado = false;
					}
				}
				if (ataque3)
				{
					tiempoa3 += 1 * Time.deltaTime;
					// The special spawns both effects at 1 second, costs 150 and raises pespecial
					// for the enemy to read; ps2 keeps it to once per move. Starting it needs the
					// 150 power.
					if (tiempoa3 > 1 && !ps2)
					{
						pspoder3 = Instantiate(spoder3, new Vector3(this.transform.position.x + 1.5f, this.transform.position.y + .1f, -10), spoder3.transform.rotation);
						pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x + 1.5f, this.transform.position.y, -10), spoder3.transform.rotation);
						pespecial = true;
						poder -= 150;
						barravida2.vida3 -= 150;
						ps2 = true;
					}
					if (tiempoa3 > 1.2)
					{
						ataque3 = false;
						tiempoa3 = 0;
						ps2 = false;
					}
				}
				// Move D only has its timer here. Its effects are spawned when the button is
				// pressed.
				if (ataque4)
				{
					tiempoa4 += 1 * Time.deltaTime;

					if (tiempoa4 > 1.1)
					{
						ataque4 = false;
						tiempoa4 = 0;
					}
				}

				// Walking is automatic whenever no move, hit or knockdown is active. With xe at 5,
				// the fighter idles for x between 3 and 4, exclusive, and otherwise runs right by
				// 0.1 per frame.
				if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
				{
					if (x > game2.xe - 2 && x < game2.xe - 1)
					{
						anim.CrossFade("idle");
						corriendo = false;

					}
					else
					{
						anim.CrossFade("run");
						transform.position = new Vector3(transform.position.x + .1f, transform.position.y, transform.position.z);
						corriendo = true;
					}
				}


				// Buttons B and E both use this flag, which lasts 1 second.
				if (ataque)
				{
					tiempoataque += 1 * Time.deltaTime;
					if (tiempoataque > 1)
					{
						ataque = false;
						tiempoataque = 0;
					}
				}



				// The guard does not check other flags or the power left. Each press while cubrido
				// is false costs 20.
				if (mButtonC.isDown && !cubrido)
				{
					pecubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10), ecubriendo.transform.rotation);
					cubrido = true;
					poder -= 20;
					barravida2.vida3 -= 20;
				}
				// Every attack button needs the same clear state: no move, hit or knockdown in
				// progress. So only one move runs at a time.
				if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
				{
					anim.CrossFade("attack1");
					ataque = true;
					slah = false;
				}
				// Button A needs the special's 150 power; F needs more than 50.
				if (mButtonA.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder >= 150)
				{
					anim.CrossFade("attack3");
					ataque3 = true;
				}
				if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
				{
					anim.CrossFade("attack2");
					ataque4 = true;
					golpe = 2;
					pspatada = Instantiate(spatada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
					bpspatada = true;
					slah = true;
				}
				if (mButtonF.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && poder > 50)
				{
					anim.CrossFade("attack3");
					ataque2 = true;
					golpe = 4;
					pspatada = Instantiate(spatada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
				}
				if (mButtonE.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
				{
					anim.CrossFade("attack3");
					ataque = true;
					golpe = 1;
					psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10), sespada.transform.rotation);
					bsespada = true;
				}
			}


		}
		else
		{
			// Death plays on every frame, and nothing in this class brings vida back above zero.
			anim.CrossFade("dead");
			perdio = true;
		}
    }
	void OnCollisionEnter(Collision collision)
	{
		// Axe hits do nothing during a knockdown, during the guard window or during the special.
		// Otherwise they cancel every move, cost 10 and start the 1.1 second hit lock.
		if(collision.gameObject.name=="wpn_axe" && !caido && !cubrido && !ataque3){
			ataque = false;
			ataque2 = false;
			ataque3 = false;
		    ataque4 = false;
			caido = false;
			anim.CrossFade("hit");
			golpeado = true;
			pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1, -10),Sangrepokita.transform.rotation);
			vida -= 10;
			barravida2.vida -= 10;
			
			
		}
		if (collision.gameObject.name == "ssss_wpn_axe" && !caido && !cubrido && !ataque3)
		{
			ataque = false;
			ataque2 = false;
			ataque3 = false;
			ataque4 = false;
			caido = false;
			anim.CrossFade("hit");
			golpeado = true;
			pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1, -10), Sangrepokita.transform.rotation);
			vida -= 10;
			barravida2.vida -= 10;


		}

		// The guard blocks the beam too. It costs 30 and knocks the fighter down.
		if (collision.gameObject.name == "ElectricBeam(Clone)" && !caido && !cubrido && !ataque3)
		{
			ataque = false;
			ataque2 = false;
			ataque3 = false;
		    ataque4 = false;
			golpeado = false;
			anim.CrossFade("recover");
			caido = true;
			vida -= 30;
			barravida2.vida -= 30;
			bmover = true;
		}
	}

	
}
