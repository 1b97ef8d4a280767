/*
 * Tracks a screen view for one of the history screens in ScreenName.
 */
namespace MyFuel
{
    public interface IAnalyticsTracker
    {
        void TrackScreen(ScreenName screenName);
    }
}
