using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part of Unity: runs frames at 30 a second, feeds the buttons, touches, clicks and
/// physics contacts that the commands name, and tells what the game shows.
/// </summary>
public static class anfitrion
{
    /// <summary>Set when the game quits or loads a scene this example does not hold.</summary>
    public static bool terminado;

    /// <summary>Starts the run at that build index; returns the first line to print.</summary>
    public static string Empezar(int escena)
    {
        escenas.Registrar();
        Time.deltaTime = 1f / 30f;
        Application.quitRequested = false;
        terminado = false;
        Engine.Open(escena);
        return Conocida() ?? Estado(escenas.actual);
    }

    /// <summary>Carries out one command; returns the lines to print.</summary>
    public static List<string> Ejecutar(string linea)
    {
        var salida = new List<string>();
        var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return salida;
        if (partes.Length == 1 && partes[0].All(c => c >= 'A' && c <= 'F'))
        {
            var botones = escenas.actual.jugador?.GetComponent<FastControlsRenderer>();
            if (botones == null) salida.Add("there are no on-screen buttons in this scene");
            else foreach (var letra in partes[0]) botones.GetButtonByName("Button" + letra).isDown = true;
            Cuadro(salida);
        }
        else if (partes[0] == "wait" && partes.Length == 2 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var segundos))
        {
            for (int i = 0; i < Math.Round(segundos * 30) && !terminado; i++) Cuadro(salida);
        }
        else if (partes[0] == "touch" && partes.Length == 1)
        {
            Input.touchCount = 1;
            Cuadro(salida);
        }
        else if (partes[0] == "click" && partes.Length == 3 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
            && float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
        {
            GUI.click = new Vector2(x, y);
            Cuadro(salida);
        }
        else if (partes[0] == "hit" && partes.Length == 3 && (partes[1] == "player" || partes[1] == "enemy" || partes[1] == "mob"))
        {
            var blanco = partes[1] == "player" ? escenas.actual.jugador : partes[1] == "enemy" ? escenas.actual.enemigo : escenas.actual.mob;
            if (blanco == null) salida.Add("there is no " + partes[1] + " in this scene");
            else
            {
                // The physics part: the object named NAME touches the target.
                Engine.StartNew();
                var otro = new GameObject(partes[2]);
                blanco.SendMessage("OnCollisionEnter", new Collision(otro));
                UnityEngine.Object.Destroy(otro);
            }
            Cuadro(salida);
        }
        else
        {
            salida.Add("unknown command: " + linea);
            return salida;
        }
        if (!terminado) salida.Add(Estado(escenas.actual));
        return salida;
    }

    // One frame; a scene load adds a line with what the scene before it showed in its last frame.
    static void Cuadro(List<string> salida)
    {
        var vista = escenas.actual;
        int escena = SceneManager.loaded;
        var dibujo = GUI.drawn;
        Engine.Frame();
        Input.touchCount = 0;
        GUI.click = null;
        var botones = vista.jugador?.GetComponent<FastControlsRenderer>();
        if (botones != null) foreach (var boton in botones.buttons) boton.isDown = false;
        if (SceneManager.loaded != escena || vista != escenas.actual)
        {
            salida.Add("last frame of " + Estado(vista, escena, dibujo));
            salida.Add("loads scene " + SceneManager.loaded);
        }
        if (Application.quitRequested)
        {
            salida.Add("the game quits");
            terminado = true;
        }
        else if (Conocida() is string linea)
        {
            salida.Add(linea);
        }
    }

    static string Conocida()
    {
        if (SceneManager.builds.ContainsKey(SceneManager.loaded)) return null;
        terminado = true;
        return "scene " + SceneManager.loaded + " is not known from the scripts; the run ends";
    }

    /// <summary>The width that a texture of the overlay shows on screen, or null when it is not drawn.</summary>
    public static float? Ancho(string textura, List<GUI.Drawn> dibujo = null)
    {
        foreach (var d in dibujo ?? GUI.drawn) if (d.what == textura) return d.visible.width;
        return null;
    }

    public static bool Dibujado(string que, List<GUI.Drawn> dibujo = null) => (dibujo ?? GUI.drawn).Any(d => d.what == que);

    /// <summary>One line of what the game shows; for a scene before a load, what it drew last.</summary>
    public static string Estado(escenas.Vista v, int escena = -1, List<GUI.Drawn> dibujo = null)
    {
        dibujo ??= GUI.drawn;
        var linea = "scene " + (escena < 0 ? SceneManager.loaded : escena);
        if (v.jugador == null)
            return dibujo.Count == 0 ? linea : linea + " | shows: " + string.Join(", ", dibujo.Select(d => d.what));
        string Barra(string textura) => Ancho(textura, dibujo)?.ToString(CultureInfo.InvariantCulture) ?? "-";
        string Luchador(GameObject o) => o.name + " " + (o.GetComponent<Animation>().playing ?? "-") + " x=" + o.transform.position.x.ToString("0.0", CultureInfo.InvariantCulture);
        int Ganadas(string primera, string segunda) => Dibujado(segunda, dibujo) ? 2 : Dibujado(primera, dibujo) ? 1 : 0;
        linea += " | " + v.round.text + " | result: " + (v.ganador.text == "" ? "-" : v.ganador.text);
        linea += " | bars: player " + Barra("imagenfrente") + ", opponent " + Barra("imagenfrente2") + ", power " + Barra("imagenfrente3");
        linea += " | win markers: player " + Ganadas("imagenvs444", "imagenvs4444") + ", opponent " + Ganadas("imagenvs44", "imagenvs2");
        linea += " | " + Luchador(v.jugador) + " | " + Luchador(v.enemigo);
        if (v.mob != null) linea += " | " + Luchador(v.mob);
        return linea + " | camera x=" + v.camara.transform.position.x.ToString("0.0", CultureInfo.InvariantCulture);
    }
}
