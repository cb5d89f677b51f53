/*
 * Supplies the sales tax rate for products. The rate and the taxable state are read once from
 * system settings when the manager is built.
 */
using System;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;
using Galtefen.JSMS.Services;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Business.Services.Store
{
    public class TaxManager : Manager
    {
        RefManager _refMgr;

        public decimal TaxPercentage { get; set; }
        public State TaxState { get; set; }

        public TaxManager(AppSession appSession, Session xpoSession)
            : base(appSession, xpoSession)
        {
            _refMgr = new RefManager(appSession);
            // Convert.ToDecimal throws on a non-numeric setting, so a bad value fails construction
            // rather than a later lookup.
            TaxPercentage = Convert.ToDecimal(appSession.settings.system[SettingKeys.skTaxPercentage]);
            TaxState = _refMgr.GetStateByName(appSession.settings.system[SettingKeys.skTaxableState]);
        }

        /// <summary>
        /// Null or non-taxable products get 0; any other product gets TaxPercentage.
        /// </summary>
        public decimal taxPercentageFor(Product p, Invoice i)
        {
            if (p == null)
                return 0.00M;

            if (p.Taxable == false)
                return 0.00M;

            return TaxPercentage;
        }
    }
}
