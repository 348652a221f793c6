/*
 * Contract for the remote booking service. Every call except Initialize is asynchronous and
 * returns the service's raw reply as a string, so parsing is left to the caller. The calls cover
 * locations, vehicles and their extras, posting and reading reservations, payment settings and 3D
 * Secure control, member signup, login, password reset and update, countries, settings, agencies,
 * vendor info and the summary.
 */
using System.Threading.Tasks;
using garleTix.Models.Request;

namespace garleTix.Provider
{
    public interface ISoapService
    {
        /// <summary>
        /// This is the only member that takes the credentials pair; none of the other signatures
        /// carries them.
        /// </summary>
        void Initialize(string apiKey, string apiPassword);
        Task<string> GetLocations(string lang);
        Task<string> GetVehicles(VehicleRequest vehicleRequest);
        Task<string> GetVehicleExtras(ExtraRequest extraRequest);
        Task<string> PostReservation(ReservationPostRequest reservationPostRequest);
        Task<string> GetReservation(ReservationRequest reservationRequest);
        Task<string> GetReservations(ReservationsRequest reservationsRequest);
        Task<string> GetPaymentSettings(PaymentSettingsRequest paymentSettingsRequest);
        Task<string> Signup(LoginCreateRequest loginCreateRequest);
        Task<string> Login(GetLoginRequest getLoginRequest);
        Task<string> ForgotPassword(LoginPasswordRequest loginPasswordRequest);
        Task<string> UpdateUser(LoginUpdateRequest loginUpdateRequest);
        Task<string> GetCountries(string language);
        Task<string> GetSettings(string language);
        Task<string> Post3DSecureControl(Post3dSecureControlRequest post3DSecureControlRequest);
        Task<string> GetAgencies(string language, string vendorId);
        Task<string> GetVendorInfo(VendorInfoRequest vendorInfoRequest);
        Task<string> GetSummaryV2(SummaryV2Request summaryV2Request);
    }
}
