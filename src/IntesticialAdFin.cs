/*
 * On start, sets the test devices and prepares an interstitial on the shared interstitial manager,
 * so a later ShowInterstitial call, such as the one in AbrirAd, can display it.
 */
using UnityEngine;

public class IntesticialAdFin : MonoBehaviour
{
    void Start()
    {
        string[] testDevices = { "YOUR_TEST_DEVICE_ID" };

        EasyGoogleMobileAds.GetInterstitialManager().SetTestDevices(true, testDevices);
        EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
    }
    void Update()
    {
        
    }
}
