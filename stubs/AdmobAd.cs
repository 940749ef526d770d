// Stand-in for the AdMob advertising plug-in: no ad is shown here; it counts the interstitial ads
// the game asks for, for a caller to read.
public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    /// <summary>How many interstitial ads were asked for.</summary>
    public int interstitials;

    public static AdmobAd Instance() { return instance; }

    public void ShowInterstitialAd() { interstitials++; }
}
