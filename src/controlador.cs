/*
 * Runs one player fighter frame by frame: six on-screen FastControls buttons start attacks, a
 * guard and power moves, and a set of bool flags, each paired with a float timer, carries every
 * action through its timed steps and spawns effect prefabs along the way. Health and power live in
 * vida and poder, and every change is applied to barravida.vida and barravida.vida3 too, so the
 * HUD follows. Update reads enemy.perdio, enemy.pespecial and game.xe to decide winning, taking
 * the enemy's special and approaching, while OnCollisionEnter applies hits from objects named in
 * its checks. Awake must find the buttons before Update polls them.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlador : MonoBehaviour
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
	GameObject psespada;
	GameObject pspuño;
	GameObject pspatada;
	GameObject pspoder;
	GameObject pspoder2;
	GameObject pecubriendo;
	GameObject pcaido;
	GameObject psla;
	GameObject pspoder3;
	GameObject psla2;
	Vector2 PosicionInicial;
	[SerializeField] private float SwipMinY;
	[SerializeField] private float SwipMinX;
	bool ataque=false;
	float tiempoataque = 0;
	/// <summary>
	/// Static copy of this fighter's x, refreshed each live frame and used by the run/idle window
	/// and the left-step bound.
	/// </summary>
	public static float x =0;
	public static float y =0;
	public static float z =0;
	int palomita=0;
	public GameObject Sangrepokita;
	public GameObject Sangremucha;
	public GameObject Sangremaso;
	GameObject pSangrepokita;
	GameObject pSangreMucha;
	GameObject psangremaso;
	int golpe=1;
	bool golpeado=false;
	float tiempogolpeado = 0;
	/// <summary>
	/// Starts at 300 and 256, the widths of the HUD health and power bars, which the mirrored
	/// barravida values drive.
	/// </summary>
	float vida =300;
	float poder=256;
	float tiempocaido = 0;
	bool caido=false;
	bool corriendo=false;
	bool cubriendo=false;
	bool cubrido=false;
	float tiempocubrio=0;
	float tiemposonidos=0;
	bool bsespada=false;
	bool bspuño=false;
	bool bpspatada=false;
	float tiempopoder = 0;
	float tiempoperder = 0;
	/// <summary>
	/// Set on every frame once vida reaches 0 or below; Start clears it.
	/// </summary>
	public static bool perdio=false;
	public static bool pespecial=false;
	bool slah=false;
	bool slah2=false;
	float tiempogolpe=0;
	float tiempogolpe2=0;
	bool ataque2 = false;
	bool ataque3 = false;
	bool ataque4 = false;
	float tiempoa1=0;
	float tiempoa2=0;
	float tiempoa3=0;
	float tiempoa4=0;
	private bool sl=false;
	private bool sl2=false;
	private bool ganado=false;
	//mover
	bool bmover=true;
	float tiempomover=0;
	private FastControls.Button mButtonA;
	private FastControls.Button mButtonB;
	private FastControls.Button mButtonC;
	private FastControls.Button mButtonD;
	private FastControls.Button mButtonE;
	private FastControls.Button mButtonF;
	bool sncaido= false;
	bool ps2=false;
	bool poderlanzado=false;

	/// <summary>
	/// Buttons are looked up by name only when a renderer is assigned; otherwise they stay null.
	/// </summary>
	private void Awake()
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

	/// <summary>
	/// Restores every flag, timer and the shared barravida values on each scene load, since static
	/// fields keep their values across loads.
	/// </summary>
	void Start ()
	{
		poderlanzado=false;
		ps2=false;
		game.cadena=string.Empty;
		ganado = false;
		tiempocubrio = 0;
		sncaido= false;
		bmover =true;
		tiempomover=0;
		tiempogolpe2=0;
		slah2=false;
		sl2=false;
		sl=false;
		ataque=false;
		ataque2=false;
		ataque3=false;
		ataque4=false;
		pespecial=false;
		barravida.vida =300;
		barravida.vida2=0;
		barravida.vida3=256;
		barravida.vidadec=0;
		corriendo=false;
		golpe=1;
		caido=false;
		golpeado=false;
		cubriendo=false;
		cubrido=false;
		tiempoperder=0;
		vida=300;
		poder=256;
		tiemposonidos=0;
		tiempopoder=0;
		tiempocaido=0;
		tiempogolpeado=0;
		tiempoataque=0;
		perdio = false;
	}
	
	void Update ()
	{
		// At vida 0 or below the else branch plays the dead animation and sets perdio, skipping
		// all input.
		if(vida>0){
			if(enemy.perdio==true){
				anim.CrossFade("standing");
				// The win branch runs every frame, so ganado keeps the win counter from rising
				// more than once per scene.
				if(ganado==false){		
					game.palomitawarrio++;
					ganado=true;
				}

				// After the increment, more than one win waits 3 seconds and loads scene 7;
				// otherwise after 2 seconds the round is advanced, "YOU WIN" is stored in
				// game.cadena and scene 1 loads. E.g. going from 1 to 2 wins takes the scene 7
				// path.
				if(game.palomitawarrio>1){
					tiempoperder=tiempoperder+1*Time.deltaTime;
					if(tiempoperder>3){
						SceneManager.LoadScene(7);
						tiempoperder=0;
					}
				}else {
					tiempoperder=tiempoperder+1*Time.deltaTime;
					if(tiempoperder>2){
						game.round=game.round+1;
						game.cadena="YOU WIN";
						SceneManager.LoadScene(1);
						tiempoperder=0;
					}
				}
				
			}else{
				tiempopoder=tiempopoder+1*Time.deltaTime;
				// Power refills 50 every 5 seconds while under 256, and stops at 256: 226
				// becomes 256.
				if(tiempopoder>5 && poder<256){
					poder=Mathf.Min(poder+50, 256);
					barravida.vida3=Mathf.Min(barravida.vida3+50, 256);
					tiempopoder=0;
				}
				x = this.transform.position.x;
				game.xw=this.transform.position.x;
				// One tiemposonidos timer serves the punch, sword and kick sounds; each active
				// flag adds deltaTime to it, and the first block to pass 1 second destroys its
				// sound and resets it to 0.
				if(bspuño==true){
					tiemposonidos=tiemposonidos+1*Time.deltaTime;
					if(tiemposonidos>1){
						Destroy(pspuño);
						bspuño=false;
						tiemposonidos=0;
					}
				}
				// The guard window lasts 1 second; while cubrido is true no new guard spawns and
				// collision hits are ignored.
				if(cubrido==true){
					tiempocubrio=tiempocubrio+1*Time.deltaTime;
					if(tiempocubrio>1){
						cubrido=false;
						tiempocubrio=0;
					}
				}
				if(bsespada==true){
					tiemposonidos=tiemposonidos+1*Time.deltaTime;
					if(tiemposonidos>1){
						Destroy(psespada);
						bsespada=false;
						tiemposonidos=0;
					}
				}
				if(slah2==true){
					tiempogolpe2=tiempogolpe2+1*Time.deltaTime;
					
					if(tiempogolpe2>0.2f && sl2==false){
						psla2=Instantiate(sla2, new Vector3(this.transform.position.x, this.transform.position.y+2, -10),	sla.transform.rotation);
						sl=true;
					}
					if(tiempogolpe2>1){
						tiempogolpe2=0;
						slah2=false;
						sl2=false;
					}
				}
				// Started by button D: after 0.5 seconds sla is spawned once, with sl as the
				// guard, and at 1 second the flags are cleared.
				if(slah==true){
					tiempogolpe=tiempogolpe+1*Time.deltaTime;
					
					if(tiempogolpe>0.5f && sl==false){
						psla=Instantiate(sla, new Vector3(this.transform.position.x+0.5f, this.transform.position.y+1, -10),	sla.transform.rotation);
						sl=true;
					}
					if(tiempogolpe>1){
						tiempogolpe=0;
						slah=false;
						sl=false;
					}
				}
				if(bpspatada==true){
					tiemposonidos=tiemposonidos+1*Time.deltaTime;
					if(tiemposonidos>1){
						Destroy(pspatada);
						bpspatada=false;
						tiemposonidos=0;
					}
				}
				// Consumed here and reset right away, so each enemy special costs 60 health once
				// and starts the knockdown; the guard does not stop it.
				if(enemy.pespecial==true){
					vida=vida-60;
					barravida.vida=barravida.vida-60;
					anim.CrossFade("recover");
					caido=true;
					enemy.pespecial=false;
				}
				
				// For 1 second after Start or after a photon shot the fighter steps left 0.1 per
				// frame while x is above -11; the step is per frame, not scaled by time.
				if(bmover==true){
					tiempomover=tiempomover+1*Time.deltaTime;
					if(x>-11){
						this.transform.position = new Vector3(this.transform.position.x-0.1f,this.transform.position.y,this.transform.position.z);
					}
					if(tiempomover>1){
						bmover=false;
						tiempomover=0;
					}
				}
				// A knockdown lasts 2 seconds: at 1 second the scaido effect spawns once, guarded
				// by sncaido, and at 2 seconds it is destroyed and golpeado is cleared too.
				if(caido==true){
					tiempocaido=tiempocaido+1*Time.deltaTime;
					if(tiempocaido>1 && sncaido==false){
						pcaido=Instantiate(scaido, new Vector3(this.transform.position.x+2, this.transform.position.y, -10),	sespada.transform.rotation);
						sncaido=true;
					}
					if(tiempocaido>2){
						Destroy(pcaido);
						caido=false;
						golpeado=false;
						tiempocaido=0;
						sncaido=false;
					}
				}
				if(golpeado==true){
					tiempogolpeado=tiempogolpeado+1*Time.deltaTime;
					if(tiempogolpeado>1.1f){
						golpeado=false;
						tiempogolpeado=0;
					}
				}
				// Started by button F: at 0.7 seconds spoder spawns once, guarded by poderlanzado,
				// costing 50 power; setting bpspatada starts the one-second removal of the
				// pspatada made by that button. The move ends at 1.2 seconds.
				if(ataque2==true){
					tiempoa2=tiempoa2+1*Time.deltaTime;
					
					if(tiempoa2>0.7f && poderlanzado==false){
						pspoder=Instantiate(spoder, new Vector3(this.transform.position.x+1, this.transform.position.y+1, -10),	spoder.transform.rotation);
						bpspatada=true;
						poder=poder-50;
						barravida.vida3=barravida.vida3-50;
						poderlanzado=true;
					}
					if(tiempoa2>1.2f){
						ataque2=false;
						tiempoa2=0;
						poderlanzado=false;
					}
				}
				if(ataque3==true){
					tiempoa3=tiempoa3+1*Time.deltaTime;
					// ps2 makes the special spawn and its 150 power cost happen once; the button
					// needs at least 150.
					if(tiempoa3>1 && ps2==false){
						pspoder3=Instantiate(spoder3, new Vector3(this.transform.position.x+1.5f, this.transform.position.y+0.1f, -10),	spoder3.transform.rotation);
						pspoder2=Instantiate(spoder2, new Vector3(this.transform.position.x+1.5f, this.transform.position.y, -10),	spoder3.transform.rotation);
						pespecial=true;
						poder=poder-150;
						barravida.vida3=barravida.vida3-150;
						ps2=true;
					}
					if(tiempoa3>1.2f){
						ataque3=false;
						tiempoa3=0;
						ps2=false;
					}
				}
				if(ataque4==true){
					tiempoa4=tiempoa4+1*Time.deltaTime;
					if(tiempoa4>1.1f){
						ataque4=false;
						tiempoa4=0;
					}
				}
				// With no action running, the fighter idles only while x is strictly between
				// game.xe - 2 and game.xe - 1; e.g. with xe = 5 that is x in (3, 4). Outside that
				// window it runs right 0.1 per frame.
				if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false){
					if(x>game.xe-2 && x<game.xe-1){
						anim.CrossFade("idle");
						corriendo=false;
					}else{
						anim.CrossFade("run");
						this.transform.position = new Vector3(this.transform.position.x+0.1f,this.transform.position.y,this.transform.position.z);
						corriendo=true;
					}
				}
				if(ataque==true){
					tiempoataque=tiempoataque+1*Time.deltaTime;
					if(tiempoataque>1){
						ataque=false;
						tiempoataque=0;
					}
				}
				
				// The guard spawns once per cubrido window and costs 20 power each time.
				if(mButtonC.isDown)
				{
					if(cubrido==false){
						pecubriendo=Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y, -10),	ecubriendo.transform.rotation);
						cubrido=true;
						poder=poder-20;
						barravida.vida3=barravida.vida3-20;
					}
				}

				// Attack1 only sets ataque for one second and clears slah; it spawns nothing.
				if(mButtonB.isDown){
					if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false){
						anim.CrossFade("attack1");
						ataque=true;
						slah=false;
					}
				}
				
				if(mButtonA.isDown){
					// Needs at least 150 power, the amount the special takes at 1 second.
					if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false && poder>=150){
						anim.CrossFade("attack3");
						ataque3=true;
					}
				}

				// Ataque4 lasts 1.1 seconds; the kick sound starts now and slah schedules the
				// delayed slash.
				if(mButtonD.isDown){
					if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false){
						anim.CrossFade("attack2");
						ataque4=true;
						golpe=2;
						pspatada=Instantiate(spatada, new Vector3(this.transform.position.x+2, this.transform.position.y, -10),	sespada.transform.rotation);
						bpspatada=true;
						slah=true;
					}
				}

				// Needs power strictly above 50; the 50 is taken at 0.7 seconds.
				if(mButtonF.isDown){
					if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false && poder>50){
						anim.CrossFade("attack3");
						ataque2=true;
						golpe=4;
						pspatada=Instantiate(spatada, new Vector3(this.transform.position.x+2, this.transform.position.y, -10),	sespada.transform.rotation);

					}
				}

				// Sword attack: sets ataque for one second and starts the sword sound's one-second
				// timer.
				if(mButtonE.isDown){
					if(ataque==false && ataque2==false && ataque3==false && ataque4==false && golpeado==false && caido==false){
						anim.CrossFade("attack3");
						ataque=true;
						golpe=1;
						psespada=Instantiate(sespada, new Vector3(this.transform.position.x+2, this.transform.position.y, -10),	sespada.transform.rotation);
						bsespada=true;
					}
				}
			}
		}else{
			anim.CrossFade("dead");
			perdio=true;
		}

	}
	/// <summary>
	/// Hits only land while not knocked down, not guarding and not in the special (ataque3). Box03
	/// or Box04 take 15 each, cancel all attacks and start the 1.1-second golpeado stun; e.g. 300
	/// becomes 285.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.name=="Box03" && caido==false && cubrido==false && ataque3==false){
			ataque=false;
			ataque2=false;
			ataque3=false;
			ataque4=false;
			caido=false;
			anim.CrossFade("hit");
			golpeado=true;
			pSangrepokita=Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y+1, -10),	Sangrepokita.transform.rotation);
			vida=vida-15;
			barravida.vida=barravida.vida-15;
		}
		if(collision.gameObject.name=="Box04" && caido==false && cubrido==false && ataque3==false){
			ataque=false;
			ataque2=false;
			ataque3=false;
			ataque4=false;
			caido=false;
			anim.CrossFade("hit");
			golpeado=true;
			pSangrepokita=Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y+1, -10),	Sangrepokita.transform.rotation);
			vida=vida-15;
			barravida.vida=barravida.vida-15;
		}

		// The shot takes 40 health, e.g. 300 to 260, knocks the fighter down and restarts the
		// one-second leftward step through bmover.
		if(collision.gameObject.name=="PhotonShotMobile(Clone)"){
			// The guard (cubrido) blocks it, as it blocks the melee hits.
			if(caido==false && cubrido==false && ataque3==false){
				ataque=false;
				ataque2=false;
				ataque3=false;
				ataque4=false;
				golpeado=false;
				anim.CrossFade("recover");
				caido=true;
				vida=vida-40;
				barravida.vida=barravida.vida-40;
				bmover=true;
			}
		}
		
	}
}
