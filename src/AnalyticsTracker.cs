/*
 * Logs a screen view by fetching the global IAnalyticsManager, initialising it with
 * App.GoogleAnalyticId on every call, then passing the screen name to it; Test only writes to the
 * console.
 */
using System;
using Xamarin.Forms;

namespace MyFuel
{
    public class AnalyticsTracker : IAnalyticsTracker
    {
        public AnalyticsTracker()
        {
        }
        public void Test() {
            Console.WriteLine("In AnalyticsTracker Test");
        }

        public void TrackScreen(ScreenName screenName) {
            IAnalyticsManager instance = DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance);
            instance.InitWithId(App.GoogleAnalyticId);
            instance.TrackScreen(screenName);
        }
    }
}
