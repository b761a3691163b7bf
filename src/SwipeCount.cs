/*
 * Shows the remaining swipes each frame, keeping the last shown number once the count goes
 * negative.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SwipeCount : MonoBehaviour
{
    public Text text;
    public PaddleControls Pc;
    void Update()
    {
        
        if (Pc.SwipeCount()>=0)
        {
            text.text = Pc.SwipeCount().ToString();
        }
		
	}
  
}
