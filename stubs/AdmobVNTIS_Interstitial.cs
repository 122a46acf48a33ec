// Stand-in for the ad plug-in's interstitial (on "AdmobVNTISInterstitialObject"). It shows no ad:
// it prints and counts each call.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public int shown;

	public void showInterstitial()
	{
		shown++;
		Debug.Log("Interstitial " + shown + " asked for (no ad is shown)");
	}
}
