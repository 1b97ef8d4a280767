/*
 * Sets up the app: registers either the mock or the backend-backed fuel services in
 * DependencyService, plus the analytics tracker, subscribes to "message" alerts to show each as a
 * dialog on the main page, and opens TodayFuelPage inside a NavigationPage.
 */
using System;
using Xamarin.Forms;

namespace MyFuel
{
    public class App : Application
    {
        public static string BackendUrl = "http://localhost:5000";
        // Placeholder id; the real tracking id goes here.
        public static string GoogleAnalyticId = "UA-00000000-0";
        public static bool UseMockDataStore = false;

        public App()
        {
            // UseMockDataStore is read only here, in the constructor, so it must be set before App
            // is created.
            if (UseMockDataStore)
            {
                DependencyService.Register<IFuelService<Fuel>, MockFuelService>();
                DependencyService.Register<IFuelHistoryService<FuelHistory>, MockFuelHistoryService>();
            }
            else
            {
                DependencyService.Register<IFuelService<Fuel>, FuelService>();
                DependencyService.Register<IFuelHistoryService<FuelHistory>, FuelHistoryService>();
            }
            DependencyService.Register<IAnalyticsTracker, AnalyticsTracker>();

            MessagingCenter.Subscribe<MessagingCenterAlert>(this, "message", async alert =>
            {
                await MainPage.DisplayAlert(alert.Title, alert.Message, alert.Cancel);
            });

            MainPage = new NavigationPage(new TodayFuelPage());
        }
    }
}
