/*
 * Fetches today's prices for all three grades from the backend, then derives a display color for
 * each grade from the sign in its change text. A change containing "-" gets green; any other
 * change gets red, and a "+" is added before its price. The last result is kept in a field and
 * replaced on each call.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Connectivity;
using System.Linq;

namespace MyFuel
{
    public class FuelService : IFuelService<Fuel>
    {
        static string RED_COLOR = "#FF0000";
        static string GREEN_COLOR = "#008000";

        HttpClient client;
        Fuel fuel;

        public FuelService()
        {
            client = new HttpClient();
            fuel = new Fuel();

            client.BaseAddress = new Uri(string.Format("{0}/", App.BackendUrl));
        }

        public async Task<Fuel> GetTodayFuelAsync()
        {
            Console.WriteLine("Start to retrieve today fuel price....");
          
            // The leading slash makes this path resolve from the host root of BackendUrl; a
            // non-success status throws from GetStringAsync.
            var json = await client.GetStringAsync($"/api/petrol/today-prices");
            fuel = await Task.Run(() => JsonConvert.DeserializeObject<Fuel>(json));

            if (fuel != null)
            {
                // Throws if the Change text is null. Example: "RM 0.08" has no minus, so the color
                // becomes red and the price "RM 2.16" becomes "+RM 2.16"; "-RM 0.08" only sets
                // green.
                if (!fuel.ChangeForRon95.Contains("-"))
                {
                    fuel.ColorForRon95 = RED_COLOR;
                    fuel.PriceForRon95 = "+" + fuel.PriceForRon95;
                }
                else if (fuel.ChangeForRon95.Contains("-"))
                {
                    fuel.ColorForRon95 = GREEN_COLOR;
                }

                if (!fuel.ChangeForRon97.Contains("-"))
                {
                    fuel.ColorForRon97 = RED_COLOR;
                    fuel.PriceForRon97 = "+" + fuel.PriceForRon97;
                }
                else if (fuel.ChangeForRon97.Contains("-"))
                {
                    fuel.ColorForRon97 = GREEN_COLOR;
                }

                if (!fuel.ChangeForDiesel.Contains("-"))
                {
                    fuel.ColorForDiesel = RED_COLOR;
                    fuel.PriceForDiesel = "+" + fuel.PriceForDiesel;
                }
                else if (fuel.ChangeForDiesel.Contains("-"))
                {
                    fuel.ColorForDiesel = GREEN_COLOR;
                }
            }

            return fuel;

        }

    }
}
