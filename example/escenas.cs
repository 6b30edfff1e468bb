using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What each build index holds, made from the project's own classes and wired as Unity's inspector
/// would. Build index 5 is not known from the scripts and stays unregistered.
/// </summary>
public static class escenas
{
    /// <summary>The parts of a scene the host reads; null where the scene has none.</summary>
    public class Vista
    {
        public GameObject jugador, enemigo, mob, camara;
        public Text round, ganador;
    }

    /// <summary>The loaded scene's parts.</summary>
    public static Vista actual = new Vista();

    public static void Registrar()
    {
        SceneManager.builds.Clear();
        SceneManager.builds[0] = () => Pantalla(typeof(loadn1));
        SceneManager.builds[2] = () => Pantalla(typeof(loadn2));
        SceneManager.builds[6] = () => Pantalla(typeof(loadn3));
        SceneManager.builds[8] = () => Pantalla(typeof(loadn4));
        SceneManager.builds[4] = () => Pantalla(typeof(gameover));
        SceneManager.builds[1] = () => Pelea(typeof(controlador), typeof(enemy), typeof(game), typeof(barravida), typeof(movecamera), typeof(textround), typeof(textganador), false);
        SceneManager.builds[3] = () => Pelea(typeof(controlador2), typeof(enemy2), typeof(game2), typeof(barravida2), typeof(movecamera2), typeof(textround2), typeof(textganador2), false);
        SceneManager.builds[7] = () => Pelea(typeof(controlador3), typeof(enemy3), typeof(game3), typeof(barravida3), typeof(movecamera3), typeof(textround3), typeof(textganador3), true);
        SceneManager.builds[9] = () => Pelea(typeof(controlador4), typeof(enemy4), typeof(game4), typeof(barravidan4), typeof(movecamera4), typeof(textround4), typeof(textganador4), false);
    }

    // An intro or the game-over screen: one object with its script.
    static void Pantalla(Type script)
    {
        actual = new Vista();
        new GameObject(script.Name).AddComponent(script);
    }

    static void Pelea(Type jugador, Type enemigo, Type juego, Type barra, Type camara, Type round, Type ganador, bool conMob)
    {
        var v = new Vista();
        v.jugador = Luchador(jugador, -6f, true);
        v.enemigo = Luchador(enemigo, 6f, false);
        if (conMob) v.mob = Luchador(typeof(enemyMob), 9f, false);
        new GameObject(juego.Name).AddComponent(juego);
        Cablear(new GameObject(barra.Name).AddComponent(barra));
        v.camara = new GameObject(camara.Name);
        v.camara.AddComponent(camara);
        v.round = Texto(round);
        v.ganador = Texto(ganador);
        actual = v;
    }

    // A fighter with its Animation; the player also with its on-screen buttons. The player stands
    // left facing right, the others right facing left.
    static GameObject Luchador(Type script, float x, bool jugador)
    {
        var o = new GameObject(script.Name);
        o.transform.position = new Vector3(x, 0f, 0f);
        if (!jugador) o.transform.rotation = new Quaternion { y = 1f };
        o.AddComponent<Animation>();
        if (jugador)
        {
            var controles = o.AddComponent<FastControlsRenderer>();
            foreach (var letra in "ABCDEF") controles.buttons.Add(new FastControls.Button { name = "Button" + letra });
        }
        Cablear(o.AddComponent(script));
        return o;
    }

    static Text Texto(Type script)
    {
        var o = new GameObject(script.Name);
        var texto = o.AddComponent<Text>();
        o.AddComponent(script);
        return texto;
    }

    // As the inspector: the object's own Animation and FastControlsRenderer, and a blank
    // placeholder named after its field for each prefab and texture.
    static void Cablear(Component c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.FieldType == typeof(Animation)) f.SetValue(c, c.GetComponent<Animation>());
            else if (f.FieldType == typeof(FastControlsRenderer)) f.SetValue(c, c.GetComponent<FastControlsRenderer>());
            else if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
            else if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D { name = f.Name });
            else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
        }
    }
}
