/*
 * Plays the fight scene through its controls and the golem's attacks. It checks Kato's and the
 * golem's life, the special bar, the hit counter, the round clock, the score and each round's
 * outcome. Most tests start at Pelea, when the controls are shown. The waits follow the opening
 * sequence, which shows round1, then fight, then the controls, about 2.1 s apart. The damage,
 * shield and level figures traced here are the ones Reglas checks rule by rule.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PeleaJobs : Prueba
{
    static ControlGame Juego { get { return ControlGame.objeto; } }

    [Fact]
    public void J10_RoundOpeningThenControlsGolemAndTimer()
    {
        // Starting at 0 s lets the opening be watched. A tap on fire before the controls appear is
        // expected to report the button as hidden.
        Escena("Escenario", 0);
        Hacer("toca botonfire", "espera 1.1");
        Assert.Contains("botonfire is not shown", Salida);
        Assert.Contains("[sound] rugidoGolem", Salida);
        Espera(1);
        Assert.True(Juego.round1.activeSelf);
        Assert.False(Juego.joystick.activeSelf);
        Espera(2.1f);
        Assert.True(Juego.fight.activeSelf);
        Espera(2.1f);
        Assert.False(Juego.fight.activeSelf);
        Assert.True(Juego.joystick.activeSelf && Juego.botonfire.activeSelf && Juego.botonsalto.activeSelf && Juego.botonescudo.activeSelf);
        Espera(3);
        // The checks fall at about 2.1, 4.2, 6.3 and 9.3 s into the scene.
        Assert.Equal(56, Control_tiempo.objeto.gettime());
        Assert.Contains("puño3", AnimGolem.triggers);
    }

    [Fact]
    public void J11_JoystickMovesKatoAcrossLanesWithHisShadow()
    {
        Escena("Escenario", 3);
        Hacer("eje 1", "espera 0.3");
        // One step right puts Kato at the x that Escenas.X gives for 2. A second step after the
        // pause leaves him at lane 3, and the shadow keeps his x.
        Assert.Equal(Escenas.X(2), Kato.x);
        Hacer("eje 0", "espera 3.2", "eje 1", "espera 0.3", "eje 0", "espera 0.1");
        Assert.Equal(3, playerposition.objeto.getlugar());
        Assert.Equal(Kato.x, Sombra.objeto.transform.position.x);
    }

    [Fact]
    public void J12_JumpByButtonOrSpace()
    {
        Pelea();
        Hacer("toca botonsalto", "espera 0.3");
        Assert.True(Kato.y > 2);
        Assert.Contains("salto", Sombra.objeto.sombra.triggers);
        Espera(1);
        Assert.Equal(1, Kato.y);
        Hacer("tecla Space", "espera 0.2");
        Assert.True(Kato.y > 1.5f);
    }

    [Fact]
    public void J13_ShurikenHitsTheGolem()
    {
        Pelea();
        Hacer("toca botonfire", "espera 1.5");
        Assert.Contains("[particles] chispas", Salida);
        Assert.Contains("[sound] Shuriken", Salida);
        // One shuriken takes the golem from 100 to 95, adds 20 to the bar, shows 1 on the counter
        // and scores 10.
        Assert.Equal(95, VidaGolem);
        Assert.Equal(20, Control_barra_especial.objeto.Poder.value);
        Assert.Equal("1", Sprite(MultiplicadorPuntos.objeto.img_unidades));
        Assert.Equal(10, puntajeGeneral.objeto.GetpuntajeFinal());
    }

    [Fact]
    public void J14_GolemPunchesKatosLaneThenSweepsInSlowMotion()
    {
        Pelea();
        float camara = GameObject.Find("Main Camera").transform.position.y;
        EsperaHasta(() => AnimGolem.triggers.Contains("puño3"));
        Assert.Contains("[sound] golpeNormal", Salida);
        Espera(0.05f);
        Assert.NotEqual(camara, GameObject.Find("Main Camera").transform.position.y);
        Espera(0.7f);
        Assert.Contains("bajando", GolpesGolem.objeto.sombras[2].anim.triggers);
        EsperaHasta(() => AnimGolem.triggers.Contains("barrido1"));
        // Sweeps run in slow motion at 0.3 with the dark panel up, and time returns to 1 within 3
        // s.
        Assert.Equal(0.3f, Time.timeScale);
        Assert.True(PantallaOscuraBarridos.POB.panel.activeSelf);
        Assert.Contains("[sound] arrastreBarrido", Salida);
        Espera(3);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("subiendo", GolpesGolem.objeto.sombras[4].anim.triggers);
    }

    [Fact]
    public void J15_KatoHitUnlessHeChangesLaneOrJumpsTheSweep()
    {
        Pelea();
        Hacer("toca botonfire");
        EsperaHasta(() => AnimGolem.triggers.Count == 1);
        // Stepping left after the first attack dodges it, so life is still 100.
        Hacer("eje -1", "espera 0.3", "eje 0", "espera 1.5");
        Assert.Equal(100, VidaKato);
        EsperaHasta(() => AnimGolem.triggers.Count == 2);
        Hacer("espera 1.4");
        Assert.Contains("[vibrate]", Salida);
        Assert.False(MultiplicadorPuntos.objeto.img_unidades.activeSelf);
        EsperaHasta(() => !ColisionKato.Cn.katoblink.enabled, 1);
        Espera(1);
        // The second blow lands: vibration, the counter cleared, blinking, and 100 - 15 = 85 at
        // level 1.
        Assert.Equal(85, VidaKato);
        EsperaHasta(() => AnimGolem.triggers.Count == 3);
        // Jumping during the third attack clears it, so life stays 85 and Kato isn't marked as
        // hit.
        Hacer("espera 1.8", "tecla Space", "espera 1");
        Assert.Equal(85, VidaKato);
        Assert.False(ColisionKato.Cn.golpeado);
    }

    [Fact]
    public void J16_ShieldBlocksThePunchAndTheFistRebounds()
    {
        Pelea();
        EsperaHasta(() => AnimGolem.triggers.Count == 1);
        Hacer("toca botonescudo");
        // The shield is up both on screen and in player_vida; it is gone again 1.6 s after the
        // tap.
        Assert.True(escudo.objeto.Escudo.activeSelf && player_vida.objeto_vida.escudo);
        Espera(1.4f);
        Assert.Contains("rechazo", AnimGolem.triggers);
        Assert.Contains("[sound] rechazoEscudo", Salida);
        Assert.Equal(100, VidaKato);
        Espera(0.2f);
        Assert.False(escudo.objeto.Escudo.activeSelf || player_vida.objeto_vida.escudo);
    }

    [Fact]
    public void J17_SpecialBringsTheRainAndHurtsTheGolem()
    {
        Pelea();
        // Five shurikens 0.4 s apart give 5 x 20 = 100 on the bar and take the golem to 75.
        for (int i = 0; i < 5; i++) Hacer("toca botonfire", "espera 0.4");
        Hacer("toca botonespecial");
        // The first tap comes before the special button shows; the second, 1.5 s later, is taken.
        Assert.Contains("botonespecial is not shown", Salida);
        Hacer("espera 1.5", "toca botonespecial", "espera 0.1");
        Assert.Equal("desactivarroca", botones_especial.objeto.anim.triggers.Last());
        Assert.True(player_movimiento.player.anim.GetBool("kick"));
        Assert.Contains("quitar", GolpesGolem.objeto.sombras[0].anim.triggers);
        Assert.True(GameObject.Find("RCLL21").transform.position.y < 12);
        Espera(2);
        // The rock special's 25 at level 1 takes 75 down to 50.
        Assert.Equal(50, VidaGolem);
        Assert.Contains("golpeado", AnimGolem.triggers);
        // Two more rains are started straight on the controller. The test then waits at most 1 s
        // for SkynGolpe.SG.Cambio before checking the slow motion and the first damage sign.
        ControlladorLL.objeto.GoLLuvia();
        ControlladorLL.objeto.GoLLuvia();
        EsperaHasta(() => SkynGolpe.SG.Cambio, 1);
        Assert.Equal(0.3f, Time.timeScale);
        Assert.Equal("daño1", letrerosvida.objeto.letrero.sprite.name);
        Assert.True(letrerosvida.objeto.letrero.gameObject.activeSelf);
        Assert.Contains("[sound] impactoMeteoro", Salida);
    }

    [Fact]
    public void J18_TimerCountsDownAndTimeOutGoesToTheOneWithMoreLife()
    {
        Pelea();
        // With the golem's attacks paused, Kato stays at 100 while one shuriken takes the golem to
        // 95. The timeout therefore goes to Kato and the level rises to 2.
        GolpesGolem.objeto.pausar();
        Hacer("toca botonfire", "espera 10.5");
        // After 10.5 s the clock reads 49, tens image then units image.
        Assert.Equal("4", Sprite(Control_tiempo.objeto.img_decenas));
        Assert.Equal("9", Sprite(Control_tiempo.objeto.img_unidades));
        EsperaHasta(() => Control_tiempo.objeto.gettime() == 60);
        Assert.Equal("imgvictory", Sprite(Control_barra_especial.objeto.winkat2));
        Assert.Equal(2, player_vida.objeto_vida.getlevel());
    }

    [Fact]
    public void J19_RoundsBestOfThreeWithLevelsPerfectAndFalls()
    {
        Pelea();
        GolpesGolem.objeto.pausar();
        // Four specials of 25 each empty the golem's life and win round 1.
        for (int i = 0; i < 4; i++) { GolemVida.objeto.GolpeEspecial(); Espera(1.5f); }
        Assert.True(Juego.katowin.activeSelf);
        Assert.InRange(puntajeGeneral.objeto.GetpuntajeFinal(), 50600, 51200);
        Assert.Equal(2, escudo.objeto.GetNumEscudos());
        Espera(2);
        Assert.Contains("pierde1", AnimGolem.triggers);
        Espera(2);
        Assert.True(Juego.perfecttext.activeSelf);
        Espera(2.1f);
        Assert.True(Juego.round2.activeSelf);
        // In round 2 the golem attacks until Kato's life is 0. The golem takes that round, the
        // level becomes 3 with 1 shield, and at 1-1 the score screen stays hidden.
        EsperaHasta(() => VidaKato == 0);
        Assert.True(player_movimiento.player.anim.GetBool("isdown"));
        Assert.Equal("imgvictory", Sprite(Control_barra_especial.objeto.wingol1));
        Assert.Equal(3, player_vida.objeto_vida.getlevel());
        Assert.Equal(1, escudo.objeto.GetNumEscudos());
        Assert.Contains("[sound] Ambiente2", Salida);
        Assert.False(Juego.canvasPuntos.activeSelf);
    }

    [Fact]
    public void J20_ScoreEndScreenSkipLeaderboardAndPlayAgain()
    {
        Escena("inicio", 2.2f);
        // 2.2 s passes the sign-in, which J09 shows falls between 1.8 and 3 s. The 7.3 s covers
        // the fade and the fight's opening.
        Hacer("toca jugar", "espera 7.3");
        for (int ronda = 0; ronda < 2; ronda++)
        {
            EsperaHasta(() => Juego.joystick.activeSelf);
            // Specials are landed until the controls hide, which ends the round.
            while (Juego.joystick.activeSelf) { GolemVida.objeto.GolpeEspecial(); Espera(1.5f); }
        }
        EsperaHasta(() => Juego.canvasPuntos.activeSelf, 6);
        int puntaje = puntajeGeneral.objeto.GetpuntajeFinal();
        Espera(2.1f);
        // At 2.1 s the total is still counting, so it doesn't yet equal the score. The first
        // continue completes the count and empties Kato's life column.
        Assert.NotEqual(puntaje.ToString(), Cifras(DesglosePuntos.objeto.Total));
        Hacer("toca continuar");
        Assert.Equal(puntaje.ToString(), Cifras(DesglosePuntos.objeto.Total));
        Assert.Equal("0", Cifras(DesglosePuntos.objeto.VidaKato));
        ControlGame partida = Juego;
        Hacer("toca continuar", "espera 0.1");
        // The second continue starts a new fight with a new ControlGame.
        Assert.True(partida != Juego && Juego != null);
        Hacer("toca botonpausa", "toca salir", "toca casa", "espera 0.1", "toca puntajes");
        // Back on the menu, opening the leaderboard submits the final score.
        Assert.Contains("[leaderboard YOUR_LEADERBOARD_ID] " + puntaje, Salida);
    }

    [Fact]
    public void J21_PauseMenu()
    {
        Pelea();
        Hacer("toca botonpausa", "espera 2");
        // Time is frozen while paused, so the clock holds 59 through 2 s and reaches 58 one second
        // after resuming.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(59, Control_tiempo.objeto.gettime());
        Hacer("toca reanudar", "espera 1");
        Assert.Equal(58, Control_tiempo.objeto.gettime());
        Hacer("toca botonpausa", "toca salir");
        Assert.True(Juego.Panelsplahs.activeSelf);
        Hacer("toca reanudar", "toca casa", "espera 0.1");
        // After exit the resume button is hidden, and going home restores time scale 1 on the
        // menu.
        Assert.Contains("reanudar is not shown", Salida);
        Assert.Equal("inicio", EscenaActual);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void J22_TestKeysShakeTheCameraAndBringARain()
    {
        Escena("Escenario");
        Hacer("tecla C", "espera 0.05");
        // The C key moves the camera off height 3, and the Alpha1 key brings RCLL21 below 12.
        Assert.NotEqual(3, GameObject.Find("Main Camera").transform.position.y);
        Hacer("tecla Alpha1", "espera 0.1");
        Assert.True(GameObject.Find("RCLL21").transform.position.y < 12);
    }
}
