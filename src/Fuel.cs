/*
 * Holds one day's prices for RON 97, RON 95 and diesel as bindable strings, with each grade's
 * price, change and display color plus a date range. FuelService fills it from JSON, then sets
 * each Color and may prefix each Price based on the sign of the matching Change. MockFuelService
 * fills only prices and changes.
 */
using MvvmHelpers;

namespace MyFuel
{
    public class Fuel: ObservableObject
    {
        private string priceForRon97;

        /// <summary>
        /// Whether the change text contains a minus sign decides the grade's color in FuelService,
        /// so its format governs that choice; for example "-RM 0.08" gives green.
        /// </summary>
        private string changeForRon97;
        /// <summary>
        /// Hex color string such as "#FF0000"; stays null unless FuelService sets it.
        /// </summary>
        private string colorForRon97;

        private string priceForRon95;
        private string changeForRon95;
        private string colorForRon95;

        private string priceForDiesel;
        private string changeForDiesel;
        private string colorForDiesel;

        /// <summary>
        /// FromDate and ToDate keep whatever strings the JSON carries; no parsing happens here.
        /// </summary>
        private string fromDate;
        private string toDate;

        public string PriceForRon97
        {
            get
            {
                return priceForRon97;
            }
            set
            {
                // SetProperty from ObservableObject stores the value and raises PropertyChanged
                // only when it differs, so bound views refresh; every property below follows this
                // pattern.
                SetProperty(ref priceForRon97, value);
            }
        }

    

        public string ChangeForRon97
        {
            get
            {
                return changeForRon97;
            }
            set
            {
                SetProperty(ref changeForRon97, value);
            }
        }

        public string PriceForRon95
        {
            get
            {
                return priceForRon95;
            }
            set
            {
                SetProperty(ref priceForRon95, value);
            }
        }

        public string ChangeForRon95
        {
            get
            {
                return changeForRon95;
            }
            set
            {
                SetProperty(ref changeForRon95, value);
            }
        }

        public string ColorForRon95
        {
            get
            {
                return colorForRon95;
            }
            set
            {
                SetProperty(ref colorForRon95, value);
            }
        }

        public string PriceForDiesel
        {
            get
            {
                return priceForDiesel;
            }
            set
            {
                SetProperty(ref priceForDiesel, value);
            }
        }

        public string ChangeForDiesel
        {
            get
            {
                return changeForDiesel;
            }
            set
            {
                SetProperty(ref changeForDiesel, value);
            }
        }

        public string ColorForRon97
        {
            get
            {
                return colorForRon97;
            }
            set
            {
                SetProperty(ref colorForRon97, value);
            }
        }

        public string ColorForDiesel {
            get
            {
                return colorForDiesel;
            }
            set
            {
                SetProperty(ref colorForDiesel, value);
            }
        }

        public string FromDate {
            get
            {
                return fromDate;
            }
            set
            {
                SetProperty(ref fromDate, value);
            }
        }

        public string ToDate {
            get
            {
                return toDate;
            }
            set
            {
                SetProperty(ref toDate, value);
            }
        }
    }
}
