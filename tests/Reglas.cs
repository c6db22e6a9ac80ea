/*
 * Checks single rules apart from full play: score formulas, the breakdown's digits and countdown,
 * timeout winners, damage per level, shields, the special bar and its offers, best of three, and
 * the tutorial's step order. Most tests call the scripts' methods directly, often with the golem's
 * attacks paused so only the test's blows count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class Reglas : Prueba
{
    [Fact]
    public void PointsForARoundWonAndLostAndTheHitTiers()
    {
        Escena("Escenario");
        puntajeGeneral p = puntajeGeneral.objeto;
        p.SendPoints(100, 0, 3, 30);
        Espera(0.05f);
        // The won round sums to 40900: Kato's 100 and the golem's lost 100 both at 200, the third
        // figure 3 at 200, and 30 at 10.
        Assert.Equal(100 * 200 + 100 * 200 + 3 * 200 + 30 * 10, p.GetpuntajeFinal());
        p.SendPoints(20, 60, 1, 10);
        Espera(0.05f);
        // The lost round adds Kato's 20 at 50, the golem's lost 40 (100 - 60) at 50 and 1 at 20,
        // and leaves the fourth figure out: 40900 + 3020 = 43920.
        Assert.Equal(40900 + 20 * 50 + 40 * 50 + 1 * 20, p.GetpuntajeFinal());
        int[] golpes = { 9, 10, 20, 30 };
        int[] puntos = { 90, 500, 2000, 9000 };
        for (int i = 0; i < 4; i++)
        {
            int antes = p.GetpuntajeFinal();
            p.AumentoHit(golpes[i]);
            // The tiers pay 10 per hit below 10, then 50, 100 and 300 each: 9 gives 90, 10 gives
            // 500, 20 gives 2000 and 30 gives 9000.
            Assert.Equal(puntos[i], p.GetpuntajeFinal() - antes);
        }
    }

    [Fact]
    public void BreakdownDigitsHideLeadingZerosCountDownAndTheTapSkips()
    {
        Escena("Escenario");
        DesglosePuntos d = DesglosePuntos.objeto;
        d.setVidaKato(20400);
        d.setHits(1200);
        d.setTotal(12345);
        Assert.Equal("20400", Cifras(d.VidaKato));
        Assert.Equal("1200", Cifras(d.Hits));
        d.iniciar = true;
        Espera(2.2f);
        // After 2.2 s the counts are under way but not finished, so each lies strictly between 0
        // and its start. The instant discount then ends them at once.
        Assert.InRange(int.Parse(Cifras(d.VidaKato)), 1, 20399);
        Assert.InRange(int.Parse(Cifras(d.Total)), 1, 12344);
        d.DescontarIntantaneo();
        Assert.Equal("0", Cifras(d.VidaKato));
        Assert.Equal("12345", Cifras(d.Total));
        Assert.True(d.desconto);
    }

    [Fact]
    public void TimeOutGoesToTheGolemWhenItHasMoreLife()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        // One blow at level 1 leaves Kato at 85 against the golem's 100, so the golem takes the
        // round.
        player_vida.objeto_vida.golpe();
        EsperaHasta(() => Control_tiempo.objeto.gettime() == 60);
        Assert.Equal("imgvictory", Sprite(Control_barra_especial.objeto.wingol1));
        Assert.Equal(2, player_vida.objeto_vida.getlevel());
    }

    [Fact]
    public void ATiedTimeOutIsTheGolemsRoundScoredOnce()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        EsperaHasta(() => Control_tiempo.objeto.gettime() == 60);
        Espera(0.1f);
        Assert.Contains("round 1 gana golem", Salida);
        Assert.Equal(1, Veces("Se activan puntos..."));
        // Equal life goes to the golem, and the points are sent once: Kato's 100 at 50, no golem
        // damage, and 3 at 20 give 5060.
        Assert.Equal(100 * 50 + 3 * 20, puntajeGeneral.objeto.GetpuntajeFinal());
    }

    [Fact]
    public void ABlowAfterTheRoundHasEndedLeavesKatosLife()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        ControlGame.objeto.nexlevel(true);
        player_vida.objeto_vida.golpe();
        Espera(1);
        // Once nexlevel has ended the round, a blow on Kato doesn't lower his life.
        Assert.Equal(100, VidaKato);
    }

    [Fact]
    public void EachLevelsDamageForKatoAndTheGolem()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        float[] kato = { 15, 20, 35 }, golem = { 5, 4, 3 }, especial = { 25, 20, 15 };
        for (int nivel = 1; nivel <= 3; nivel++)
        {
            player_vida.objeto_vida.setlevel(nivel);
            GolemVida.objeto.setlevel(nivel);
            // Life is read before the plain blows, so the last check covers both plain and special
            // damage; at level 1 that is 5 + 25 = 30.
            float k = VidaKato, g = VidaGolem;
            player_vida.objeto_vida.golpe();
            GolemVida.objeto.golpe();
            Espera(2);
            Assert.Equal(kato[nivel - 1], k - VidaKato, 3);
            Assert.Equal(golem[nivel - 1], g - VidaGolem, 3);
            GolemVida.objeto.GolpeEspecial();
            Espera(2);
            Assert.Equal(golem[nivel - 1] + especial[nivel - 1], g - VidaGolem, 3);
        }
    }

    [Fact]
    public void ShieldsPerLevelAndTheSoundWhenNoneAreLeft()
    {
        Escena("Escenario");
        escudo e = escudo.objeto;
        Assert.Equal(3, e.GetNumEscudos());
        e.nivel2();
        Assert.Equal(2, e.GetNumEscudos());
        e.nivel3();
        Assert.Equal(1, e.GetNumEscudos());
        e.aparecer_escudo();
        // Raising the last shield plays only the forming sound; the empty sound comes only from a
        // try with none left.
        Assert.Equal(0, e.GetNumEscudos());
        Assert.DoesNotContain("[sound] noEscudo", Salida);
        e.aparecer_escudo();
        Assert.Equal(1, Veces("[sound] formacionEscudo"));
        Assert.Contains("[sound] noEscudo", Salida);
    }

    [Fact]
    public void HitsInQuickSuccessionEachTakeTheirDamageAndPower()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        player_vida.objeto_vida.golpe();
        Espera(0.2f);
        player_vida.objeto_vida.golpe();
        for (int i = 0; i < 5; i++) Hacer("toca botonfire", "espera 0.133");
        Espera(2.2f);
        // Both blows on Kato count: 100 - 2 x 15 = 70. Five shurikens take 5 x 5 from the golem
        // and add 5 x 20 to the bar.
        Assert.Equal(70, VidaKato);
        Assert.Equal(75, VidaGolem);
        Assert.Equal(100, Control_barra_especial.objeto.Poder.value);
        Hacer("toca botonespecial", "toca botonfire", "espera 0.133", "toca botonfire", "espera 3");
        // The special's 25 plus two more shurikens at 5 each: 75 - 35 = 40.
        Assert.Equal(40, VidaGolem);
    }

    [Fact]
    public void EveryBlowOnKatoBlinksAndClearsTheHitCounter()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        MultiplicadorPuntos contador = MultiplicadorPuntos.objeto;
        for (int golpe = 0; golpe < 5; golpe++)
        {
            Hacer("toca botonfire");
            // Waits at most 2 s for hit2 to show, so the counter is visible when the fist lands
            // and must clear it.
            EsperaHasta(() => contador.hit2.activeSelf, 2);
            GameObject.Find("Puño").transform.position = Kato; // the fist lands within 0.2 s of the hit
            Espera(0.3f);
            Assert.False(contador.hit1.activeSelf || contador.hit2.activeSelf || contador.img_unidades.activeSelf);
            EsperaHasta(() => !ColisionKato.Cn.katoblink.enabled, 1);
            EsperaHasta(() => !ColisionKato.Cn.golpeado, 3);
        }
        Assert.Equal(25, VidaKato);
    }

    [Fact]
    public void SpecialStartsOnlyWhenTheBarReaches100ThenRockRockFire()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        GolemVida.objeto.setlevel(3); // it takes 30 a special and its throws, so it stands through three
        System.Collections.Generic.List<string> ofertas = botones_especial.objeto.anim.triggers;
        for (int especial = 0; especial < 3; especial++)
        {
            for (int i = 0; i < 4; i++) { Control_barra_especial.objeto.golpe(); Espera(0.5f); }
            Assert.Equal(80, Control_barra_especial.objeto.Poder.value);
            // Each special leaves two triggers, an offer and its deactivation, and no offer
            // appears until the fifth hit brings the bar to 100.
            Assert.Equal(especial * 2, ofertas.Count);
            Control_barra_especial.objeto.golpe();
            Espera(0.5f);
            Hacer("toca botonespecial");
        }
        Assert.Equal(new[] { "roca", "desactivarroca", "roca", "desactivarroca", "fuego", "desactivarfuego" }, ofertas);
    }

    [Fact]
    public void BestOfThreeEndsAfterTwoWinsEitherWay()
    {
        foreach (bool[] rondas in new[] { new[] { true, true }, new[] { false, false }, new[] { true, false } })
        {
            Escena("Escenario");
            foreach (bool gana in rondas) ControlGame.objeto.nexlevel(gana);
            Espera(5.2f);
            // The score screen shows after two wins by the same side; a 1-1 split goes on to a
            // third round.
            Assert.Equal(rondas[0] == rondas[1], ControlGame.objeto.canvasPuntos.activeSelf);
        }
    }

    [Fact]
    public void TutorialRefusesAStepOutOfOrder()
    {
        Escena("Tutorial", 8.5f);
        Hacer("eje -1", "espera 0.5", "eje 0", "toca botonsalto");
        // Moving left first is refused. A left step right after the right step isn't taken either;
        // only the left step after a 1.5 s pause brings the jump button.
        Assert.Contains("botonsalto is not shown", Salida);
        Hacer("eje 1", "espera 0.5", "eje 0", "eje -1", "espera 0.5", "eje 0");
        Assert.False(control_tutorial.objeto.botonsalto.activeSelf);
        Hacer("espera 1.5", "eje -1", "espera 0.5", "eje 0");
        Assert.True(control_tutorial.objeto.botonsalto.activeSelf);
    }
}
