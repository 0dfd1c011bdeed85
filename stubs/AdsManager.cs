// Stand-in for the game's ad manager (native, interstitial, Unity, AdMob and Heyzap ads): no ad SDK
// and no network; each call prints the ad that it would show or remove.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShownativeaddLargeTopLeft()
    {
        Console.WriteLine("ad: large native top left shown");
    }

    public void ShownativeaddLargeTopRight()
    {
        Console.WriteLine("ad: large native top right shown");
    }

    public void DestroyNativeLargeTopLeft()
    {
        Console.WriteLine("ad: large native top left removed");
    }

    public void DestroyNativeLargeTopRight()
    {
        Console.WriteLine("ad: large native top right removed");
    }

    public void ShownativeaddsmallBottomCentre()
    {
        Console.WriteLine("ad: small native bottom centre shown");
    }

    public void DestroyNativeSmallBottomCentre()
    {
        Console.WriteLine("ad: small native bottom centre removed");
    }

    public void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial shown");
    }

    public void ShowUnityAddAndAdmob()
    {
        Console.WriteLine("ad: Unity and AdMob shown");
    }

    public void ShowHeyzappUnityAndAdmob()
    {
        Console.WriteLine("ad: Heyzap, Unity and AdMob shown");
    }
}
