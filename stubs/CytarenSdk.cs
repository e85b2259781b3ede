// Stand-in for the CytarenSdk ad SDK: ads are not rebuilt here, so it writes to the log what it was
// asked to show, and shows nothing.
using UnityEngine;

public class CytarenSdk
{
	public static readonly CytarenSdk Instance = new CytarenSdk();

	public void ShowInterstitial() { Debug.Log("CytarenSdk: interstitial"); }

	public void ShowFeatureView(int type) { Debug.Log("CytarenSdk: feature view " + type); }

	public void HideFeatureView() { Debug.Log("CytarenSdk: feature view hidden"); }
}
