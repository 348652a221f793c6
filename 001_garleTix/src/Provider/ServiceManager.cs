/*
 * Wraps the ISoapService implementation registered with Xamarin.Forms' DependencyService.
 * Initialize hands API credentials to its global instance; every request method fetches that same
 * instance, awaits a JSON string for one operation and passes it to Deserialize. Deserialize turns
 * empty input, the "NO_INTERNET" marker, parse errors and null results into a new default T,
 * showing a toast for the last three. Callers therefore get an object rather than null or a parse
 * exception, and must check its fields to tell failure apart.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using garleTix.Helpers;
using garleTix.Models;
using garleTix.Models.Request;
using garleTix.Resx;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace garleTix.Provider
{
    public class ServiceManager
    {
        #region Methods

        /// <summary>
        /// Passes the credentials to the same global ISoapService instance that each request method
        /// below retrieves.
        /// </summary>
        public static void Initialize(string apiKey, string apiPassword)
        {
            DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Initialize(apiKey, apiPassword);
        }

        /// <summary>
        /// Never returns null: every path ends in either the parsed object or new T(), which is why
        /// T needs a parameterless constructor. Nothing is awaited, so the task is complete on
        /// return.
        /// </summary>
        private async Task<T> Deserialize<T>(string json) where T : new()
        {
            // Null or empty input yields a default T silently, with no toast.
            if (string.IsNullOrEmpty(json))
            {
                return new T();
            }

            // An exact match on this marker string shows the no-internet toast; any other text
            // goes on to the parser.
            if (json == "NO_INTERNET")
            {
                UserDialogs.Instance.Toast(AppResources.NoInternetConnection, TimeSpan.FromSeconds(5));
                return new T();
            }

            try
            {
                var data = JsonConvert.DeserializeObject<T>(json);
                // A JSON literal null parses to null; throwing here sends it through the same
                // toast and fallback as a parse error, with the message "Data is null".
                if (data == null)
                {
                    throw new Exception("Data is null");
                }

                return data;
            }
            catch (Exception exception)
            {
                // SystemErrorMessage is used as a format string with the exception message as its
                // first argument.
                UserDialogs.Instance.Toast(string.Format(AppResources.SystemErrorMessage, exception.Message), TimeSpan.FromSeconds(5));
                return new T();
            }
        }

        public async Task<List<LocationInfo>> GetLocations(string lang)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetLocations(lang);
            var data = await Deserialize<Location>(json);
            // Only ReturnCode "0" counts as success; any other code, such as "1", or a null code
            // from a failed fetch yields an empty list.
            return data?.ReturnCode == "0" ? data.Locations : new List<LocationInfo>();
        }

        public async Task<Vehicle> GetVehicles(VehicleRequest vehicleRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVehicles(vehicleRequest);
            // Returned as parsed with no ReturnCode check, unlike GetLocations; the caller
            // inspects the Vehicle itself.
            return await Deserialize<Vehicle>(json);
        }

        public async Task<Extra> GetVehicleExtras(ExtraRequest extraRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVehicleExtras(extraRequest);
            return await Deserialize<Extra>(json);
        }

        public async Task<ReservationPost> PostReservation(ReservationPostRequest reservationPostRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).PostReservation(reservationPostRequest);
            return await Deserialize<ReservationPost>(json);
        }

        public async Task<Reservation> GetReservation(ReservationRequest reservationRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetReservation(reservationRequest);
            // GetReservation and GetReservations both deserialize into Reservation, so the two
            // share one result model.
            return await Deserialize<Reservation>(json);
        }

        public async Task<Reservation> GetReservations(ReservationsRequest reservationsRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetReservations(reservationsRequest);
            return await Deserialize<Reservation>(json);
        }

        public async Task<PaymentSettings> GetPaymentSettings(PaymentSettingsRequest paymentSettingsRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetPaymentSettings(paymentSettingsRequest);
            return await Deserialize<PaymentSettings>(json);
        }

        public async Task<Signup> Signup(LoginCreateRequest loginCreateRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Signup(loginCreateRequest);
            return await Deserialize<Signup>(json);
        }

        public async Task<Login> Login(GetLoginRequest getLoginRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Login(getLoginRequest);
            return await Deserialize<Login>(json);
        }

        public async Task<ForgotPassword> ForgotPassword(LoginPasswordRequest loginPasswordRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).ForgotPassword(loginPasswordRequest);
            return await Deserialize<ForgotPassword>(json);
        }

        public async Task<Update> UpdateUser(LoginUpdateRequest loginUpdateRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).UpdateUser(loginUpdateRequest);
            return await Deserialize<Update>(json);
        }

        public async Task<Country> GetCountries(string language)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetCountries(language);
            return await Deserialize<Country>(json);
        }

        public async Task<CompanyInfo> GetSettings(string language)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetSettings(language);
            // CompanyFactory.GetCompanyInfo reaches the service through here with a language code
            // such as "en"; a failed fetch gives a new CompanyInfo rather than null.
            return await Deserialize<CompanyInfo>(json);
        }

        public async Task<ThreeDSecureControl> Post3dSecureControl(Post3dSecureControlRequest post3DSecureControlRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Post3DSecureControl(post3DSecureControlRequest);
            return await Deserialize<ThreeDSecureControl>(json);
        }

        public async Task<AgencyInformation> GetAgencies(string language, string vendorId)
        {
            // Passes language and vendor id straight through; no request object is built here.
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetAgencies(language, vendorId);
            return await Deserialize<AgencyInformation>(json);
        }

        public async Task<VendorInfo> GetVendorInfo(VendorInfoRequest vendorInfoRequest)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVendorInfo(vendorInfoRequest);
            return await Deserialize<VendorInfo>(json);
        }

        public async Task<SummaryV2> GetSummaryV2(SummaryV2Request summaryV2Request)
        {
            var json = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetSummaryV2(summaryV2Request);
            // As with the other wrappers, a failure shows only as a toast and a default SummaryV2.
            return await Deserialize<SummaryV2>(json);
        }

        #endregion
    }
}
