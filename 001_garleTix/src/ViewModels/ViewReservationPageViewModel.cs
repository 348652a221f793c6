/*
 * Turns one reservation into eight lists of label/value rows for a reservation detail page, plus
 * two commands for that page. The constructor stores the reservation and calls BindData, which
 * runs the eight Bind methods in a fixed order. Each Bind method reads only the first
 * ReservationInfo entry. If there is none, it returns and leaves its list as the empty default;
 * otherwise it replaces its list with a new collection, which raises a property change.
 * FieldClickCommand opens a row's link only when the row was marked clickable, and CancelCommand
 * closes popups through NavigationHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using garleTix.Extensions;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Notify;
using garleTix.Resx;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class ViewReservationPageViewModel:Base
    {
        
        /// <summary>
        /// Each list property below follows one pattern: the getter never returns null, because a
        /// read before the matching Bind method runs creates and caches an empty List, and the
        /// setter raises PropertyChanged so the page rebinds to the new collection.
        /// </summary>
        IList<ViewReservationBinding> _personalInformationsList;
        public IList<ViewReservationBinding> PersonalInformationsList
        {
            get => _personalInformationsList ?? (_personalInformationsList = new List<ViewReservationBinding>());
            set
            {
                _personalInformationsList = value;
                OnPropertyChanged(nameof(PersonalInformationsList));
            }
        }

        /// <summary>
        /// Filled by BindBillInformation, and emptied again when the customer type number is zero.
        /// </summary>
        IList<ViewReservationBinding> _billInformationsList;
        public IList<ViewReservationBinding> BillInformationsList
        {
            get => _billInformationsList ?? (_billInformationsList = new List<ViewReservationBinding>());
            set
            {
                _billInformationsList = value;
                OnPropertyChanged(nameof(BillInformationsList));
            }
        }

        IList<ViewReservationBinding> _reservationSummaryList;
        public IList<ViewReservationBinding> ReservationSummaryList
        {
            get => _reservationSummaryList ?? (_reservationSummaryList = new List<ViewReservationBinding>());
            set
            {
                _reservationSummaryList = value;
                OnPropertyChanged(nameof(ReservationSummaryList));
            }
        }

        /// <summary>
        /// Filled by BindReservationSummaryContinue; its first row is the only row in this class
        /// that can be clickable.
        /// </summary>
        IList<ViewReservationBinding> _reservationSummaryContinueList;
        public IList<ViewReservationBinding> ReservationSummaryContinueList
        {
            get => _reservationSummaryContinueList ?? (_reservationSummaryContinueList = new List<ViewReservationBinding>());
            set
            {
                _reservationSummaryContinueList = value;
                OnPropertyChanged(nameof(ReservationSummaryContinueList));
            }
        }

        IList<ViewReservationBinding> _extrasInsurancesList;
        public IList<ViewReservationBinding> ExtrasInsurancesList
        {
            get => _extrasInsurancesList ?? (_extrasInsurancesList = new List<ViewReservationBinding>());
            set
            {
                _extrasInsurancesList = value;
                OnPropertyChanged(nameof(ExtrasInsurancesList));
            }
        }

        IList<ViewReservationBinding> _includingServicesList;
        public IList<ViewReservationBinding> IncludingServicesList
        {
            get => _includingServicesList ?? (_includingServicesList = new List<ViewReservationBinding>());
            set
            {
                _includingServicesList = value;
                OnPropertyChanged(nameof(IncludingServicesList));
            }
        }

        IList<ViewReservationBinding> _priceInformationsList;
        public IList<ViewReservationBinding> PriceInformationsList
        {
            get => _priceInformationsList ?? (_priceInformationsList = new List<ViewReservationBinding>());
            set
            {
                _priceInformationsList = value;
                OnPropertyChanged(nameof(PriceInformationsList));
            }
        }

        /// <summary>
        /// Holds one row whose label is the reservation timestamp rather than a resource text.
        /// </summary>
        IList<ViewReservationBinding> _reservationStatusList;
        public IList<ViewReservationBinding> ReservationStatusList
        {
            get => _reservationStatusList ?? (_reservationStatusList = new List<ViewReservationBinding>());
            set
            {
                _reservationStatusList = value;
                OnPropertyChanged(nameof(ReservationStatusList));
            }
        }
        /// <summary>
        /// Read by every Bind method; it is readonly, so all eight lists describe the same
        /// reservation instance.
        /// </summary>
        readonly Reservation _reservation;
        public ViewReservationPageViewModel(Reservation reservation)
        {
            _reservation = reservation;
            // None of the Bind methods contains an await, so each runs to completion synchronously
            // and BindData finishes before the commands below are created and before the
            // constructor returns.
            BindData();

            CancelCommand= new Command(OnCancel);
            FieldClickCommand= new Command(OnFieldClick);
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. The fixed order only decides the
        /// sequence in which the eight PropertyChanged notifications are raised.
        /// </summary>
        private async void BindData()
        {
            await BindPersonalInformations();
            await BindBillInformation();
            await BindReservationSummary();
            await BindReservationSummaryContinue();
            await BindExtrasInsurances();
            await BindIncludingServices();
            await BindPriceInformations();
            await BindReservationStatus();
        }

        async System.Threading.Tasks.Task BindPersonalInformations()
        {
            // FirstOrDefault yields null both when ReservationInfo is null and when it is empty,
            // and the early return then keeps the empty default list. Any entries after the first
            // are ignored.
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            // An ObservableCollection fits the IList property type, and assigning it through the
            // setter notifies the page.
            PersonalInformationsList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        // Rows appear in this order. A null or empty value, such as a missing
                        // flight number, hides its value through VariablesVisible but still keeps
                        // the label row.
                        FieldName = AppResources.Name,
                        Variable = reservationInfo.CUSTOMERNAME,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.Surname,
                        Variable = reservationInfo.CUSTOMERSURNAME,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.Email,
                        Variable = reservationInfo.CUSTOMEREMAIL,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.Telephone,
                        Variable = reservationInfo.CUSTOMERTELEPHONE,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.PersonalID,
                        Variable = reservationInfo.CUSTOMERPERSONALNUMBER,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.ArrivalFlightNr,
                        Variable =reservationInfo.FLIGHTNOARRIVAL,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.DepartureFlightNr,
                        Variable = reservationInfo.FLIGHTNODEPARTURE,

                    }
                };
        }

        async System.Threading.Tasks.Task BindBillInformation()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            BillInformationsList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        // The four company rows are built first and may be removed just below.
                        FieldName = AppResources.CompanyName,
                        Variable = reservationInfo?.COMPANYTITLE,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.TaxOffice,
                        Variable = reservationInfo?.COMPANYTAXOFFICE,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.TaxNumber,
                        Variable = reservationInfo?.COMPANYTAXNO,

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.CompanyAddress,
                        Variable = reservationInfo?.COMPANYADDRESS,

                    }
                };

            // A CUSTOMERINSTUTIONTYPENO of 0 clears the company rows in place. Clear on the
            // ObservableCollection raises a collection reset rather than a property change, so the
            // page sees an empty bill section.
            if (reservationInfo.CUSTOMERINSTUTIONTYPENO == 0)
                BillInformationsList.Clear();
        }

        async System.Threading.Tasks.Task BindReservationSummary()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            ReservationSummaryList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        // The duration text, a space and the DayOrDays resource are joined, so a
                        // RENTALDURATION of 3 reads as "3" followed by the day-unit text.
                        FieldName = AppResources.RentalDuration,
                        Variable = reservationInfo.RENTALDURATION.NullSafeToString()+" "+ AppResources.DayOrDays
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.VehicleClass,
                        Variable = reservationInfo.VEHICLENAME
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.PickupLocation,
                        Variable = reservationInfo.VENDORPICKUPLOCATIONNAME
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.ReturnLocation,
                        Variable = reservationInfo.VENDORRETURNLOCATIONNAME
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.PickupDateTime,
                        Variable = reservationInfo.PICKUPDATETIME.ToString("dd/MM/yyyy HH:mm")
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.ReturnDateTime,
                        Variable = reservationInfo.RETURNDATETIME.ToString("dd/MM/yyyy HH:mm")
                    },
                };
        }

        async System.Threading.Tasks.Task BindReservationSummaryContinue()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            // A PDFURL that is null, relative or malformed still shows the ViewPdf text in the
            // link colour, but the row is not clickable.
            ReservationSummaryContinueList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        // Variable holds the link text and VariableLink the target.
                        // VariableIsClickable, set only for an absolute link, lets OnFieldClick
                        // open it, and the colour makes it look like a link.
                        FieldName = AppResources.ReservationPdf,
                        Variable = AppResources.ViewPdf,
                        VariableIsClickable = Uri.TryCreate(reservationInfo.PDFURL, UriKind.Absolute, out _),
                        VariableColor = Color.DeepSkyBlue,
                        VariableLink = reservationInfo.PDFURL

                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.ReservationNo,
                        Variable = reservationInfo.RESERVATIONNO
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.ReservationDate,
                        Variable = reservationInfo.RESERVATIONDATETIME.ToString("dd/MM/yyyy HH:mm")
                    }
                };
        }

        /// <summary>
        /// A single row whose value is the reservation's extras text as stored, hidden when that
        /// text is empty.
        /// </summary>
        async System.Threading.Tasks.Task BindExtrasInsurances()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            ExtrasInsurancesList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.Extras,
                        Variable = reservationInfo.RESERVATIONEXTRA
                    }
                };
        }

        /// <summary>
        /// A single row whose value is the included-services text as stored, hidden when that text
        /// is empty.
        /// </summary>
        async System.Threading.Tasks.Task BindIncludingServices()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            IncludingServicesList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.IncludingServices,
                        Variable = reservationInfo.RESERVATIONINCLUDEDSERVICES
                    }
                };
        }

        async System.Threading.Tasks.Task BindPriceInformations()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            PriceInformationsList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding 
                    {
                        // The total is computed here as daily price times duration, not taken from
                        // TOTALPRICE. With DAILYPRICE 1250.5, RENTALDURATION 3 and currency "eur",
                        // a culture using comma grouping and a dot decimal shows
                        // "1,250.50x3=3,751.50 EUR". A null currency code leaves only the trailing
                        // space after the amount.
                        FieldName = AppResources.RentalAmount,
                        Variable =$"{reservationInfo.DAILYPRICE:#,0.00}x{reservationInfo.RENTALDURATION}={reservationInfo.DAILYPRICE*reservationInfo.RENTALDURATION:#,0.00} {reservationInfo.CURRENCYISOCODE?.ToUpper()}"
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.Extras,
                        Variable = $"{reservationInfo.EXTRAPRICE:#,0.00} {reservationInfo.CURRENCYISOCODE?.ToUpper()}"
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.OneWayFee,
                        Variable = $"{reservationInfo.ONEWAYFEE:#,0.00} {reservationInfo.CURRENCYISOCODE?.ToUpper()}"
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.TotalPrice,
                        Variable = $"{reservationInfo.TOTALPRICE:#,0.00} {reservationInfo.CURRENCYISOCODE?.ToUpper()}"
                    },
                    new ViewReservationBinding
                    {
                        FieldName = AppResources.PaymentType,
                        Variable = reservationInfo.PAYMENTTYPE
                    }
                };
        }

        async System.Threading.Tasks.Task BindReservationStatus()
        {
            var reservationInfo = _reservation.ReservationInfo?.FirstOrDefault();
            if (reservationInfo == null)
                return;

            // Unlike the other lists, this row's label is data. The timestamp includes seconds,
            // and the status text is the value.
            ReservationStatusList =
                new System.Collections.ObjectModel.ObservableCollection<ViewReservationBinding>
                {
                    new ViewReservationBinding
                    {
                        FieldName = reservationInfo.RESERVATIONDATETIME.ToString("dd/MM/yyyy HH:mm:ss"),
                        Variable = reservationInfo.RESERVATIONSTATUS
                    }
                };
        }

        /// <summary>
        /// Both commands are created in the constructor and are bound from the page. Their setters
        /// raise no change notification.
        /// </summary>
        public ICommand CancelCommand { get; set; }
        public ICommand FieldClickCommand { get; set; }

        /// <summary>
        /// Being async void, the command returns as soon as the popup-closing call starts, and that
        /// call finishes later.
        /// </summary>
        async void OnCancel()
        {
            await NavigationHelper.PopAllPopupAsync();
        }

        void OnFieldClick(object e)
        {
            // Parameters that are not rows, and rows left at the default false, are ignored.
            // VariableIsClickable is set only from Uri.TryCreate with UriKind.Absolute, so only
            // links that parsed as absolute reach the Uri constructor below.
            if (!(e is ViewReservationBinding field) || !field.VariableIsClickable)
                return;

            // Device.OpenUri hands the address to the platform, which opens it outside the app,
            // for example in a browser or PDF viewer.
            Device.OpenUri(new Uri(field.VariableLink));
        }
    }

    /// <summary>
    /// A plain row type with no change notification. Editing a row's properties after binding does
    /// not update the page, which is why each Bind method replaces its whole list instead.
    /// </summary>
    public class ViewReservationBinding
    {
        public string FieldName { get; set; }
        public string Variable { get; set; }
        /// <summary>
        /// Defaults to false, so only rows that set it explicitly respond to FieldClickCommand.
        /// </summary>
        public bool VariableIsClickable { get; set; }
        public string VariableLink { get; set; }

        /// <summary>
        /// Computed on each read from Variable, so it is false for both null and empty values.
        /// </summary>
        public bool VariablesVisible => !string.IsNullOrEmpty(Variable);

        /// <summary>
        /// Evaluated when each row is created. Application.Current must hold a "PrimaryTextColor"
        /// resource whose value is a Color, otherwise the lookup or the cast throws. The PDF row's
        /// initializer overrides this default with DeepSkyBlue, because object initializers run
        /// after field initializers.
        /// </summary>
        public Color VariableColor { get; set; } = (Color) Application.Current.Resources["PrimaryTextColor"];
    }
}
