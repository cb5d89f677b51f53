/*
 * When the culture string is "es-PA", narrows three cascading address lookup lists (province, city
 * and municipality) as the user picks a country, province and city, and decides which address
 * fields must be validated for a country. The caller must pass in the three XPCollection instances
 * through InitProvince, InitCity and InitMunicipalities before any change handler runs, because
 * the handlers set Criteria and call Reload on those fields directly. CountryChange limits
 * provinces to the allowed combinations stored for the country. ProvinceChange limits cities by
 * fiscal code prefix, and CityChange limits municipalities by prefix. Under any other culture the
 * handlers do nothing.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Helpers
{
    public class AllowedCombinationsHelper
    {
        protected IAppSession _appSession;
        protected ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// May be null. Every culture check treats null as "not es-PA".
        /// </summary>
        protected ICharmCultureInfo? Culture;
        /// <summary>
        /// These are set only by the Init methods and are shared by the change handlers, which
        /// filter and reload them in place.
        /// </summary>
        XPCollection xpProvince, xpCityInternational, xpMunicipalities;

        public AllowedCombinationsHelper(IAppSession appSession, ISettingsCoordinator settingsCoordinator, ICharmCultureInfo charmCultureInfo) 
        { 
            _appSession = appSession; 
            _settingsCoordinator = settingsCoordinator;
            Culture = charmCultureInfo;
        }

        public virtual void InitProvince(XPCollection province)
        {
            xpProvince = province;
        }

        public virtual void InitCity(XPCollection city)
        {
            xpCityInternational = city;
        }

        public virtual void InitMunicipalities(XPCollection municipalities)
        {
            xpMunicipalities = municipalities;
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive comparison, so only the exact text "es-PA" counts. A
        /// variant such as "es-pa" returns false.
        /// </summary>
        public virtual bool IsPanama()
        {
            if ((Culture is not null && String.Equals("es-PA", Culture.CultureString)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Results: null country gives true; es-PA with FiscalCode "PA" gives true; es-PA with any
        /// other country gives false; any culture other than es-PA gives true.
        /// </summary>
        public virtual bool ValidationRequiredProvince(Country? country)
        {
            if (country is null) return true;

            if (IsPanama() && country.FiscalCode == "PA") return true;

            if (IsPanama() && country.FiscalCode != "PA") return false;

            if (!IsPanama()) return true;

            return false;
        }

        /// <summary>
        /// Returns the same results as ValidationRequiredProvince for every combination of culture
        /// and country.
        /// </summary>
        public virtual bool ValidationRequiredCity(Country? country)
        {
            if (country is null) return true;

            if (IsPanama() && country.FiscalCode == "PA") return true;

            if (IsPanama() && country.FiscalCode != "PA") return false;

            if (!IsPanama()) return true;

            return false;
        }

        /// <summary>
        /// Unlike the province and city checks, this returns true only for a null country or for
        /// es-PA with FiscalCode "PA". It returns false in every other case, including every
        /// culture other than es-PA.
        /// </summary>
        public virtual bool ValidationRequiredMunicipality(Country? country)
        {
            if (country is null) return true;

            if (IsPanama() && country.FiscalCode == "PA") return true;

            if (IsPanama() && country.FiscalCode != "PA") return false;

            if (IsPanama()) return false;

            return false;
        }

        /// <summary>
        /// Returns true except when the culture is es-PA and the country's FiscalCode is not "PA".
        /// </summary>
        public virtual bool ValidationRequiredAll(Country? country)
        {
            if (country is null) return true;

            if (IsPanama() && country.FiscalCode == "PA") return true;

            if (IsPanama() && country.FiscalCode != "PA") return false;

            return true;
        }

        /// <summary>
        /// Does nothing for a null country or for a culture other than es-PA. For Panama it reads
        /// the allowed combinations in a separate unit of work and filters provinces by id. For any
        /// other country it drops the filter so that every province loads.
        /// </summary>
        public virtual void CountryChange(Country country)
        {
            if (country is not null)
            {
                if (Culture is not null && String.Equals("es-PA", Culture.CultureString))
                {
                    if (country.FiscalCode == "PA")
                    {
                        using (UnitOfWork uow = _appSession.BeginUnitOfWork())
                        {
                            IQueryable<AllowedInternationalAddressCombinations> result = uow.Query<AllowedInternationalAddressCombinations>().Where(c => c.Country_Id.id == country.id);
                            if (result is not null && result.Count() > 0)
                            {
                                // Distinct removes repeated provinces. For example, combinations
                                // with provinces 3, 3 and 7 produce the criteria "id in (3,7)".
                                Province[] provinces = result.Select(x => x.ProvinceId).Distinct().ToArray();
                                xpProvince.Criteria = CriteriaOperator.Parse(string.Format("id in ({0})", String.Join<int>(",", provinces.Select(x => x.id))));
                                xpProvince.Reload();
                            }
                            else
                            { 
                                // With no combinations stored, the loaded provinces are removed.
                                // Criteria is not changed, so a later Reload applies the previous
                                // filter again.
                                ClearControl(xpProvince);
                            }
                        }
                    }
                    else
                    {
                        xpProvince.Criteria = null;
                        xpProvince.Reload();
                    }
                }
            }
        }

        /// <summary>
        /// Removes items one at a time from the front until Count reaches zero. A null collection
        /// is ignored.
        /// </summary>
        protected virtual void ClearControl(XPCollection control)
        {
            if (control is null) return;
            while (control.Count > 0)
                control.Remove(control[0]);
        }

        public virtual void ProvinceChange(Province province)
        {
            if (province is not null)
            {
                if (Culture is not null && String.Equals("es-PA", Culture.CultureString))
                {

                    if (!String.IsNullOrEmpty(province.FiscalCode))
                    {
                        // Keeps cities whose FiscalCode, up to the first '-', equals the
                        // province's code. With XPO's zero-based string functions, a city code
                        // "8-1" yields "8".
                        xpCityInternational.Criteria = CriteriaOperator.Parse("SUBSTRING(FiscalCode,0,CHARINDEX('-',FiscalCode)) = ?", province.FiscalCode);
                        xpCityInternational.Reload();
                        // When no city matches, the municipality list is emptied so that it does
                        // not keep items loaded for an earlier selection.
                        if (xpCityInternational.Count <= 0)
                        {
                            ClearControl(xpMunicipalities);
                        }
                    }
                    else
                    {
                        // A province without a fiscal code removes the city filter, so every city
                        // loads.
                        xpCityInternational.Criteria = null;
                        xpCityInternational.Reload();
                    }
                }
            }
        }

        public virtual void CityChange(CityInternational city)
        {
            if (city is not null)
            {
                if (Culture is not null && String.Equals("es-PA", Culture.CultureString))
                {
                    if (!String.IsNullOrEmpty(city.FiscalCode))
                    {
                        // Prefix match on the municipality FiscalCode. A city code "8-1" keeps
                        // municipalities whose codes begin with "8-1". Reload runs in both
                        // branches.
                        xpMunicipalities.Criteria = CriteriaOperator.Parse("FiscalCode like ?", city.FiscalCode + "%");
                    }
                    else
                    {
                        xpMunicipalities.Criteria = null;
                    }
                    xpMunicipalities.Reload();
                }

            }
        }

        /// <summary>
        /// Under es-PA, returns false for a null country or for Panama and true for any other
        /// country. Under other cultures it always returns true.
        /// </summary>
        public virtual bool CanAddNewItem(Country country)
        {
            if (Culture is not null && String.Equals("es-PA", Culture.CultureString))
            {
                if (country is null) return false;
                if (country.FiscalCode == "PA") return false;
                return true;
            }
            return true;
        }
    }
}
