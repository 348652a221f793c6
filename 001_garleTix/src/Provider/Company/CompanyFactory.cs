/*
 * Maps a company Type value to a new ICompany settings object, and loads company information from
 * the service. GetCompany makes no service call, while GetCompanyInfo trims the saved language to
 * its leading part and asks ServiceManager.GetSettings for a CompanyInfo, which a caller can store
 * in an ICompany's Information property.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using garleTix.Helpers;
using garleTix.Provider.Company.Companies;

namespace garleTix.Provider.Company
{
    public class CompanyFactory
    {
        /// <summary>
        /// This method is used to get a company class by type of ICompany
        /// </summary>
        /// <param name="company">Type</param>
        /// <returns>ICompany</returns>
        public static async Task<ICompany> GetCompany(Type company)
        {
            // Type here resolves to the company type whose members these cases name, not
            // System.Type. Each call returns a fresh object, so values set on one instance are not
            // shared with another.
            switch (company)
            {
                case Type.Default:
                    return new Default();
                case Type.Hit:
                    return new Hit();
                case Type.Pelmenex:
                    return new Pelmenex();
                case Type.Misabex:
                    return new Misabex();
                case Type.VelriLio:
                    return new VelriLio();
                case Type.Galnomex:
                    return new Galnomex();
                case Type.TalveRa:
                    return new TalveRa();
                case Type.Elneria:
                    return new Elneria();
                case Type.Lanrenia:
                    return new Lanrenia();
                case Type.Easy:
                    return new Easy();
                case Type.Mirorio:
                    return new Mirorio();
                case Type.Jalvezo:
                    return new Jalvezo();
                case Type.Belriro:
                    return new Belriro();
                case Type.EvmeTec:
                    return new EvmeTec();
                case Type.Ralmevik:
                    return new Ralmevik();
                case Type.DordeRen:
                    return new DordeRen();
                case Type.Brarilin:
                    return new Brarilin();
                // Any value without its own case falls back to the same settings as Type.Default.
                default:
                    return new Default();
            }
        }

        public static async Task<Models.CompanyInfo> GetCompanyInfo()
        {
            // Keeps only the part before the first hyphen, so "en-US" becomes "en" and "en" stays
            // "en"; a null language passes null on to GetSettings.
            return await new ServiceManager().GetSettings(Settings.SelectedLanguageISO?.Split('-').FirstOrDefault());
        }
    }
}
