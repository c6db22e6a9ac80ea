/*
 * Keeps a single object alive across scenes that handles sign-in to the game services and the
 * leaderboard, along with two one-way flags. In Start it configures and activates the Play Games
 * platform. Update then waits two seconds and makes one sign-in attempt. The static score and
 * leaderboard methods sign in on demand when the user is not already authenticated.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class control_game_general : MonoBehaviour {
    public static control_game_general objeto;
	private bool mostrar_video = true;
    private bool tutorial = true;
    /// <summary>
    /// Returns true only on the first call in the object's lifetime. Because the object persists
    /// across scenes, the tutorial is offered once per app session.
    /// </summary>
    public bool mostrartutorial()
    {
        if(tutorial)
        {
            tutorial = false;
            return true;
        }
        else
        {
            return false;
        }
        
    }
    private void Awake()
    {
        // The first instance becomes the singleton and survives scene loads. Later copies destroy
        // only this component, not their GameObject.
        if (objeto == null)
        {
            objeto = this;
            DontDestroyOnLoad(transform.gameObject);
        }
        if (objeto != this)
        {
            Destroy(this);
        }
    }
    void Start () {
        OnConnectionResponse(PlayGamesPlatform.Instance.localUser.authenticated);
        // Requests the "profile" OAuth scope and a server auth code without forcing a refresh. The
        // configuration must be in place before Activate makes Play Games the Social platform.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().AddOauthScope("profile").RequestServerAuthCode(false).Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
       
	}

    static System.Action<bool> oi;
    void OnConnectionResponse(bool authenticated)
    {
    }
    public void SignIn()
    {
        Social.localUser.Authenticate((bool success) =>  {
            OnConnectionResponse(success);
                });
    }
    public static void AddScoreToLeaderboard(long score)
    {
		if (Social.localUser.authenticated) {
			Social.ReportScore (score, "YOUR_LEADERBOARD_ID",(bool success) => {
				if (success) {
					Debug.Log("entra por autenticado y el puntaje es "+score);
				}
			});
		}else{
			// When not signed in, the score is reported after the authentication callback whether
			// or not sign-in succeeded.
			Social.localUser.Authenticate((bool success) =>{
				Social.ReportScore (score, "YOUR_LEADERBOARD_ID",(bool correct) => {
					if (correct) {
						Debug.Log("entra por no autenticado y el puntaje es "+score);
					}
				});
			});
		}
    }
    public static void ShowLeaderboardsUI()
    {
        // The cast to PlayGamesPlatform relies on Start having activated it as Social.Active.
        // Without a successful sign-in, nothing is shown.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
        }
        else
        {
            Social.localUser.Authenticate( (bool success) => {
            if (success)
            {
                ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
            }
            } );
        }
            
       
    }



    /// <summary>
    /// The sign-in attempt waits 2 seconds after this object starts.
    /// </summary>
    float time_to_sign_in = 2;
    void Update()
    {

        if(time_to_sign_in > 0)
        {
            time_to_sign_in -= Time.deltaTime;
        }
        else if(time_to_sign_in > -10)
        {
            SignIn();
            time_to_sign_in = -20;
        }
    }
	public void setbool(bool video)
	{
		// Stores whether a video should be shown. Because the object persists, the value carries
		// across scenes until setbool changes it.
		mostrar_video = video;
	}
	public bool getbool()
	{
		return mostrar_video;
	}
}
