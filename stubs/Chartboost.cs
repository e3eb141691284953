// Stand-in for the Chartboost SDK (ChartboostSDK): an ad service is not rebuilt. An interstitial is
// there at a location only after it was cached, and showing it uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static CBLocation HomeScreen = new CBLocation("Home Screen");
        string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
            Host.Log("[ads] chartboost cached " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached.Remove(location)) Host.Log("[ads] chartboost interstitial shown " + location);
        }
    }
}
