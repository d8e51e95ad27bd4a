/*
 * Shows an interstitial ad whenever the object holding this component is destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



    public class AbrirAd : MonoBehaviour
    {
        

        private void OnDestroy()
        {
            EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();

        }

    }
