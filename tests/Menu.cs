/*
 * Drives the start menu through taps and waits. It checks button sprites and objects, the captured
 * output lines for videos, sounds, browser pages and the leaderboard, and which scene is active.
 * Each test begins by starting the menu scene through Escena.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Menu : Prueba
{
    /// <summary>
    /// FindObjectsOfType with true also finds inactive objects. The first match is taken, and
    /// indexing throws if the scene has none.
    /// </summary>
    static botones_inicio Botones { get { return Object.FindObjectsOfType<botones_inicio>(true)[0]; } }

    [Fact]
    public void J01_IntroVideoPlaysOncePerSession()
    {
        Escena("inicio");
        SceneManager.LoadScene("inicio");
        Espera(0.2f);
        // The menu is loaded a second time, so the video line is counted rather than merely looked
        // for: the intro must not replay.
        Assert.Equal(1, Veces("[video] ignicionintro.mp4"));
        Assert.False(control_game_general.objeto.getbool());
    }

    [Fact]
    public void J02_MusicTurnsOffAndOn()
    {
        Escena("inicio");
        Hacer("toca musica");
        Assert.False(Botones.sonido.activeSelf);
        Assert.Equal("MusicOff", Botones.BMusica.image.sprite.name);
        Hacer("toca musica");
        Assert.True(Botones.sonido.activeSelf);
        Assert.Equal("MusicOn", Botones.BMusica.image.sprite.name);
    }

    [Fact]
    public void J03_ClickSoundOnlyWhileSoundEffectsAreOn()
    {
        Escena("inicio");
        // Exactly one click is expected, from the first tutorial tap; the tap that turns effects
        // off and every later tap are silent.
        Hacer("toca tutorial", "toca sonidos", "toca tutorial", "toca jugar");
        Assert.Equal(1, Veces("[sound] Clic"));
        Assert.Equal("SoundOff", Botones.BSonido.image.sprite.name);
    }

    [Fact]
    public void J04_CreditsVideo()
    {
        Escena("inicio");
        Hacer("toca creditos");
        Assert.Contains("[video] Creditos.mp4", Salida);
    }

    [Fact]
    public void J05_StartFightFadesThenLoadsEscenario()
    {
        Escena("inicio");
        // At 0.9 s the fade panel is up but the scene hasn't changed; 0.2 s later it has.
        Hacer("toca jugar", "espera 0.9");
        Assert.True(Botones.panel.activeSelf);
        Assert.Equal("inicio", EscenaActual);
        Hacer("espera 0.2");
        Assert.Equal("Escenario", EscenaActual);
    }

    [Fact]
    public void J06_TutorialFadesThenLoadsTutorial()
    {
        Escena("inicio");
        Hacer("toca tutorial", "espera 1.1");
        Assert.Equal("Tutorial", EscenaActual);
    }

    [Fact]
    public void J07_LeaderboardSignsInFirst()
    {
        Escena("inicio", 0);
        Assert.False(Social.localUser.authenticated);
        Hacer("toca puntajes");
        // Replace drops carriage returns, so the sign-in line and the leaderboard line match as
        // consecutive lines.
        Assert.Contains("[play games] signed in\n[leaderboard YOUR_LEADERBOARD_ID]", Salida.Replace("\r", ""));
    }

    [Fact]
    public void J08_SocialPages()
    {
        Escena("inicio");
        Hacer("toca facebook", "toca twitter");
        Assert.Contains("[browser] https://www.facebook.com/SampleStudio/", Salida);
        Assert.Contains("[browser] https://twitter.com/SampleStudio?lang=es", Salida);
    }

    [Fact]
    public void J09_PlayGamesSetUpSignInAfterTwoSecondsAndKeptAcrossScenes()
    {
        // At 1.8 s the platform is configured with the profile scope but not signed in; by about 3
        // s it is, and the same shared object survives the scene load.
        Escena("inicio", 1.8f);
        control_game_general control = control_game_general.objeto;
        Assert.Contains("profile", ((PlayGamesPlatform)Social.Active).configuration.scopes);
        Assert.False(Social.localUser.authenticated);
        Hacer("toca jugar", "espera 1.2");
        Assert.Equal("Escenario", EscenaActual);
        Assert.True(Social.localUser.authenticated);
        Assert.True(control == control_game_general.objeto);
    }
}
