using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's host, as a player would.</summary>
static class Jugar
{
    /// <summary>Starts at a level's intro and touches into its fight.</summary>
    public static void Pelea(int intro)
    {
        anfitrion.Empezar(intro);
        anfitrion.Ejecutar("touch");
    }

    public static void Ejecutar(params string[] comandos)
    {
        foreach (var c in comandos) anfitrion.Ejecutar(c);
    }

    public static void Golpes(string blanco, string nombre, int veces)
    {
        for (int i = 0; i < veces; i++) anfitrion.Ejecutar("hit " + blanco + " " + nombre);
    }

    /// <summary>The visible width of an overlay bar, by its front texture.</summary>
    public static float? Barra(string textura) => anfitrion.Ancho(textura);

    public static string Anim(GameObject o) => o.GetComponent<Animation>().playing;

    public static bool Hay(string nombre) => Engine.objects.Any(o => o.name == nombre);

    public static int Cuantos(string nombre) => Engine.objects.Count(o => o.name == nombre);

    /// <summary>Seeds the random numbers so that each of the next rolls lands between desde and hasta.</summary>
    public static void Tiradas(float desde, float hasta, int veces)
    {
        for (int semilla = 0; ; semilla++)
        {
            Random.InitState(semilla);
            int i = 0;
            while (i < veces && Random.value is var v && v > desde && v < hasta) i++;
            if (i == veces)
            {
                Random.InitState(semilla);
                return;
            }
        }
    }
}
