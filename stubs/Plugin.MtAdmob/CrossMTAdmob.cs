// Stand-in for MarcTron's ad plugin (Plugin.MtAdmob), which is not served here. Ads are not
// rebuilt: loading and showing an interstitial each print one line on the phone's console.
using System;

namespace MarcTron.Plugin
{
    public class CrossMTAdmob
    {
        public static CrossMTAdmob Current { get; } = new CrossMTAdmob();

        public void LoadInterstitial(string adUnitId)
        {
            Console.WriteLine("[ad] interstitial loaded: " + adUnitId);
        }

        public void ShowInterstitial()
        {
            Console.WriteLine("[ad] interstitial shown");
        }
    }
}
