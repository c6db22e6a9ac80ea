/*
 * Each frame reads the horizontal cross-platform axis, compares it with the previous frame's value
 * in joistickstate, and calls move, stop-one-direction or stop on the player. It then stores the
 * axis and forwards it through setvaluex.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class controles : MonoBehaviour {
	private float joistickstate = 0;
	void Update () {
		// Movement continues only when the axis keeps its sign across two frames. On the first
		// frame of a change, the stop call for the old direction runs instead. For example,
		// previous 0.5 and now -0.3 calls detener_derecha; if the next frame is still negative,
		// mover_izquierda runs.
		if ((CrossPlatformInputManager.GetAxis ("Horizontal") < 0)&&(joistickstate<0)) {
			Debug.Log ("Izquierda");
			player_movimiento.player.mover_izquierda ();
		}
		if ((CrossPlatformInputManager.GetAxis ("Horizontal") > 0)&&(joistickstate>0)) {
			player_movimiento.player.mover_derecha ();
		}
		if ((CrossPlatformInputManager.GetAxis ("Horizontal") < 0)&&(joistickstate>=0)) {
			player_movimiento.player.detener_derecha ();
		}
		if ((CrossPlatformInputManager.GetAxis ("Horizontal") > 0)&&(joistickstate<=0)) {
			player_movimiento.player.detener_izquierda ();
		}
		if ((CrossPlatformInputManager.GetAxis ("Horizontal") == 0)&&(joistickstate==0)) {
			player_movimiento.player.detener ();
		}
			
		joistickstate = CrossPlatformInputManager.GetAxis ("Horizontal");
		player_movimiento.player.setvaluex (joistickstate);
	}
}
