using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Jugar;

/// <summary>The player's buttons, the opponent, the overlay, the camera and the screens around the fights.</summary>
public class Partes
{
    [Fact]
    public void Los_seis_botones()
    {
        Pelea(0);
        Ejecutar("E");
        Assert.Equal("attack3", Anim(escenas.actual.jugador));
        Assert.True(Hay("sespada(Clone)"));

        Pelea(0);
        Ejecutar("B");
        Assert.Equal("attack1", Anim(escenas.actual.jugador));

        // The kick's slash comes half a second in.
        Pelea(0);
        Ejecutar("D", "wait 0.4");
        Assert.Equal("attack2", Anim(escenas.actual.jugador));
        Assert.False(Hay("sla(Clone)"));
        Ejecutar("wait 0.2");
        Assert.True(Hay("sla(Clone)"));

        // The projectile leaves at 0.7 s and costs 50 power.
        Pelea(0);
        Ejecutar("F", "wait 0.6");
        Assert.False(Hay("spoder(Clone)"));
        Ejecutar("wait 0.2");
        Assert.True(Hay("spoder(Clone)"));
        Assert.Equal(206, Barra("imagenfrente3"));

        // The special lands at 1 s: 150 power, and the opponent loses 50 and goes down.
        Pelea(0);
        Ejecutar("A", "wait 1.1");
        Assert.Equal(106, Barra("imagenfrente3"));
        Assert.Equal(250, Barra("imagenfrente2"));
        Assert.Equal("recover", Anim(escenas.actual.enemigo));

        Pelea(0);
        Ejecutar("C");
        Assert.True(Hay("ecubriendo(Clone)"));
        Assert.Equal(236, Barra("imagenfrente3"));
    }

    [Fact]
    public void El_rival_se_acerca_y_su_especial_hiere_al_jugador()
    {
        Pelea(0);
        Ejecutar("wait 0.5");
        Assert.Equal("run", Anim(escenas.actual.enemigo));
        Assert.True(escenas.actual.enemigo.transform.position.x < 6f);
        UnityEngine.Random.InitState(7);
        for (int i = 0; i < 200 && Barra("imagenfrente") == 300; i++) Ejecutar("wait 0.1");
        Assert.Equal(240, Barra("imagenfrente"));
        Assert.Equal("recover", Anim(escenas.actual.jugador));
    }

    // In every level a roll between 0.2 and 0.3 picks the kick that brings a slash after a delay
    // (1.5 s, 2.8 s, 0.5 s, 0.5 s); no kick's slash comes sooner than 0.4 s.
    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    [InlineData(6)]
    [InlineData(8)]
    public void La_estela_del_rival_espera_en_cada_patada(int intro)
    {
        Pelea(intro);
        Tiradas(0.2f, 0.3f, 4);
        var patadas = new HashSet<GameObject>();
        int desde = 0;
        for (int cuadro = 1; cuadro <= 360; cuadro++)
        {
            int estelas = Cuantos("sla(Clone)");
            Ejecutar("wait 0.03");
            foreach (var o in Engine.objects.Where(o => o.name == "spatada(Clone)"))
                if (patadas.Add(o)) desde = cuadro;
            if (Cuantos("sla(Clone)") > estelas) Assert.True(cuadro - desde >= 12, "a slash " + (cuadro - desde) + " frames after kick " + patadas.Count);
        }
        Assert.True(patadas.Count >= 4);
    }

    [Fact]
    public void Un_golpe_corta_el_ataque_del_rival_y_el_siguiente_empieza_de_cero()
    {
        // Level 2: two rolls between 0.5 and 0.6 pick the angry attack, whose effect comes 1 s in.
        Pelea(2);
        Tiradas(0.5f, 0.6f, 2);
        for (int i = 0; i < 200 && !Hay("spoder2(Clone)"); i++) Ejecutar("wait 0.03");
        Ejecutar("hit enemy Bip02_R_Toe0Nub", "wait 3");
        Assert.Equal(2, Cuantos("spoder2(Clone)"));
    }

    [Fact]
    public void La_barra_del_rival_se_llena_desde_la_derecha()
    {
        Pelea(0);
        Ejecutar("hit player Box03", "hit enemy Bip02_R_Toe0Nub", "C");
        Assert.Equal(285, Barra("imagenfrente"));
        var rival = GUI.drawn.First(d => d.what == "imagenfrente2").visible;
        Assert.Equal(290, rival.width);
        Assert.Equal(Screen.width - 300 + 10, rival.x);
        Assert.Equal(236, Barra("imagenfrente3"));
        Assert.False(anfitrion.Dibujado("imagenvs444") || anfitrion.Dibujado("imagenvs44"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    [InlineData(6)]
    [InlineData(8)]
    public void La_camara_sigue_al_jugador(int intro)
    {
        // The camera starts at 0 and the player at -6; the opponent only pauses.
        Pelea(intro);
        Tiradas(0.7f, 1f, 3);
        Ejecutar("wait 1.5");
        Assert.True(escenas.actual.camara.transform.position.x < -2.5f, "the camera went left after the player");
        Ejecutar("wait 1.5");
        var camara = escenas.actual.camara.transform.position.x;
        var jugador = escenas.actual.jugador.transform.position.x;
        Assert.InRange(camara - jugador, -1.1f, 1.1f);
        // The player now stands within a unit of the camera, which stays where it stopped.
        Assert.True(camara < jugador, "the camera ran on past the player");
        Ejecutar("wait 1");
        Assert.Equal(camara, escenas.actual.camara.transform.position.x);
    }

    [Theory]
    [InlineData(0, 1, typeof(game))]
    [InlineData(2, 3, typeof(game2))]
    [InlineData(6, 7, typeof(game3))]
    [InlineData(8, 9, typeof(game4))]
    public void La_intro_empieza_su_nivel_en_la_ronda_1(int intro, int pelea, Type juego)
    {
        // What an earlier match left behind.
        juego.GetField("round").SetValue(null, 3);
        juego.GetField("palomitawarrio").SetValue(null, 1);
        juego.GetField("palomitaenemy").SetValue(null, 1);
        anfitrion.Empezar(intro);
        Ejecutar("wait 0.5");
        Assert.Equal(intro, SceneManager.loaded);
        Ejecutar("touch", "wait 0.1");
        Assert.Equal(pelea, SceneManager.loaded);
        Assert.Equal("Round : 1", escenas.actual.round.text);
        Assert.False(anfitrion.Dibujado("imagenvs444") || anfitrion.Dibujado("imagenvs44"));
    }

    [Fact]
    public void Game_over_jugar_o_salir()
    {
        anfitrion.Empezar(4);
        Ejecutar("click 700 300");
        Assert.True(anfitrion.Dibujado("Jugar") && anfitrion.Dibujado("Salir"));
        Assert.Equal(4, SceneManager.loaded);
        Ejecutar("click 150 100");
        Assert.Equal(6, SceneManager.loaded);

        anfitrion.Empezar(4);
        Ejecutar("click 150 500");
        Assert.True(Application.quitRequested);
        Assert.True(anfitrion.terminado);
    }
}
