/*
 * Drives fights through the Jugar helpers and checks the rules by reading the overlay bars and
 * animations: the player's health, the opponent's health and the player's power. Each test starts
 * a fresh fight with Pelea, sends commands and then compares bar widths, where full health is 300
 * and full power is 256. Where the opponent's choice matters, Tiradas seeds the random numbers
 * first.
 */
using UnityEngine;
using Xunit;
using static Jugar;

/// <summary>The rules the fights rest on: guard, power refill, knockdown, the opponent's block roll.</summary>
public class Reglas
{
    // Per level: a melee contact on the player with its damage, and the opponent's projectile.
    [Theory]
    [InlineData(0, "Box03", 15, "PhotonShotMobile(Clone)")]
    [InlineData(2, "wpn_axe", 10, "ElectricBeam(Clone)")]
    [InlineData(6, "Bip01_L_Finger3Nubp", 15, "BlackTrailMobile(Clone)")]
    [InlineData(8, "DARKNESS_WARLORD_SHIELD", 15, "BlackTrailMobile(Clone)")]
    public void La_guardia_para_golpes_y_proyectiles_un_segundo(int intro, string golpe, int dano, string proyectil)
    {
        Pelea(intro);
        // C raises the guard, so neither the melee contact nor the projectile costs health.
        Ejecutar("C", "hit player " + golpe, "hit player " + proyectil);
        Assert.Equal(300, Barra("imagenfrente"));
        // 1.1 s later the guard is gone, so the same contact costs its full damage.
        Ejecutar("wait 1.1", "hit player " + golpe);
        Assert.Equal(300 - dano, Barra("imagenfrente"));
    }

    [Fact]
    public void El_poder_sube_50_cada_5_segundos_hasta_256()
    {
        Pelea(0);
        // C costs 20 of the 256 power; 4.5 s is still short of the first 50 refill.
        Ejecutar("C", "wait 4.5");
        Assert.Equal(236, Barra("imagenfrente3"));
        Ejecutar("wait 0.7");
        Assert.Equal(256, Barra("imagenfrente3"));
        // The refill at 5 s stops at the 256 cap, not 286; F then spends 50.
        Ejecutar("F", "wait 0.8");
        Assert.Equal(206, Barra("imagenfrente3"));
    }

    // The special costs 150: with 106 left after one, A does nothing until the power is back.
    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    [InlineData(6)]
    [InlineData(8)]
    public void El_especial_pide_150_de_poder(int intro)
    {
        Pelea(intro);
        Tiradas(0.7f, 1f, 5);
        // Rolls from 0.7 to 1 keep the opponent pausing; A spends 150 of 256, and 4.1 s brings no
        // refill yet.
        Ejecutar("A", "wait 4.1");
        Assert.Equal(106, Barra("imagenfrente3"));
        // With 106, A is refused; the refill at 5 s gives 156.
        Ejecutar("A", "wait 2");
        Assert.Equal(156, Barra("imagenfrente3"));
    }

    [Fact]
    public void Un_proyectil_derriba_dos_segundos()
    {
        Pelea(0);
        Ejecutar("hit player PhotonShotMobile(Clone)");
        Assert.Equal(260, Barra("imagenfrente"));
        Assert.Equal("recover", Anim(escenas.actual.jugador));
        // Down for 2 s, the player takes no melee damage and E is ignored.
        Ejecutar("wait 1.5", "hit player Box03");
        Assert.Equal(260, Barra("imagenfrente"));
        Ejecutar("E");
        Assert.Equal("recover", Anim(escenas.actual.jugador));
        Ejecutar("wait 0.6", "hit player Box03");
        Assert.Equal(245, Barra("imagenfrente"));
    }

    [Fact]
    public void El_rival_para_un_golpe_de_mano_segun_la_tirada()
    {
        Pelea(0);
        // A roll under 0.5 makes the opponent block; over 0.5 the hand hit costs 5.
        Tiradas(0f, 0.5f, 1);
        Ejecutar("hit enemy Bip02_L_Hand");
        Assert.Equal(300, Barra("imagenfrente2"));
        Assert.True(Hay("ecubriendo(Clone)"));
        Tiradas(0.5f, 1f, 1);
        Ejecutar("hit enemy Bip02_L_Hand");
        Assert.Equal(295, Barra("imagenfrente2"));
        Assert.Equal("Beaten", Anim(escenas.actual.enemigo));
    }
}
