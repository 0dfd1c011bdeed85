// Stand-in for the StartApp ad SDK: no network; a loaded ad is shown by the next back press, which
// uses it up.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool adLoaded;

        public static void loadAd()
        {
            adLoaded = true;
            Console.WriteLine("StartApp: ad loaded");
        }

        /// <summary>
        /// Shows the loaded ad and answers true; with none loaded it answers false.
        /// </summary>
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adLoaded)
            {
                return false;
            }
            adLoaded = false;
            Console.WriteLine("StartApp: ad shown on back, asked by " + gameObjectName);
            return true;
        }
    }
}
