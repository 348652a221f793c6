using System.Collections.Generic;
using garleTix.Models;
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
        /// Reads CrossSettings.Current on every access instead of caching it, so each property goes
        /// straight to the platform store.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

		/// <summary>
		/// Clear removes every stored value, including the session id and VIP flag; later reads
		/// fall back to each key's default.
		/// </summary>
		public static void ClearAll()
		{
			AppSettings.Clear();
		}

        #region Setting Constants

		/// <summary>
		/// The key holds a dotless 'ı', not ASCII 'i'. Stored values are found only by this exact
		/// string, so changing it orphans existing data.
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

		private const string VatRateSettingsKey = "_vat_rate_key";
		/// <summary>
		/// default(double) is 0, so VatRate reads 0 until a value is stored.
		/// </summary>
		private static readonly double VatRateSettingsDefault = default(double);

		private const string IsVIPSettingsKey = "isvip_key";
		/// <summary>
		/// Members are treated as non-VIP until this flag is written, so the VIP banner and spacer
		/// on the extras page stay hidden.
		/// </summary>
		private static readonly bool IsVIPSettingsDefault = false;

		private const string LanguageCodeSettingsKey = "language_code_key";
		private static readonly string LanguageCodeSettingsDefault = string.Empty;
		/// <summary>
		/// Empty string until set; callers must handle an unset language.
		/// </summary>
		public static string LanguageCode
        {
            get
            {
				return AppSettings.GetValueOrDefault<string>(LanguageCodeSettingsKey, LanguageCodeSettingsDefault);
            }
            set
            {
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
				// Returns the stored rate as written, with no range check; the unit it uses is
				// decided by whoever sets it.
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
				// The extras page binds IsVisible to this through x:Static, which reads it once
				// when the page is built; changing it later does not update an open page.
				return AppSettings.GetValueOrDefault<bool>(IsVIPSettingsKey, IsVIPSettingsDefault);
			}
			set
			{
				AppSettings.AddOrUpdateValue<bool>(IsVIPSettingsKey, value);
			}
		}
		#endregion

	}
}
