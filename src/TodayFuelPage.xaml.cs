/*
 * Shows today's fuel prices: each time the page appears it loads them through the registered
 * IFuelService and binds the result as BindingContext, and tapping a grade button pushes
 * FuelHistoryPage for that grade. A failed load is logged and sent as a "message" alert, which App
 * shows as a dialog.
 */
using System;
using Xamarin.Forms;

namespace MyFuel
{
    public partial class TodayFuelPage : ContentPage
    {
        public TodayFuelPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            Console.WriteLine("On Appearing...getting today fuel from API");
            base.OnAppearing();
            IsBusy = true;

            try
            {
                BindingContext = await DependencyService.Get<IFuelService<Fuel>>().GetTodayFuelAsync();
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

        async void OnFuelClicked(object sender, EventArgs e)
        {
            // The button's Text is passed on as the grade name.
            await Navigation.PushAsync(new FuelHistoryPage(((Button)sender).Text));
        }
    }
}
