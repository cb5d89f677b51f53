/*
 * Lists the names of installed Windows printers from System.Drawing's InstalledPrinters. Reports
 * the default printer's name from a new PrinterSettings, or an empty string if reading that name
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.WindowsPrinting
{
    public class WindowsPrinterEnumerator : IWindowsPrinterEnumerator
    {
        public IEnumerable<string> GetWindowsPrinters()
        {
            PrinterSettings.StringCollection Printers = PrinterSettings.InstalledPrinters;
            // Iteration is deferred, so the installed printers are read again each time a caller
            // enumerates the sequence.
            foreach (var pName in Printers)
            {
                yield return pName.ToString();
            }
        }

        public string DefaultPrinter()
        {
            PrinterSettings settings = new PrinterSettings();
            try
            {
                return settings.PrinterName;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
