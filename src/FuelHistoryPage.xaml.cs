using System;
using Xamarin.Forms;

namespace MyFuel
{
    public partial class FuelHistoryPage : ContentPage
    {
        FuelHistoryViewModel viewModel;

        /// <summary>
        /// fuelType must be exactly "RON 95", "RON 97" or "Diesel" to log a screen view; any other
        /// string loads history but tracks nothing.
        /// </summary>
        public FuelHistoryPage(string fuelType)
        {
            InitializeComponent();
            this.FuelType = fuelType;
            Console.WriteLine("FuelType = " + FuelType);

            this.BindingContext = viewModel = new FuelHistoryViewModel(FuelType);
            var tracker = DependencyService.Get<IAnalyticsTracker>(DependencyFetchTarget.GlobalInstance);

            // Throws if fuelType is null, because Equals is called on it.
            if (FuelType.Equals("RON 95")) {
                tracker.TrackScreen(ScreenName.Ron95History);
            } else if (FuelType.Equals("RON 97")){
                tracker.TrackScreen(ScreenName.Ron97History);
            } else if (FuelType.Equals("Diesel")) {
                tracker.TrackScreen(ScreenName.DieselHistory);
            }
        }

        public string FuelType { get; set; }

        protected override void OnAppearing()
        {
            Console.WriteLine("On Appearing...getting history data from API for " + FuelType);
            base.OnAppearing();
            // The command is async, so the counts logged below are usually taken before loading
            // finishes and often read zero.
            viewModel.LoadFuelHistoryCommand.Execute(null);

            Console.WriteLine("Number of historical records: " + viewModel.FuelHistories.Count);
            Console.WriteLine("Number of values: " + this.HistoryPriceView.ItemTemplate.Values.Count);
        }
    }
}
