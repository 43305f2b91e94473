/*
 * Runs ads for the game: it lives on across scene loads, creates and shows a banner on Start, then
 * after 70 seconds requests an interstitial, which is displayed when the plugin raises
 * InterstitialLoaded.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AdMobPlugin))]
public class Menu : MonoBehaviour
{

    private const string AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    
    private const string INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    private AdMobPlugin admob;

    private bool isAds;

    public bool hidden = true;

    System.Collections.IEnumerator AdsCd()
    {
        yield return new WaitForSeconds(70);
        admob.RequestInterstitial();
    }


    public void Awake()
    {
        DontDestroyOnLoad(this);

    }

    public void Start()
    {
        admob = GetComponent<AdMobPlugin>();

        admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.BANNER, false, INTERSTITIAL_ID, false);

        admob.RequestAd();
        admob.ShowBanner();


        // The coroutine runs once per Start, so one interstitial request is made.
        StartCoroutine(AdsCd());
    }


    void OnEnable()
    {
        // Paired with the removal in OnDisable so the static event stops calling this handler once
        // the object is disabled.
        AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
    }

    void OnDisable()
    {
        AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
    }
    void HandleInterstitialLoaded()
    {
        admob.ShowInterstitial();
    }

}
