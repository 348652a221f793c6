/*
 * Defines the contract each company configuration implements, bundling branding colors, platform
 * logos, API credentials and editable company info, plus the enum identifying which company an
 * implementation represents.
 */
using System;
using garleTix.Models;
using Xamarin.Forms;

namespace garleTix.Provider.Company
{
    public interface ICompany
    {
        Color PrimaryColor { get; }
        Color LightPrimaryColor { get; }
        Color DarkPrimaryColor { get; }

        bool IsVIP { get; }

        string Website { get; }

        string AndroidTheme { get; }
        string AndroidLogo { get; }
        string iOSLogo { get; }

        /// <summary>
        /// Type resolves to the enum below, not System.Type, because names in the enclosing
        /// namespace outrank using directives.
        /// </summary>
        Type CompanyType { get; }

        CompanyInfo Information { get; set; }

        string ApiKey { get; }
        string ApiPassword { get; }
        bool HidePaymentMessage { get; }
    }

    public enum Type
    {
        Default,
        Pelmenex,
        Hit,
        Misabex,
        VelriLio,
        Galnomex,
        TalveRa,
        Elneria,
        Lanrenia,
        Easy,
        Mirorio,
        Jalvezo,
        Belriro,
        EvmeTec,
        Ralmevik,
        DordeRen,
        Brarilin,
    }
}
