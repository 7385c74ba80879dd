// Plain stand-in for the ads and store-page helper: each call logs what it was asked for and shows nothing.
using UnityEngine;

public static class TsAdsManager
{
    static void Asked(string what) { Debug.Log("TsAdsManager." + what); }

    public static void RateUs() { Asked("RateUs"); }
    public static void LoadMoreFun() { Asked("LoadMoreFun"); }
    public static void InitializeAdmobInterstitial() { Asked("InitializeAdmobInterstitial"); }
    public static void ShowAdmobInterstitial() { Asked("ShowAdmobInterstitial"); }
    public static void ShowUnityAd() { Asked("ShowUnityAd"); }
    public static void ShowChartboost() { Asked("ShowChartboost"); }
}
