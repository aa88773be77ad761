// Stand-in for the ad service's manager, which is not rebuilt: each method prints what it would show or hide.
using System;

public class Ads_Manager
{
    public static Ads_Manager Instance = new Ads_Manager();

    public void ShowAdmobBanner() { Console.WriteLine("Ads: show small banner"); }
    public void HideAdmobBanner() { Console.WriteLine("Ads: hide small banner"); }
    public void ShowAdmob_LargeBanner() { Console.WriteLine("Ads: show large banner"); }
    public void HideAdmob_LargeBanner() { Console.WriteLine("Ads: hide large banner"); }
    public void ShowAdmob_Interstitial() { Console.WriteLine("Ads: show interstitial"); }
    public void ShowUnityAd() { Console.WriteLine("Ads: show Unity ad"); }
    public void ShowUnity_Else_Admob() { Console.WriteLine("Ads: show video ad"); }
}
