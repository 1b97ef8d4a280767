// Stand-in for the Google Analytics service that the platform registers: it prints each screen view
// with the id that it was inited with, instead of sending it.
using System;
using MyFuel;

namespace Host
{
    class GoogleAnalytics : IAnalyticsManager
    {
        string id;

        public void InitWithId(string id)
        {
            this.id = id;
        }

        public void TrackScreen(ScreenName screenName)
        {
            Console.WriteLine("Analytics " + id + ": screen view " + screenName);
        }
    }
}
