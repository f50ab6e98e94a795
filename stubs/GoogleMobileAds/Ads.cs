// Stand-in for the Google Mobile Ads plugin's InterstitialAd, AdRequest and AdSize (namespace GoogleMobileAds.Api).
// Its network always fills: after LoadAd the ad is loaded, and Show logs one line naming the ad unit.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class InterstitialAd {
		readonly string adUnitId;
		bool cargado;
		EventHandler<EventArgs> adLoaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		// A handler attached to an ad already loaded hears of it at once.
		public event EventHandler<EventArgs> AdLoaded {
			add {
				adLoaded += value;
				if (cargado)
					value(this, EventArgs.Empty);
			}
			remove { adLoaded -= value; }
		}

		public void LoadAd(AdRequest request) {
			cargado = true;
			if (adLoaded != null)
				adLoaded(this, EventArgs.Empty);
		}

		public void Show() {
			if (cargado)
				Debug.Log("Interstitial shown: " + adUnitId);
		}
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
	}
}
