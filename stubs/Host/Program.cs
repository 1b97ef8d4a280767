// Stand-in for the phone platform: does what Forms.Init and a platform renderer would do, on a
// console. It prints the page on screen as text and takes typed taps: a button's text taps it,
// "back" pops the page, the end of input ends the program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MvvmHelpers;
using MyFuel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Program
    {
        static readonly object alerts = new object();
        static bool initialized;

        public static void Init()
        {
            if (initialized)
                return;
            initialized = true;
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IAnalyticsManager, GoogleAnalytics>();
            MessagingCenter.Subscribe<Page, AlertArguments>(alerts, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine("[alert] " + alert.Title + ": " + alert.Message + " [" + alert.Cancel + "]");
                // Each alert is printed and answered at once with false, while a platform shows a
                // dialog and waits for a tap.
                alert.SetResult(false);
            });
        }

        public static void Main(string[] args)
        {
            Init();
            App.UseMockDataStore = args.Contains("--mock");
            var app = new App();
            var navigation = (NavigationPage)app.MainPage;
            navigation.IsPlatformEnabled = true;
            Page shown = null;
            string line = null;
            do
            {
                if (line == "back")
                    navigation.PopAsync().Wait();
                else if (line != null)
                    Views(shown).OfType<Button>().FirstOrDefault(b => b.Text == line)?.SendClicked();

                if (navigation.CurrentPage != shown)
                {
                    shown?.SendDisappearing();
                    shown = navigation.CurrentPage;
                    Show(shown);
                }
            } while ((line = Console.ReadLine()) != null);
        }

        static void Show(Page page)
        {
            // A platform's renderer sets this flag when it attaches the page; here it is set by
            // hand.
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            // A platform draws the page at once and redraws it on changes; this waits for loading
            // and prints one snapshot.
            while (page.IsBusy || (page.BindingContext as BaseViewModel)?.IsBusy == true)
                Thread.Sleep(20);

            Console.WriteLine("=== " + page.Title + " ===");
            Print(page);
        }

        // One line for each label, button or horizontal row; a ListView prints a line for each item
        // through its ItemTemplate.
        static void Print(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is ListView list)
                    foreach (var item in list.ItemsSource)
                    {
                        var cell = (ViewCell)list.ItemTemplate.CreateContent();
                        cell.BindingContext = item;
                        Console.WriteLine(Text(cell.View));
                    }
                else if (child is Label || child is Button || (child as StackLayout)?.Orientation == StackOrientation.Horizontal)
                    Console.WriteLine(Text(child));
                else
                    Print(child);
            }
        }

        static string Text(Element element)
        {
            if (element is Label label)
                return label.Text + (label.TextColor.IsDefault ? "" : " (" + label.TextColor.ToHex() + ")");
            if (element is Button button)
                return "[" + button.Text + "]";
            return string.Join("  ", ((IElementController)element).LogicalChildren.Select(Text));
        }

        // The views below an element, in order.
        static IEnumerable<Element> Views(Element element)
        {
            return ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Views(child)));
        }
    }
}
