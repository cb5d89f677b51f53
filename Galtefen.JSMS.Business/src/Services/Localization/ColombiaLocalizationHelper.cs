/*
 * Rounds and formats currency as whole units with no decimal places, both for amounts and for
 * DevExpress grid and text editor controls. Every formatting method takes its pattern from
 * CurrencyFormatString, so changing that one value changes every control this helper formats.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace Galtefen.JSMS.Business.Services.Localization
{
    public class ColombiaLocalizationHelper : ILocalizationHelper
    {
        /// <summary>
        /// Math.Round with no rounding mode rounds midpoints to even, so 2.5 becomes 2 and 3.5
        /// becomes 4.
        /// </summary>
        public decimal RoundCurrency(decimal amount)
        {
            return Math.Round(amount, 0);
        }

        public string CurrencyFormatString()
        {
            return "c0";
        }

        public void FormatGridViewCurrency(GridView gridView)
        {
            foreach (var col in gridView.Columns)
            {
                // Only numeric columns that already show a currency pattern are changed, so "c2"
                // becomes "c0", while a null or non-currency format is left as it is.
                if (col is DevExpress.XtraGrid.Columns.GridColumn gridCol && gridCol.DisplayFormat != null && gridCol.DisplayFormat.FormatString != null && gridCol.DisplayFormat.FormatString.StartsWith("c") && gridCol.DisplayFormat.FormatType == FormatType.Numeric)
                {
                    gridCol.DisplayFormat.FormatString = CurrencyFormatString();
                }
            }
        }

        public void FormatTextEditCurrency(TextEdit textEdit)
        {
            textEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            textEdit.Properties.DisplayFormat.FormatString = CurrencyFormatString();

            textEdit.Properties.Mask.MaskType = MaskType.Numeric;
            textEdit.Properties.Mask.EditMask = CurrencyFormatString();
        }
    }
}
