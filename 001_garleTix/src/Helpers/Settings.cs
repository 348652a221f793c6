/*
 * Keeps the app's session, login, VIP, language, currency, tax-rate and last-chosen booking values
 * in the platform key-value store through Plugin.Settings, so they stay saved between uses of the
 * app. Each public static property pairs a private key constant with a default. The getter calls
 * GetValueOrDefault, so a key that was never written returns that default, and the setter writes
 * straight through with AddOrUpdateValue. Nothing is cached in the class, so every read and write
 * reaches the store. ClearAll empties the store at once, after which each property reads as its
 * default again.
 */
using System;
using System.Collections.Generic;
using garleTix.Models;
using garleTix.Resx;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace garleTix.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    /// 
    public static class Settings
    {
        /// <summary>
        /// The plugin instance is fetched from CrossSettings.Current on every access instead of
        /// being held in a field, so all properties share whatever store the plugin currently
        /// exposes.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

		/// <summary>
		/// After this call every property returns its default: empty strings, false, 0.0 for
		/// VatRate, 0 for most integers, -1 for LastSelectedLocationIndex, Denied for VIPStatus,
		/// DateTime.MinValue for both dates, and the localized text for VIPStatusName.
		/// </summary>
		public static void ClearAll()
		{
			AppSettings.Clear();
		}

        #region Setting Constants

		/// <summary>
		/// Keys are matched character for character, including the dotless ı written here. Renaming
		/// any key string leaves the value saved under the old key unreachable, and the getter
		/// falls back to its default.
		/// </summary>
		private const string ApiMemberSessionIdSettingsKey = "apimembersessionıd_key";
		private static readonly string ApiMemberSessionIdSettingsDefault = string.Empty;

		private const string PhoneCodeSettingsKey = "phonecode_key";
        private static readonly string PhoneCodeSettingsDefault = string.Empty;

		private const string CurrencySettingsKey = "currency_key";
		private static readonly string CurrencySettingsDefault = string.Empty;

		private const string ProductTypeSettingsKey = "producttype_key";
		private static readonly string ProductTypeSettingsDefault = string.Empty;

		private const string WorkingTypeCodeSettingsKey = "workingtypecode_key";
		private static readonly string WorkingTypeCodeSettingsDefault = string.Empty;

		/// <summary>
		/// With no stored rate the default is 0.0, so any calculation that uses VatRate before a
		/// rate has been saved adds no tax.
		/// </summary>
		private const string VatRateSettingsKey = "_vat_rate_key";
		private static readonly double VatRateSettingsDefault = default(double);

		private const string IsVIPSettingsKey = "isvip_key";
		private static readonly bool IsVIPSettingsDefault = false;

		private const string LanguageCodeSettingsKey = "language_code_key";
		private static readonly string LanguageCodeSettingsDefault = string.Empty;
		public static string LanguageCode
        {
            get
            {
				// An empty string here can mean either that the key was never set or that an empty
				// value was saved; the getter cannot tell the two apart.
				return AppSettings.GetValueOrDefault<string>(LanguageCodeSettingsKey, LanguageCodeSettingsDefault);
            }
            set
            {
				// The value is written as given, with no check of its format, and later reads
				// return it.
				AppSettings.AddOrUpdateValue<string>(LanguageCodeSettingsKey, value);
            }
        }

		//Gets or sets the set API member session identifier.
		public static string ApiMemberSessionId
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(ApiMemberSessionIdSettingsKey, ApiMemberSessionIdSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(ApiMemberSessionIdSettingsKey, value);
			}
		}

		//Gets or sets the set phone prefix code.
        public static string PhoneCode
        {
            get
            {
				return AppSettings.GetValueOrDefault<string>(PhoneCodeSettingsKey, PhoneCodeSettingsDefault);
			}
            set
            {
				AppSettings.AddOrUpdateValue<string>(PhoneCodeSettingsKey, value);
            }
        }

		//Gets or sets the set default currency.
		public static string Currency
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(CurrencySettingsKey, CurrencySettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(CurrencySettingsKey, value);
			}
		}

		//Gets or sets the set product types.
		public static string ProductType
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(ProductTypeSettingsKey, ProductTypeSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(ProductTypeSettingsKey, value);
			}
		}

		//Gets or sets the working type code.
		public static string WorkingTypeCode
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(WorkingTypeCodeSettingsKey, WorkingTypeCodeSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(WorkingTypeCodeSettingsKey, value);
			}
		}

		//Gets or sets the vat rate
		public static double VatRate
		{
			get
			{
				// The value is stored and read as a double, so a rate keeps whatever scale the
				// caller used when saving it, whether a fraction or a percentage.
				return AppSettings.GetValueOrDefault<double>(VatRateSettingsKey, VatRateSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<double>(VatRateSettingsKey, value);
			}
		}

		//Gets or sets whether the member has VIP status
		public static bool IsVIP
		{
			get
			{
				return AppSettings.GetValueOrDefault<bool>(IsVIPSettingsKey, IsVIPSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<bool>(IsVIPSettingsKey, value);
			}
		}

		private const string IsLoginSettingsKey = "islogin_key";
		private static readonly bool IsLoginSettingsDefault = false;
		/// <summary>
		/// IsLogin and IsLoginAtLeast use separate keys and are never changed together here.
		/// Callers that need them to agree must set both.
		/// </summary>
		public static bool IsLogin
		{
			get
			{
				return AppSettings.GetValueOrDefault<bool>(IsLoginSettingsKey, IsLoginSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<bool>(IsLoginSettingsKey, value);
			}
		}

		private const string IsLoginAtLeastSettingsKey = "isloginatleast_key";
		private static readonly bool IsLoginAtLeastSettingsDefault = false;
		public static bool IsLoginAtLeast
		{
			get
			{
				return AppSettings.GetValueOrDefault<bool>(IsLoginAtLeastSettingsKey, IsLoginAtLeastSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<bool>(IsLoginAtLeastSettingsKey, value);
			}
		}

		private const string SelectedLanguageISOSettingsKey = "selectedlanguageiso_key";
		private static readonly string SelectedLanguageISOSettingsDefault = string.Empty;
		public static string SelectedLanguageISO
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(SelectedLanguageISOSettingsKey, SelectedLanguageISOSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(SelectedLanguageISOSettingsKey, value);
			}
		}

		private const string TokenSettingsKey = "token_key";
		private static readonly string TokenSettingsDefault = string.Empty;
		public static string Token
		{
			get
			{
				// An empty token is the default, so callers that check for a saved token should
				// test for an empty string rather than null.
				return AppSettings.GetValueOrDefault<string>(TokenSettingsKey, TokenSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(TokenSettingsKey, value);
			}
		}

		private const string VIPStatusSettingsKey = "vipstatus_key";
		/// <summary>
		/// The status is saved as the enum's integer value. Reordering or renumbering the VIPStatus
		/// members would change what stored numbers mean. Readers must cast the int back, and with
		/// no stored value they get Denied.
		/// </summary>
		private static readonly int VIPStatusSettingsDefault = (int)ViewModels.VIP.VIPStatus.Denied;
		public static int VIPStatus
		{
			get
			{
				return AppSettings.GetValueOrDefault<int>(VIPStatusSettingsKey, VIPStatusSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<int>(VIPStatusSettingsKey, value);
			}
		}

		private const string VIPStatusNameSettingsKey = "vipstatusname_key";
		/// <summary>
		/// The default is an expression-bodied property, so it is looked up from AppResources on
		/// each read and follows the current resource culture. Once a name has been saved, that
		/// text is returned in the language it was saved in.
		/// </summary>
		private static string VIPStatusNameSettingsDefault => AppResources.BecomeVIP;
		public static string VIPStatusName
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(VIPStatusNameSettingsKey, VIPStatusNameSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(VIPStatusNameSettingsKey, value);
			}
		}

		private const string LastSelectedCurrencySettingsKey = "lastselectedcurrency_key";
		private static readonly string LastSelectedCurrencySettingsDefault = string.Empty;
		public static string LastSelectedCurrency
		{
			get
			{
				return AppSettings.GetValueOrDefault<string>(LastSelectedCurrencySettingsKey, LastSelectedCurrencySettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<string>(LastSelectedCurrencySettingsKey, value);
			}
		}

		private const string LastSelectedCurrencyIndexSettingsKey = "lastselectedcurrencyindex_key";
		/// <summary>
		/// An index default of 0 points at the first currency entry. LastSelectedLocationIndex
		/// below uses -1 instead, so a missing location choice can be told apart from the first
		/// item.
		/// </summary>
		private static readonly int LastSelectedCurrencyIndexSettingsDefault = 0;
		public static int LastSelectedCurrencyIndex
		{
			get
			{
				return AppSettings.GetValueOrDefault<int>(LastSelectedCurrencyIndexSettingsKey, LastSelectedCurrencyIndexSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<int>(LastSelectedCurrencyIndexSettingsKey, value);
			}
		}

		private const string LastSelectedLocationIdSettingsKey = "lastselectedlocationid_key";
		private static readonly int LastSelectedLocationIdSettingsDefault = 0;
		/// <summary>
		/// The location id and the location index are stored under separate keys and nothing here
		/// keeps them consistent. Code that sets one should set the other.
		/// </summary>
		public static int LastSelectedLocationId
		{
			get
			{
				return AppSettings.GetValueOrDefault<int>(LastSelectedLocationIdSettingsKey, LastSelectedLocationIdSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<int>(LastSelectedLocationIdSettingsKey, value);
			}
		}

		private const string LastSelectedLocationIndexSettingsKey = "lastselectedlocationindex_key";
		/// <summary>
		/// A value of -1 means no location has been chosen, or the store was cleared. Code that
		/// uses this number as a list position has to handle -1 first.
		/// </summary>
		private static readonly int LastSelectedLocationIndexSettingsDefault = -1;
		public static int LastSelectedLocationIndex
		{
			get
			{
				return AppSettings.GetValueOrDefault<int>(LastSelectedLocationIndexSettingsKey, LastSelectedLocationIndexSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<int>(LastSelectedLocationIndexSettingsKey, value);
			}
		}

		private const string LastSelectedPickupDateSettingsKey = "lastselectedpickupdate_key";
		/// <summary>
		/// DateTime.MinValue serves as the marker for a date never chosen, so callers can compare
		/// against it before offering the saved date.
		/// </summary>
		private static readonly DateTime LastSelectedPickupDateSettingsDefault = DateTime.MinValue;
		public static DateTime LastSelectedPickupDate
		{
			get
			{
				return AppSettings.GetValueOrDefault<DateTime>(LastSelectedPickupDateSettingsKey, LastSelectedPickupDateSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<DateTime>(LastSelectedPickupDateSettingsKey, value);
			}
		}

		private const string LastSelectedReturnDateSettingsKey = "lastselectedreturndate_key";
		private static readonly DateTime LastSelectedReturnDateSettingsDefault = DateTime.MinValue;
		/// <summary>
		/// Pickup and return dates are independent keys. Nothing here requires the return date to
		/// fall after the pickup date, and either date may still be MinValue while the other is
		/// set.
		/// </summary>
		public static DateTime LastSelectedReturnDate
		{
			get
			{
				return AppSettings.GetValueOrDefault<DateTime>(LastSelectedReturnDateSettingsKey, LastSelectedReturnDateSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<DateTime>(LastSelectedReturnDateSettingsKey, value);
			}
		}
		#endregion

	}
}
