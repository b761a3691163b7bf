using UnityEngine;

/// <summary>
/// Escape pauses the level when it is not already paused, and resumes it when it is.
/// </summary>
public class Game1BackButton : MonoBehaviour
{
    public Game1LevelManager LvlMng;
    public bool Pause;


    private void Start()
    {

    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (LvlMng.Pause == false)
            {
                LvlMng.Paused();
            }
            else if (Input.GetKeyDown(KeyCode.Escape) && LvlMng.Pause == true)
            {
                LvlMng.Unpause();
            }
        }
    }
}
