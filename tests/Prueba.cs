/*
 * Base for every test class. Each test gets its own capture of console output, and static helpers
 * start a scene, send commands, advance time and read game state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes with its commands and reads what the player sees or the scripts hold.
public abstract class Prueba
{
    /// <summary>
    /// Console.SetOut is process-wide, which is why the assembly turns off parallel runs; otherwise
    /// one test's output would land in another test's writer.
    /// </summary>
    readonly StringWriter salida = new StringWriter();

    protected Prueba()
    {
        Console.SetOut(salida);
    }

    protected string Salida { get { return salida.ToString(); } }

    protected static void Escena(string nombre, float segundos = 0.1f)
    {
        Anfitrion.Iniciar(nombre);
        Anfitrion.Esperar(segundos);
    }

    // The fight with its controls shown.
    protected static void Pelea()
    {
        Escena("Escenario", 6.2f);
    }

    protected static void Hacer(params string[] comandos)
    {
        foreach (string c in comandos) Anfitrion.Ejecutar(c);
    }

    protected static void Espera(float segundos)
    {
        Anfitrion.Esperar(segundos);
    }

    protected static void EsperaHasta(Func<bool> condicion, float maximo = 90)
    {
        // The condition is checked before each frame, so one that is already true steps nothing.
        // Elapsed time is counted in Engine.frameTime steps, and the test fails once it reaches
        // maximo, 90 s by default.
        for (float t = 0; !condicion(); t += Engine.frameTime)
        {
            Assert.True(t < maximo, "still waiting after " + maximo + " s");
            Engine.Step();
        }
    }

    protected static string EscenaActual { get { return SceneManager.GetActiveScene().name; } }
    protected static Vector3 Kato { get { return player_movimiento.player.transform.position; } }
    protected static float VidaKato { get { return player_vida.objeto_vida.Getvida(); } }
    protected static float VidaGolem { get { return GolemVida.objeto.Getvida(); } }
    protected static Animator AnimGolem { get { return GolpesGolem.objeto.anim; } }

    protected static string Sprite(GameObject o)
    {
        return o.GetComponent<Image>().sprite.name;
    }

    // The digits that a number's images show, from the left.
    protected static string Cifras(GameObject[] cifras)
    {
        // The array runs from units upward and hidden images are skipped. For example, units 5,
        // tens 4, hundreds 3 and a hidden fourth image give "345".
        return string.Concat(cifras.Reverse().Where(c => c.activeSelf).Select(Sprite));
    }

    protected int Veces(string linea)
    {
        // Trimming the line end keeps a '\r' from spoiling a whole-line match; partial matches
        // don't count.
        return Salida.Split('\n').Count(l => l.TrimEnd() == linea);
    }
}
