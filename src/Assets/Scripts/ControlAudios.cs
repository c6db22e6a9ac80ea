/*
 * Keeps one inspector-assigned AudioSource per sound and wraps each in a method that plays or
 * stops it, so other scripts trigger sounds through the static CA instance instead of holding
 * their own references. Start publishes the instance and starts the first ambient loop. Callers
 * switch between the two ambient tracks with the Run/Stop pairs.
 */
using UnityEngine;

public class ControlAudios : MonoBehaviour
{
    public AudioSource GolpeKato, Shuriken, Ambiente1, Ambiente2, iniciofight, finfight, especial, muerteGolem, rugidoGolem, golpeNormal, golpeBarrido, arrastreBarrido, sonidoSeleccioOpciones, efectoMatrix, impactoMeteoro, formacionEscudo, rechazoEscudo, noEscudo, descuentoPuntos, descuentoFinal;
    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this component's Start has run.
    /// With several instances, the last one to start wins.
    /// </summary>
    public static ControlAudios CA;

    void Start()
    {
        CA = this;
        // Ambiente1 plays from scene start; later rounds swap to Ambiente2 and back through the
        // Run/Stop methods.
        RunAmbiente1();
    }
    public void RunNoEscudo()
    {
        noEscudo.Play();
    }
    public void RunDescuentoPuntos()
    {
        descuentoPuntos.Play();
    }
    /// <summary>
    /// Stop ends playback rather than pausing it, so the next RunDescuentoPuntos starts the clip
    /// from the beginning.
    /// </summary>
    public void StopDescuentoPuntos()
    {
        descuentoPuntos.Stop();
    }
    public void RunDescuentoFinal()
    {
        descuentoFinal.Play();
    }
    public void RunFormacionEscudo()
    {
        formacionEscudo.Play();
    }
    public void RunRechazoEscudo()
    {
        rechazoEscudo.Play();
    }
    public void RunImpactoMeteoro()
    {
        impactoMeteoro.Play();
    }
    public void RunEfectoMatrix()
    {
        efectoMatrix.Play();
    }
    public void RunRugidoGolem()
    {
        rugidoGolem.Play();
    }
    public void RunGolpeNormalGolem()
    {
        golpeNormal.Play();
    }
    public void RunGolpeBarridoGolem()
    {
        golpeBarrido.Play();
    }
    public void RunArrastreBarridoGolem()
    {
        arrastreBarrido.Play();
    }
    public void RunSonidoSeleccionOpcion()
    {
        sonidoSeleccioOpciones.Play();
    }
    public void RunGolpeKato()
    {
        GolpeKato.Play();
    }
    public void RunShuriken()
    {
        Shuriken.Play();
    }
    public void RunAmbiente1()
    {
        Ambiente1.Play();
    }
    public void RunAmbiente2()
    {
        Ambiente2.Play();
    }
    public void RunInicioFight()
    {
        iniciofight.Play();
    }
    public void RunFinFight()
    {
        finfight.Play();
    }
    public void RunEspecial()
    {
        especial.Play();
    }
    public void RunMuerteGolem()
    {
        muerteGolem.Play();
    }
    public void StopAmbiente1()
    {
        Ambiente1.Stop();
    }
    public void StopAmbiente2()
    {
        Ambiente2.Stop();
    }
}
