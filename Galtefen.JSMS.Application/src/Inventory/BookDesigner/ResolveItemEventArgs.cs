/*
 * Event data carrying the single sheet item that a handler is asked to resolve.
 */
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;
using System;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public class ResolveItemEventArgs : EventArgs
    {
        public SheetItemVm ItemVmToResolve { get; set; }
    }
}
