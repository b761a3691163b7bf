/*
 * Start does nothing, so attaching this component has no effect.
 */
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;
using UnityEngine;
using UnityEngine.UI;

public class ManageAd : MonoBehaviour {

	public void Start () 
	{
	}
}
