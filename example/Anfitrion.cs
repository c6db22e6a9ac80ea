// The player's fingers: turns the commands into touches, the joystick's axis, keys and frames, and shows the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Anfitrion
{
    static float eje;

    public static void Iniciar(string escena)
    {
        Escenas.Registrar();
        eje = 0;
        Engine.Start(escena);
    }

    public static void Ejecutar(string linea)
    {
        string[] p = linea.Split('#')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        Console.WriteLine("> " + string.Join(" ", p));
        switch (p[0])
        {
            case "toca":
                Tocar(p[1]);
                break;
            case "eje":
                eje = Numero(p[1]);
                break;
            case "tecla":
                KeyCode tecla = (KeyCode)Enum.Parse(typeof(KeyCode), p[1]);
                Input.Hold(tecla);
                Esperar(p.Length > 2 ? Numero(p[2]) : Engine.frameTime);
                Input.Release(tecla);
                break;
            case "espera":
                Esperar(Numero(p[1]));
                break;
            case "pantalla":
                Mostrar(GameObject.Find("Canvas").transform, "");
                break;
            default:
                Console.WriteLine("unknown command: " + p[0]);
                break;
        }
    }

    static float Numero(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    // Frames at 30 a second; the joystick gives its axis only while it is shown.
    public static void Esperar(float segundos)
    {
        for (int i = (int)Math.Round(segundos / Engine.frameTime); i > 0; i--)
        {
            CrossPlatformInputManager.SetAxis("Horizontal", GameObject.Find("joystick") != null ? eje : 0);
            Engine.Step();
        }
    }

    // A button can be touched only while it is shown, and one with an animator while that animator offers it.
    public static void Tocar(string nombre)
    {
        Button boton = UnityEngine.Object.FindObjectsOfType<Button>(true).FirstOrDefault(b => b.name == nombre);
        Animator anim = boton == null ? null : boton.GetComponent<Animator>();
        string oferta = anim == null ? "roca" : anim.triggers.LastOrDefault(t => t == "roca" || t == "fuego" || t.StartsWith("desactivar"));
        if (boton == null)
            Console.WriteLine("no button " + nombre);
        else if (!boton.gameObject.activeInHierarchy || (oferta != "roca" && oferta != "fuego"))
            Console.WriteLine(nombre + " is not shown");
        else
            boton.onClick.Invoke();
    }

    // Each active slider's value, each active image's sprite, and the other active objects, by name; a group of
    // images that are not buttons (the digits of a number) on one line.
    static void Mostrar(Transform t, string sangria)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject o = t.GetChild(i).gameObject;
            if (!o.activeSelf) continue;
            Transform[] hijos = Enumerable.Range(0, o.transform.childCount).Select(o.transform.GetChild).ToArray();
            Slider slider = o.GetComponent<Slider>();
            Image imagen = o.GetComponent<Image>();
            if (slider != null)
                Console.WriteLine(sangria + o.name + ": " + slider.value.ToString("0", CultureInfo.InvariantCulture));
            else if (hijos.Length > 0 && hijos.All(h => h.childCount == 0 && h.GetComponent<Image>() != null && h.GetComponent<Button>() == null))
                Console.WriteLine(sangria + o.name + ": " + string.Concat(hijos.Where(h => h.gameObject.activeSelf).Select(h => h.GetComponent<Image>().sprite)));
            else
            {
                Console.WriteLine(sangria + o.name + (imagen != null && imagen.sprite != null ? ": " + imagen.sprite : ""));
                Mostrar(o.transform, sangria + "  ");
            }
        }
    }
}
