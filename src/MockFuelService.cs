/*
 * Supplies one fixed Fuel whose three changes carry a minus, a plus and no sign. Colors are never
 * set here, and every call returns the same instance built in the constructor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MyFuel
{
    public class MockFuelService : IFuelService<Fuel>
    {
        Fuel TodayFuel;

        public MockFuelService()
        {
            TodayFuel = new Fuel();
            TodayFuel.PriceForRon95 = "RM 2.24";
            TodayFuel.ChangeForRon95 = "-RM 0.08";

            TodayFuel.PriceForRon97 = "RM 2.52";
            TodayFuel.ChangeForRon97 = "+RM 0.09";

            TodayFuel.PriceForDiesel = "RM 2.16";
            TodayFuel.ChangeForDiesel = "RM 0.08";
        }

        public async Task<Fuel> GetTodayFuelAsync()
        {
            Console.WriteLine("Get Today Fuel from Mock");
            return await Task.FromResult(TodayFuel);

        }
    }
}
