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
        Ejecutar("C", "hit player " + golpe, "hit player " + proyectil);
        Assert.Equal(300, Barra("imagenfrente"));
        Ejecutar("wait 1.1", "hit player " + golpe);
        Assert.Equal(300 - dano, Barra("imagenfrente"));
    }

    [Fact]
    public void El_poder_sube_50_cada_5_segundos_y_puede_pasar_de_256()
    {
        Pelea(0);
        Ejecutar("C", "wait 4.5");
        Assert.Equal(236, Barra("imagenfrente3"));
        Ejecutar("wait 0.7");
        // The bar is 256 wide, so it shows full; the power under it is 286.
        Assert.Equal(256, Barra("imagenfrente3"));
        Ejecutar("F", "wait 0.8");
        Assert.Equal(236, Barra("imagenfrente3"));
    }

    [Fact]
    public void Un_proyectil_derriba_dos_segundos()
    {
        Pelea(0);
        Ejecutar("hit player PhotonShotMobile(Clone)");
        Assert.Equal(260, Barra("imagenfrente"));
        Assert.Equal("recover", Anim(escenas.actual.jugador));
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
        Tirada(alta: false);
        Ejecutar("hit enemy Bip02_L_Hand");
        Assert.Equal(300, Barra("imagenfrente2"));
        Assert.True(Hay("ecubriendo(Clone)"));
        Tirada(alta: true);
        Ejecutar("hit enemy Bip02_L_Hand");
        Assert.Equal(295, Barra("imagenfrente2"));
        Assert.Equal("Beaten", Anim(escenas.actual.enemigo));
    }

    // Seeds the random numbers so that the next roll lands above 0.5, or not.
    static void Tirada(bool alta)
    {
        for (int semilla = 0; ; semilla++)
        {
            Random.InitState(semilla);
            if (Random.value > 0.5f == alta)
            {
                Random.InitState(semilla);
                return;
            }
        }
    }
}
