/*
 * Loads the scene named "Escenario" when camabiardeescena is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class skip : MonoBehaviour {

	public void camabiardeescena(){ 
		SceneManager.LoadScene ("Escenario");
	}
}
