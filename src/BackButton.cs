/*
 * Switches the level's pause state with the Escape key. Start clears LevelManager's Pause flag,
 * and each frame Escape calls Paused or Unpause depending on that flag.
 */
using UnityEngine;

/// <summary>
/// Escape pauses, or resumes when paused, through LvlMng.
/// </summary>
public class BackButton : MonoBehaviour
{
    public LevelManager LvlMng;
    public GameObject Imag1;
    

    private void Start()
    {
        LvlMng.Pause = false;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && LvlMng.Pause == false)
        {
            LvlMng.Paused();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && LvlMng.Pause == true)
        {
            LvlMng.Unpause();
        }

       
    }
}
