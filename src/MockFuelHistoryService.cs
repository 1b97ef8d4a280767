/*
 * Returns a fixed five-entry history, newest date first, regardless of fuel type or refresh flag,
 * and can stand in for FuelHistoryService. Each call builds a new list and stores it in a field,
 * so lists already returned to callers are not changed by later calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MyFuel
{
    public class MockFuelHistoryService : IFuelHistoryService<FuelHistory>
    {
        List<FuelHistory> FuelHistories;

        public MockFuelHistoryService()
        {
           
        }

        public async Task<IEnumerable<FuelHistory>> GetFuelHistoriesAsync(string fuelType, bool forceRefresh = false)
        {
            Console.WriteLine("Fuel Type = " + fuelType);
            FuelHistories = new List<FuelHistory>();

            var mockHistories = new List<FuelHistory> {
                    new FuelHistory { Id = "1", Date = "12 April", Price = "RM 2.19", Change = "0.00"  },
                    new FuelHistory { Id = "2", Date = "29 March", Price = "RM 2.19", Change = "+0.05"   },
                    new FuelHistory { Id = "3", Date = "22 March", Price = "RM 2.14", Change = "-0.05"   },
                    new FuelHistory { Id = "4", Date = "15 March", Price = "RM 2.19", Change = "+0.10"   },
                    new FuelHistory { Id = "5", Date = "08 March", Price = "RM 2.09", Change = "+0.05"   },
                };

            foreach (var history in mockHistories)
            {
                FuelHistories.Add(history);
            }

            // Task.FromResult wraps the list in a finished task, so the method completes without
            // yielding.
            return await Task.FromResult(FuelHistories);
        }
    }
}
