// Stand-in for the EasyGoogleMobileAds plug-in, which can't be had here: it reaches no network, and
// showing an interstitial prints its unit id.
using System;

public static class EasyGoogleMobileAds
{
    static readonly Interstitial interstitial = new Interstitial();

    public static Interstitial GetInterstitialManager()
    {
        return interstitial;
    }
}

public class Interstitial
{
    string unidad;

    public void SetTestDevices(bool enabled, string[] devices)
    {
    }

    public void PrepareInterstitial(string unitId)
    {
        unidad = unitId;
    }

    // Shows only a prepared interstitial, once per preparation.
    public void ShowInterstitial()
    {
        if (unidad != null)
        {
            Console.WriteLine("Interstitial " + unidad);
            unidad = null;
        }
    }
}
