using UnityEngine.SceneManagement;
using Xunit;
using static Jugar;

/// <summary>The four fights: rounds won and lost, and the scene each loads.</summary>
public class Peleas
{
    // Per level: intro, fight, the contact that hurts the opponent (10 a hit) and the one that
    // hurts the player, with how many of it take the player's 300 health.
    [Theory]
    [InlineData(0, 1, "Bip02_R_Toe0Nub", 7)]
    [InlineData(2, 3, "Bip02_R_Toe0Nub", 5)]
    [InlineData(6, 7, "Bip02_R_Toe0Nub", 2)]
    [InlineData(8, 9, "Bip01_R_Toe0", 2)]
    public void Ganar_dos_rondas(int intro, int pelea, string golpe, int destino)
    {
        Pelea(intro);
        Golpes("enemy", golpe, 30);
        Ejecutar("wait 2.5");
        Assert.Equal(pelea, SceneManager.loaded);
        Assert.Equal("Round : 2", escenas.actual.round.text);
        Assert.True(anfitrion.Dibujado("imagenvs444"), "the player's first round-win marker");
        Golpes("enemy", golpe, 30);
        Ejecutar("wait 3.5");
        Assert.Equal(destino, SceneManager.loaded);
    }

    [Theory]
    [InlineData(0, 1, "Box03", 20)]
    [InlineData(2, 3, "wpn_axe", 30)]
    [InlineData(6, 7, "Bip01_L_Finger3Nubp", 20)]
    [InlineData(8, 9, "DARKNESS_WARLORD_SHIELD", 20)]
    public void Perder_dos_rondas(int intro, int pelea, string golpe, int golpes)
    {
        Pelea(intro);
        Golpes("player", golpe, golpes);
        Ejecutar("wait 2.5");
        Assert.Equal(pelea, SceneManager.loaded);
        Assert.Equal("Round : 2", escenas.actual.round.text);
        Assert.True(anfitrion.Dibujado("imagenvs44"), "the opponent's first round-win marker");
        Golpes("player", golpe, golpes);
        Ejecutar("wait 2.5");
        Assert.Equal(4, SceneManager.loaded);
    }

    [Fact]
    public void En_el_nivel_3_una_patada_al_mob_derriba_al_rival()
    {
        Pelea(6);
        Ejecutar("hit mob Bip02_R_Toe0Nub");
        Assert.Equal(290, Barra("imagenfrente2"));
        Assert.Equal("recover", Anim(escenas.actual.enemigo));
    }

    [Fact]
    public void Los_textos_dicen_la_ronda_y_el_resultado()
    {
        Pelea(0);
        Ejecutar("wait 0.1");
        Assert.Equal("Round : 1", escenas.actual.round.text);
        Assert.Equal("", escenas.actual.ganador.text);
        var resultado = escenas.actual.ganador;
        Golpes("enemy", "Bip02_R_Toe0Nub", 30);
        Ejecutar("wait 2.5");
        // The result shows in the round's last frame; the next round starts with it cleared.
        Assert.Equal("YOU WIN", resultado.text);
        Assert.Equal("Round : 2", escenas.actual.round.text);
        Assert.Equal("", escenas.actual.ganador.text);
        resultado = escenas.actual.ganador;
        Golpes("player", "Box03", 20);
        Ejecutar("wait 2.5");
        Assert.Equal("YOU LOSE", resultado.text);
        Assert.Equal("Round : 3", escenas.actual.round.text);
    }
}
