// The start: does the host's part, what Unity and the player's fingers do. Starts in scene "inicio" (or the scene
// named as the argument) and reads one command a line from standard input; see the README.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Anfitrion.Iniciar(args.Length > 0 ? args[0] : "inicio");
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            Anfitrion.Ejecutar(linea);
        }
    }
}
