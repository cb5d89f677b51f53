/*
 * Holds one pasted stock row for grid binding: the raw cell text (xlStyleNumber, xlQty), the
 * parsed Qty, the matched Product, and the Notes and Errored status. Each setter raises
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
/// <summary>
/// One stock row. xlQty is the raw cell text, and Qty is only meaningful when Errored is false.
/// </summary>
public class LineItem : INotifyPropertyChanged {

    private string _xlStyleNumber;
    private int _qty;
    /// <summary>
    /// Defaults mark the row as unprocessed and errored until ProcessData validates it.
    /// </summary>
    private string _notes = "Not Processed";
    private bool _errored=true;
    private Galtefen.JSMS.Business.Model.Product _product;
    /// <summary>
    /// Raw quantity text, stored apart from _qty; nothing in this class converts one into the
    /// other.
    /// </summary>
    private string _xlQty;

    public string xlStyleNumber {
        get { return _xlStyleNumber; }
        set {
            // String == compares content, so assigning equal text, or null over null, raises no
            // event.
            if (value == _xlStyleNumber) return;
            _xlStyleNumber = value;
            OnPropertyChanged("xlStyleNumber");
        }
    }

    public string xlQty {
        get { return _xlQty; }
        set {
            if (value == _xlQty) return;
            _xlQty = value;
            OnPropertyChanged("xlQty");
        }
    }

    public int Qty {
        get { return _qty; }
        set {
            // _qty starts at 0, so setting 0 on a fresh row raises no event.
            if (value == _qty) return;
            _qty = value;
            OnPropertyChanged("Qty");
        }
    }

    public string Notes {
        get { return _notes; }
        set {
            if (value == _notes) return;
            _notes = value;
            OnPropertyChanged("Notes");
        }
    }

    public bool Errored {
        get { return _errored; }
        set {
            // For a bool, Equals gives the same result as ==.
            if (value.Equals(_errored)) return;
            _errored = value;
            OnPropertyChanged("Errored");
        }
    }

    public Galtefen.JSMS.Business.Model.Product Product {
        get { return _product; }
        set {
            // Static object.Equals treats two nulls as equal and compares by reference unless
            // Product overrides Equals.
            if (Equals(value, _product)) return;
            _product = value;
            OnPropertyChanged("Product");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName) {
        // The local copy means a handler removed after the null check is still safely invoked.
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    
}
}
