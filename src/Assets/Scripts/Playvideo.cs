/*
 * On Awake, if control_game_general.objeto.getbool() is true, plays video1 full screen on black,
 * scaled to fill and cancellable by input. When segundo is set, it calls setbool(false) before
 * starting.
 */
using UnityEngine;
using System.Collections;

public class Playvideo : MonoBehaviour {
	public string video1= "ignicionintro.mp4";
    public bool segundo;

    void Awake()
    {
        print("descomentar para build 5");
       if(control_game_general.objeto.getbool())
        {
            if (segundo)
            {
                control_game_general.objeto.setbool(false);
            }
            StartCoroutine(PlayStreamingVideo(video1));
        }
       

    }
	IEnumerator PlayStreamingVideo(string url)
	{
		Handheld.PlayFullScreenMovie (url, Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFill);
		yield return new WaitForEndOfFrame();
	}
}
