/*
 * Fetches the price history of one fuel grade, optionally forcing a refresh instead of reuse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MyFuel
{
    public interface IFuelHistoryService<T>
    {
        Task<IEnumerable<T>> GetFuelHistoriesAsync(string fuelType, bool forceRefresh = false);
    }
}
