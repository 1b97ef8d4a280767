/*
 * Loads one fuel grade's price history into an observable list that a page can bind to. The
 * command runs a forced fetch through whatever IFuelHistoryService is registered and replaces the
 * list in one step. Any failure is reported through MessagingCenter instead of being thrown.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using MvvmHelpers;

namespace MyFuel
{
    public class FuelHistoryViewModel : BaseViewModel
    {
        public ObservableRangeCollection<FuelHistory> FuelHistories { get; set; }
        public Command LoadFuelHistoryCommand { get; set; }

        /// <summary>
        /// Resolved from DependencyService on every access rather than cached.
        /// </summary>
        public IFuelHistoryService<FuelHistory> FuelHistoryService => DependencyService.Get<IFuelHistoryService<FuelHistory>>();

        public string FuelType { get; set; }

        public FuelHistoryViewModel(string fuelType)
        {
            this.FuelType = fuelType;
            Title = "Historical prices";
            FuelHistories = new ObservableRangeCollection<FuelHistory>();

            LoadFuelHistoryCommand = new Command(async () => await ExecuteLoadFuelHistoryCommand());

        }

        async Task ExecuteLoadFuelHistoryCommand()
        {
            // Drops a second run while one is in progress, since the command can fire again before
            // the await completes.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Cleared before the fetch, so a failure leaves the list empty rather than showing
                // earlier data.
                FuelHistories.Clear();
                Console.WriteLine("Trying to get history by FuelTYpe = " + FuelType);
                var fuelHistories = await FuelHistoryService.GetFuelHistoriesAsync(FuelType, true);
                FuelHistories.ReplaceRange( fuelHistories);
                Console.WriteLine("Success load history");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                MessagingCenter.Send(new MessagingCenterAlert
                {
                    Title = "Error",
                    Message = "Unable to load items.",
                    Cancel = "OK"
                }, "message");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
