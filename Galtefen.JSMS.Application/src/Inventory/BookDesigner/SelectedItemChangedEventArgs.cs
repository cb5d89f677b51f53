/*
 * Event data for a selection change, holding the previously selected item and the newly selected
 * one.
 */
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;
using System;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SheetItemVm OldSheetItemVm { get; set; }
        public SheetItemVm NewSheetItemVm { get; set; }
    }
}
