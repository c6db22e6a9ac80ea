/*
 * Handles the start menu. It toggles music and sound, plays click sounds, shows the leaderboard,
 * plays the credits video and loads the game or tutorial scene after a short fade. Music and Sound
 * are static, so they keep their values across scene loads. Awake sets both back to true whenever
 * this menu loads. Tutorial and Start_game share one fade: each shows the overlay panel, and
 * Update loads a scene once more than a second has passed, with escenario_ choosing which scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class botones_inicio : MonoBehaviour
{
    public static bool Music;
    public static bool Sound;
    public Sprite MusicOff, MusicOn;
    public Sprite SoundOff, SoundOn;
    public Button BMusica, BSonido;
    public AudioClip Clic;
    public GameObject sonido, panel;
    bool fade, escenario_;
    float time_to_fade;
    AudioSource audiO;
    string video = "Creditos.mp4";
    private void Start()
    {
        // The fade overlay stays hidden until a scene change is requested.
        panel.SetActive(false);
    }
    void Awake()
    {
        Music = true;
        Sound = true;
        audiO = GetComponent<AudioSource>();
    }

    public void Musica()
    {
        // Turning music off disables the whole sonido object instead of lowering its volume.
        // Turning it back on re-enables the object.
        if (Music)
        {
            BMusica.image.sprite = MusicOff;
            Music = false;
            sonido.SetActive(false);
        }
        else
        {

            BMusica.image.sprite = MusicOn;
            Music = true;
            sonido.SetActive(true);
        }
    }
    public void Sonidos()
    {
        // This only flips the static flag and the icon. The click sounds below, and any other code
        // that checks Sound, respect it.
        if (Sound)
        {
            Sound = false;
            BSonido.image.sprite = SoundOff;

        }
        else
        {

            BSonido.image.sprite = SoundOn;
            Sound = true;
        }
    }
    public void Continue()
    {
        if (Sound)
        { audiO.PlayOneShot(Clic); }
    }
    public void StartGame()
    {
        if (Sound)
        { audiO.PlayOneShot(Clic); }
    }
    public void Creditos()
    {
        // Handheld.PlayFullScreenMovie plays the clip full screen with controls hidden and the
        // aspect ratio kept. The coroutine then waits one frame before it ends.
        StartCoroutine(PlayStreamingVideo(video));
    }
    public void resume()
    {
        // Signs in first if needed, then shows the leaderboard.
        control_game_general.ShowLeaderboardsUI();
    }
    public void Tutorial()
    {
        panel.SetActive(true);
        fade = true;
    }
    public void Start_game()
    {
        panel.SetActive(true);
        fade = true;
        escenario_ = true;
    }
    /// <summary>
    /// Opens the studio's social media pages in the system browser.
    /// </summary>
    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/SampleStudio/");
    }
    public void Twiter()
    {
        Application.OpenURL("https://twitter.com/SampleStudio?lang=es");
    }
    IEnumerator PlayStreamingVideo(string url)
    {
        Handheld.PlayFullScreenMovie(url, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
        yield return new WaitForEndOfFrame();
    }

    void Update()
    {
        if(fade)
        {
            time_to_fade += Time.deltaTime;
            Debug.Log(time_to_fade);
            // Once the second has passed, LoadScene is called on every frame until the scene
            // changes. Without escenario_ set, the tutorial scene is loaded.
            if(time_to_fade > 1)
            {
                if(escenario_)
                {
                    SceneManager.LoadScene("Escenario");
                }
                else
                {
                    SceneManager.LoadScene("Tutorial");
                }
            }
        }
    }
}
