namespace MyFuel
{
    /// <summary>
    /// The analytics service that the platform registers; AnalyticsTracker sends screen views through it.
    /// </summary>
    public interface IAnalyticsManager
    {
        void InitWithId(string id);
        void TrackScreen(ScreenName screenName);
    }
}
