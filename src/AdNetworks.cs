/*
 * Requests a Chartboost interstitial ad at the home-screen location.
 */
using UnityEngine;
using ChartboostSDK;

public class AdNetworks : MonoBehaviour {

	public void ShowInterstitial()
	{
		Chartboost.showInterstitial (CBLocation.HomeScreen);
	}



	
}
