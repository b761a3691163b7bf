/*
 * Each frame shows the remaining swipe count, keeping the old text while it is negative.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game1SwipeCount : MonoBehaviour {
	public Game1PaddleControls Pc;
	public Text text;

	void Update () {
				if(Pc.SwipeCount() >= 0){
			text.text = Pc.SwipeCount().ToString();
		}
	}

}
