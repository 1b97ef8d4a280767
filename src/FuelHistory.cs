/*
 * Represents one dated entry in a grade's price history, with id, date, price and change all held
 * as strings, as deserialized by FuelHistoryService or built by MockFuelHistoryService; each
 * setter raises PropertyChanged through ObservableObject when the value changes.
 */
using MvvmHelpers;

namespace MyFuel
{
    public class FuelHistory : ObservableObject
    {
        private string id;
        private string date;
        private string price;
        /// <summary>
        /// Change keeps its sign in the text, such as "+0.05" or "-0.05".
        /// </summary>
        private string change;

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                SetProperty(ref id, value);
            }
        }

        public string Date
        {
            get
            {
                return date;
            }
            set
            {
                SetProperty(ref date, value);
            }
        }

        public string Price
        {
            get
            {
                return price;
            }
            set
            {
                SetProperty(ref price, value);
            }
        }

        public string Change
        {
            get
            {
                return change;
            }
            set
            {
                SetProperty(ref change, value);
            }
        }
    }
}
