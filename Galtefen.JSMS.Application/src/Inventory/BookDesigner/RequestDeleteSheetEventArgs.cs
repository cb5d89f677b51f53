/*
 * Event data naming a sheet to delete, with WasDeleted for the handler to report the outcome.
 */
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;
using System;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public class RequestDeleteSheetEventArgs : EventArgs
    {
        public SheetVm SheetVmToDelete { get; set; }
        public bool WasDeleted { get; set; }
    }
}
