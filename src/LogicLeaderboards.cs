using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game-services helper kept across scenes: signs in the local user, then reports the best score
/// and achievement progress. Other scripts reach it only through Instance, which points to the first
/// one started.
/// </summary>
public class LogicLeaderboards : MonoBehaviour
{
    public static LogicLeaderboards Instance;
	/// <summary>
	/// Page size set on the leaderboard object created after sign-in.
	/// </summary>
	private const int MAX_RESULTS_PER_PAGE = 10;    
	private const eLeaderboardTimeScope TIME_SCOPE = eLeaderboardTimeScope.ALL_TIME;
    // This is a Achievements configuration that must match your iOS in iTunes Connect and/or Android games service.
	private const int CURRENT_COMPLETE_STEPS = 1;
    private Leaderboard curLeaderboard = null;

    private const string  LEADERBOARD_GLOBAL_ID = "LEADERBOARD1";
    private const string  ACHIEVEMENT_1_GLOBAL_ID = "ACHIEVEMENT_1";
	private const string  ACHIEVEMENT_2_GLOBAL_ID = "ACHIEVEMENT_2";
	

    /// <summary>
    /// Start method.
    /// </summary>
    private void Start()
    {
        // A copy from a later load of the launch scene leaves; the kept one has asked for sign-in.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        // Assigned before the availability and sign-in checks, so Instance is set even when game
        // services are missing or sign-in fails.
        Instance = this;
		// Survives scene loads so scenes loaded later, such as the one running Score, still find
		// Instance.
		DontDestroyOnLoad (gameObject);
        if (!NPBinding.GameServices.IsAvailable())
        {
            // Because you are trying to execute code that is not supported in selected platform. To verify if methods that you want to call are supported call IsAvailable type methods available in selected top level feature class. In this case it is NPBinding.GameServices.IsAvailable.
            Debug.LogWarning("Game services NOT available in this platform...");
        }
        else
        {
            // Verifies if the local user is authenticated          
            if (!NPBinding.GameServices.LocalUser.IsAuthenticated)
            {
                Debug.Log("Local user must be authenticated first.");
                NPBinding.GameServices.LocalUser.Authenticate((bool _success, string _error) =>
                    {
                        // processing authentication here
                        if (_success)
                        {
                            Debug.Log("Sign-In Successfully");
                            // Writing game service local user data info
                            Debug.Log("Local User Details : " + NPBinding.GameServices.LocalUser);
                            // The leaderboard object is created only after sign-in succeeds, here
                            // or in the already-signed-in branch below.
                            CreateLeaderboardWithGlobalID();
                        }
                        else
                        {
                            Debug.Log("Sign-In Failed with error " + _error);
                        }
                    });
            }
            else
            {
                Debug.Log("Local user is already authenticated.");
                CreateLeaderboardWithGlobalID();
            }
        }       
    }

    /// <summary>
	/// Show the achievements view.
	/// </summary>
	private void ShowAchievements()
	{
		Debug.Log ("Show Achievements");
		NPBinding.GameServices.ShowAchievementsUI(delegate (string _error) { 	
			Debug.Log("Achievements view dismissed.");
            // If view controller dismissal has errors, they will be passed into callback as string value.
            // Use string extension methods for getting printable string object
			if (!string.IsNullOrEmpty(_error))
			{
				Debug.Log (string.Format("Error= {0}.", _error.GetPrintableString()));
			}
		});
	}

		/// <summary>
		/// Unlockes the achivemnet1.
		/// </summary>
        private void UnlockAchievent1()
		{
			Debug.Log ("Unlock Achievent 1");

			int _stepsCount = NPBinding.GameServices.GetNoOfStepsForCompletingAchievement(ACHIEVEMENT_1_GLOBAL_ID);
			// One step out of the total as a percentage: with 4 steps this reports 25, with 1 step
			// it reports 100.
			double _progressPercentage = (((double)CURRENT_COMPLETE_STEPS / (double)_stepsCount) * 100);

			NPBinding.GameServices.ReportProgressWithGlobalID(ACHIEVEMENT_1_GLOBAL_ID, _progressPercentage, delegate (bool _status, string _error) {
				if (_status)
				{
					Debug.Log (string.Format("Request to report progress of achievement with GID= {0} finished successfully.", ACHIEVEMENT_1_GLOBAL_ID));
					Debug.Log (string.Format("Percentage completed= {0}.", _progressPercentage));
				}
				else
				{
					Debug.Log (string.Format("Request to report progress of achievement with GID= {0} failed.", ACHIEVEMENT_1_GLOBAL_ID));
					Debug.Log (string.Format("Error= {0}.", _error.GetPrintableString()));
				}
			});
		}
		/// <summary>
		/// Unlockes the achivemnet2.
		/// </summary>
        private void UnlockAchievent2()
		{
			Debug.Log ("Unlock Achievent 2");

			int _stepsCount = NPBinding.GameServices.GetNoOfStepsForCompletingAchievement(ACHIEVEMENT_2_GLOBAL_ID);
			double _progressPercentage = (((double)CURRENT_COMPLETE_STEPS / (double)_stepsCount) * 100);

			NPBinding.GameServices.ReportProgressWithGlobalID(ACHIEVEMENT_2_GLOBAL_ID, _progressPercentage, delegate (bool _status, string _error) {
				if (_status)
				{
					Debug.Log (string.Format("Request to report progress of achievement with GID= {0} finished successfully.", ACHIEVEMENT_2_GLOBAL_ID));
					Debug.Log (string.Format("Percentage completed= {0}.", _progressPercentage));
				}
				else
				{
					Debug.Log (string.Format("Request to report progress of achievement with GID= {0} failed.", ACHIEVEMENT_2_GLOBAL_ID));
					Debug.Log (string.Format("Error= {0}.", _error.GetPrintableString()));
				}
			});
		}

		public void ReportScore(int newScore)
		{
			Debug.Log ("Report score");
			// newScore is captured by the callback, so the logged value is the one that was sent.
			NPBinding.GameServices.ReportScoreWithGlobalID(LEADERBOARD_GLOBAL_ID, newScore, delegate (bool _success, string _error) {
				if (_success)
				{
					Debug.Log (string.Format("Request to report score to leaderboard with GID= {0} finished successfully.", LEADERBOARD_GLOBAL_ID));
					Debug.Log (string.Format("New score= {0}.", newScore));
				}
				else
				{
					Debug.Log (string.Format("Request to report score to leaderboard with GID= {0} failed.", LEADERBOARD_GLOBAL_ID));
					Debug.Log (string.Format("Error= {0}.", _error.GetPrintableString()));
				}
			});
		}

		/// <summary>
		/// Shows the leaderboard.
		/// </summary>
		public void ShowLeaderboard()
		{
			Debug.Log ("Show Leaderboard");
			// The callback runs on every dismissal, so the error line is logged even when there
			// was no error.
			NPBinding.GameServices.ShowLeaderboardUIWithGlobalID(LEADERBOARD_GLOBAL_ID, TIME_SCOPE, delegate (string _error) {

				Debug.Log("Leaderboard view dismissed.");
				// Error loading leaderboard view. Use string extension for getting printable message
				Debug.Log (string.Format("Error= {0}.", _error.GetPrintableString()));
			});
		}

		/// <summary>
		/// Creates the leaderboard with global ID.
		/// </summary>
		private Leaderboard CreateLeaderboardWithGlobalID()
		{
			// Replaces any earlier leaderboard object; MaxResults has to be set again on each new
			// one.
			curLeaderboard = NPBinding.GameServices.CreateLeaderboardWithGlobalID(LEADERBOARD_GLOBAL_ID);

			// Initialising filtered leaderboard request
			curLeaderboard.MaxResults = MAX_RESULTS_PER_PAGE;
			return curLeaderboard;
		}


}
