/*
 * Names the three history screens that a screen view can be tracked for.
 */
namespace MyFuel
{
    public enum ScreenName
    {
        Ron95History,
        Ron97History,
        DieselHistory
    }
}
