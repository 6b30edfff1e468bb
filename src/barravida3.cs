/*
 * Draws a fighting-game HUD with Unity's immediate-mode GUI, rebuilt on every OnGUI call: a player
 * bar, an enemy bar, portraits and a power bar. The fills come from the static fields vida, vida2
 * and vida3, and the counters game3.palomitaenemy and game3.palomitawarrio choose which extra
 * portraits show.
 */
using UnityEngine;

public class barravida3 : MonoBehaviour
{
	public GUIStyle barravida2g;			
	public GUIStyle barravida1;
	public Texture2D imagenfondo;
	public Texture2D imagenfrente;
	/// <summary>
	/// Width in pixels of the player's fill, out of 300; at 150 only the left half of the front
	/// image shows.
	/// </summary>
	public static int vida;
	public GUIStyle imgvs;
	public Texture2D imagenvs;
	public GUIStyle imgvs2;
	public Texture2D imagenvs2;
	public GUIStyle imgvs4;
	public Texture2D imagenvs4;
	public GUIStyle imgvs444;
	public Texture2D imagenvs444;
	public GUIStyle imgvs4444;
	public Texture2D imagenvs4444;
	public GUIStyle imgvs44;
	public Texture2D imagenvs44;
	public GUIStyle imgvs3;
	public Texture2D imagenvs3;
	public Texture2D imagenfondo2;
	public Texture2D imagenfrente2;
	public static bool enemigo = false;
	/// <summary>
	/// Left edge of the enemy fill; vidadec is 300 minus it, so at vida2 = 100 the fill is 200
	/// pixels wide, starting at x 100.
	/// </summary>
	public static int vida2;
	public static int vidadec = 0;
	public GUIStyle barravidan3;
	public Texture2D imagenfondo3;
	public Texture2D imagenfrente3;
	public static int modelo = 0;
	public static int vida3 = 256;
	
	void OnGUI()
	{

		//BARRA JUGADOR
		GUI.BeginGroup(new Rect(100, Screen.height / 5, 300, 40));
		GUI.Box(new Rect(0, 0, 300, 40), imagenfondo, barravida1);
		// The inner group clips the full 300-wide front box to vida pixels, so the image is cut
		// rather than squeezed.
		GUI.BeginGroup(new Rect(0, 0, vida, 40));
		GUI.Box(new Rect(0, 0, 300, 40), imagenfrente, barravida1);
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(0, Screen.height / 5 - 50, 100, 100));
		GUI.Box(new Rect(0, 0, 100, 100), imagenvs, imgvs);
		GUI.EndGroup();


		//BARRA ENEMIGO
		GUI.BeginGroup(new Rect(Screen.width - 300, Screen.height / 5, Screen.width, 40));
		GUI.Box(new Rect(0, 0, 300, 40), imagenfondo2, barravida2g);
		vidadec = 300 - vida2;
		// The box sits at the group's origin, so the left vidadec pixels of the image are drawn,
		// shifted right by vida2.
		GUI.BeginGroup(new Rect(vida2, 0, vidadec, 40));
		GUI.Box(new Rect(0, 0, 300, 40), imagenfrente2, barravida2g);
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(Screen.width - 400, Screen.height / 5 - 50, 100, 100));
		GUI.Box(new Rect(0, 0, 100, 100), imagenvs4, imgvs4);
		GUI.EndGroup();

		//POKEMONES DEL ENEMIGO


		if(game3.palomitaenemy==1){
			GUI.BeginGroup(new Rect(Screen.width - 600, Screen.height / 5 - 50, 100, 100));
			GUI.Box(new Rect(0, 0, 100, 100), imagenvs44, imgvs44);
			GUI.EndGroup();
		}
		if(game3.palomitaenemy==2){
			GUI.BeginGroup(new Rect(Screen.width - 500, Screen.height / 5 - 50, 100, 100));
			GUI.Box(new Rect(0, 0, 100, 100), imagenvs2, imgvs2);
			GUI.EndGroup();
		}

		//POKEMONES DEL JUGADOR

		if(game3.palomitawarrio==1){
			GUI.BeginGroup(new Rect(Screen.width - 800, Screen.height / 5 - 50, 100, 100));
			GUI.Box(new Rect(0, 0, 100, 100), imagenvs444, imgvs444);
			GUI.EndGroup();
		}
		if(game3.palomitawarrio==2){
			GUI.BeginGroup(new Rect(Screen.width - 900, Screen.height / 5 - 50, 100, 100));
			GUI.Box(new Rect(0, 0, 100, 100), imagenvs4444, imgvs4444);
			GUI.EndGroup();
		}
		
		GUI.BeginGroup(new Rect(Screen.width - 700, Screen.height / 5 - 50, 100, 100));
		GUI.Box(new Rect(0, 0, 100, 100), imagenvs3, imgvs3);
		GUI.EndGroup();


		//PODER DE AGUA

		GUI.BeginGroup(new Rect(0, Screen.height / 5 + 60, 256, 40));
		GUI.Box(new Rect(0, 0, 256, 40), imagenfondo3, barravidan3);
		// Same clipping as the player bar over 256 pixels; vida3 starts at 256, a full bar.
		GUI.BeginGroup(new Rect(0, 0, vida3, 40));
		GUI.Box(new Rect(0, 0, 256, 40), imagenfrente3, barravidan3);
		GUI.EndGroup();
		GUI.EndGroup();

		
		
	}


}
