using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Connectivity;

namespace MyFuel
{
    /// <summary>
    /// Fetches one grade's history, keeping each grade's last result for offline or non-forced calls.
    /// </summary>
    public class FuelHistoryService : IFuelHistoryService<FuelHistory>
    {
        HttpClient client;
        Dictionary<string, IEnumerable<FuelHistory>> fuelHistories;

        public FuelHistoryService()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(string.Format("{0}/", App.BackendUrl));
            // Starts empty, so a first call while offline returns no rows rather than null.
            fuelHistories = new Dictionary<string, IEnumerable<FuelHistory>>();
        }

        public async Task<IEnumerable<FuelHistory>> GetFuelHistoriesAsync(string fuelType, bool forceRefresh = false)
        {
            // When offline or not forcing, the last list fetched for this fuel type is returned.
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                Console.WriteLine("fueltype = " + fuelType.Replace(" ", "").ToLower());
                // The name becomes the path segment with spaces removed and lower-cased, e.g. "RON
                // 95" to "ron95".
                var path = "api/petrol/history-prices/" + fuelType.Replace(" ", "").ToLower();
                var json = await client.GetStringAsync(path);
                fuelHistories[fuelType] = await Task.Run(() => JsonConvert.DeserializeObject<IEnumerable<FuelHistory>>(json));
            }

            return fuelHistories.TryGetValue(fuelType, out var kept) ? kept : new List<FuelHistory>();
        }

       
    }
}
