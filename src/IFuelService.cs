/*
 * Fetches today's fuel prices as a single value of type T.
 */
using System.Threading.Tasks;

namespace MyFuel
{
    public interface IFuelService<T>
    {
        Task<T> GetTodayFuelAsync();
    }
}
