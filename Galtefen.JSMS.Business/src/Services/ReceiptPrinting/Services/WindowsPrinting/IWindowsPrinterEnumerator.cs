using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services.WindowsPrinting
{
    /// <summary>
    /// The printers installed on this machine.
    /// </summary>
    public interface IWindowsPrinterEnumerator
    {
        IEnumerable<string> GetWindowsPrinters();
        string DefaultPrinter();
    }
}
