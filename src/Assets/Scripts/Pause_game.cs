/*
 * Handles the pause menu and end-of-game buttons. pausar and play freeze and resume game time
 * through Time.timeScale. gohome and the second path of continuar set it back to 1 before loading
 * a scene, because the value carries across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause_game : MonoBehaviour {
	public GameObject canvas,panelsplash,panelpuntos;

    private int contador;
	public void pausar()
	{
		canvas.SetActive (true);
		Time.timeScale = 0;
	}
	public void play()
	{
		canvas.SetActive (false);
		Time.timeScale =1;
	}
	public void salir()
	{
        panelsplash.SetActive(true);
        panelpuntos.SetActive(false);
		canvas.SetActive (false);
	}
	public void gohome()
	{
        Time.timeScale = 1;
		SceneManager.LoadScene ("inicio");
	}
	/// <summary>
	/// The first press, while DesglosePuntos has not finished, asks it to finish at once and counts
	/// the press. The next press, or any press once desconto is true, resets the count and reloads
	/// "Escenario".
	/// </summary>
	public void continuar ()
	{
        if(contador == 0 && !DesglosePuntos.objeto.desconto)
        {
            print("continuar if");
            DesglosePuntos.objeto.DescontarIntantaneo();
            ++contador;
            
       
	    }
        else
        {
            print("continuar else");
            contador = 0;
            Time.timeScale = 1;
            SceneManager.LoadScene("Escenario");
        }
	}
}
