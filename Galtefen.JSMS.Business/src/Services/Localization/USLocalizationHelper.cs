/*
 * Applies US currency rules: rounding to two decimal places and the "c2" format, which it pushes
 * onto DevExpress grid columns and text edits. Both formatting methods take the format from
 * CurrencyFormatString, so changing that string changes both.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System;

namespace Galtefen.JSMS.Business.Services.Localization
{
    public class USLocalizationHelper : ILocalizationHelper
    {
        public decimal RoundCurrency(decimal amount)
        {
            // Math.Round on a decimal uses round-half-to-even by default, so 2.345 becomes 2.34
            // and 2.355 becomes 2.36.
            return Math.Round(amount, 2);
        }

        public string CurrencyFormatString()
        {
            return "c2";
        }

        public void FormatGridViewCurrency(GridView gridView)
        {
            foreach (var item in gridView.Columns)
            {
                var column = item as GridColumn;
                if (column != null && column.DisplayFormat != null)
                {
                    // Only numeric columns whose format already starts with lowercase "c" are
                    // rewritten, so "c0" becomes "c2" while "n2" or "C" are left as they are.
                    if (column.DisplayFormat.FormatString != null && column.DisplayFormat.FormatString.StartsWith("c") &&
                        column.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        column.DisplayFormat.FormatString = CurrencyFormatString();
                    }
                }
            }
        }

        public void FormatTextEditCurrency(TextEdit textEdit)
        {
            textEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            textEdit.Properties.DisplayFormat.FormatString = CurrencyFormatString();
            // The edit mask uses the same string as the display format, so editing and display
            // show the same precision.
            textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEdit.Properties.Mask.EditMask = CurrencyFormatString();
        }
    }
}
