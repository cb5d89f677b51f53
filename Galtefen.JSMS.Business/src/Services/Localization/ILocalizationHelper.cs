/*
 * Declares currency rounding, a currency format string, and applying currency formatting to
 * DevExpress grid views and text editors for the store's country.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System;

namespace Galtefen.JSMS.Business.Services.Localization
{
    /// <summary>
    /// Currency rounding and formatting of the store's country.
    /// </summary>
    public interface ILocalizationHelper
    {
        decimal RoundCurrency(decimal amount);
        string CurrencyFormatString();
        void FormatGridViewCurrency(GridView gridView);
        void FormatTextEditCurrency(TextEdit textEdit);
    }
}
