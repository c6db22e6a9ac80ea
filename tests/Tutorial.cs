/*
 * Plays the tutorial's guided steps in order: two moves, jump, shield, fire, special and a final
 * jump over a sweep. It then checks the hand-over to the fight and the skip button.
 */
using UnityEngine;
using Xunit;

public class TutorialJobs : Prueba
{
    static control_tutorial Guia { get { return control_tutorial.objeto; } }

    [Fact]
    public void J23_GuidedTutorialThenTheFight()
    {
        Escena("Tutorial", 8.5f);
        Hacer("eje 1", "espera 0.5", "eje 0", "espera 2.1", "eje -1", "espera 0.5", "eje 0", "espera 2.1");
        Assert.True(Guia.botonsalto.activeSelf);
        Hacer("toca botonsalto", "espera 2.1");
        // The golem's animator stands at speed 0 with the punch queued, ready for the shield step.
        Assert.Equal(0, AnimGolem.speed);
        Assert.Contains("puño3", AnimGolem.triggers);
        Hacer("toca botonescudo", "espera 2.1");
        Assert.Contains("[sound] rechazoEscudo", Salida);
        Hacer("toca botonfire", "espera 2.1");
        Assert.Contains("[particles] chispas", Salida);
        Hacer("toca botonespecial", "espera 4.3");
        Assert.True(Guia.Aviso.activeSelf);
        Assert.Contains("barrido2", AnimGolem.triggers);
        Hacer("toca botonsalto", "espera 2.1");
        Assert.Equal(100, VidaKato);
        // Jumping the sweep leaves life at 100 with no hit sound. About 2 s after the panel shows,
        // the fight scene loads.
        Assert.DoesNotContain("[sound] GolpeKato", Salida);
        Assert.True(Guia.panel.activeSelf);
        Hacer("espera 2");
        Assert.Equal("Escenario", EscenaActual);
    }

    [Fact]
    public void J24_SkipLoadsTheFight()
    {
        Escena("Tutorial");
        Hacer("toca saltar", "espera 0.1");
        Assert.Equal("Escenario", EscenaActual);
    }
}
