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

        public static void Initialize(string apiKey, string apiPassword)
        {
            DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Initialize(apiKey, apiPassword);
        }

        private async Task<T> Deserialize<T>(string s) where T : new()
        {
            if (string.IsNullOrEmpty(s))
            {
                return new T();
            }

            if (s == "NO_INTERNET")
            {
                UserDialogs.Instance.Toast(AppResources.NoInternetConnection, TimeSpan.FromSeconds(5));
                return new T();
            }

            try
            {
                var data = JsonConvert.DeserializeObject<T>(s);
                if (data == null)
                {
                    throw new Exception("Data is null");
                }

                return data;
            }
            catch (Exception exception)
            {
                UserDialogs.Instance.Toast(string.Format(AppResources.SystemErrorMessage, exception.Message), TimeSpan.FromSeconds(5));
                return new T();
            }
        }

        public async Task<List<LocationInfo>> GetLocations(string lang)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetLocations(lang);
            var data = await Deserialize<Location>(s);
            return data?.ReturnCode == "0" ? data.Locations : new List<LocationInfo>();
        }

        public async Task<Vehicle> GetVehicles(VehicleRequest vehicleRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVehicles(vehicleRequest);
            return await Deserialize<Vehicle>(s);
        }

        public async Task<Extra> GetVehicleExtras(ExtraRequest extraRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVehicleExtras(extraRequest);
            return await Deserialize<Extra>(s);
        }

        public async Task<ReservationPost> PostReservation(ReservationPostRequest reservationPostRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).PostReservation(reservationPostRequest);
            return await Deserialize<ReservationPost>(s);
        }

        public async Task<Reservation> GetReservation(ReservationRequest reservationRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetReservation(reservationRequest);
            return await Deserialize<Reservation>(s);
        }

        public async Task<Reservation> GetReservations(ReservationsRequest reservationsRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetReservations(reservationsRequest);
            return await Deserialize<Reservation>(s);
        }

        public async Task<PaymentSettings> GetPaymentSettings(PaymentSettingsRequest paymentSettingsRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetPaymentSettings(paymentSettingsRequest);
            return await Deserialize<PaymentSettings>(s);
        }

        public async Task<Signup> Signup(LoginCreateRequest loginCreateRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Signup(loginCreateRequest);
            return await Deserialize<Signup>(s);
        }

        public async Task<Login> Login(GetLoginRequest getLoginRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Login(getLoginRequest);
            return await Deserialize<Login>(s);
        }

        public async Task<ForgotPassword> ForgotPassword(LoginPasswordRequest loginPasswordRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).ForgotPassword(loginPasswordRequest);
            return await Deserialize<ForgotPassword>(s);
        }

        public async Task<Update> UpdateUser(LoginUpdateRequest loginUpdateRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).UpdateUser(loginUpdateRequest);
            return await Deserialize<Update>(s);
        }

        public async Task<Country> GetCountries(string language)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetCountries(language);
            return await Deserialize<Country>(s);
        }

        public async Task<CompanyInfo> GetSettings(string language)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetSettings(language);
            return await Deserialize<CompanyInfo>(s);
        }

        public async Task<ThreeDSecureControl> Post3dSecureControl(Post3dSecureControlRequest post3DSecureControlRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).Post3DSecureControl(post3DSecureControlRequest);
            return await Deserialize<ThreeDSecureControl>(s);
        }

        public async Task<AgencyInformation> GetAgencies(string language, string vendorId)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetAgencies(language, vendorId);
            return await Deserialize<AgencyInformation>(s);
        }

        public async Task<VendorInfo> GetVendorInfo(VendorInfoRequest vendorInfoRequest)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetVendorInfo(vendorInfoRequest);
            return await Deserialize<VendorInfo>(s);
        }

        public async Task<SummaryV2> GetSummaryV2(SummaryV2Request summaryV2Request)
        {
            var s = await DependencyService.Get<ISoapService>(DependencyFetchTarget.GlobalInstance).GetSummaryV2(summaryV2Request);
            return await Deserialize<SummaryV2>(s);
        }

        #endregion
    }
}
