/*
 * Holds one pasted price-level row: the raw clipboard text of the style number and both prices,
 * the decimals parsed from them, the matched product and a status note. Every setter raises
 * PropertyChanged only on a real change, so a bound grid sees each update once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
public class PriceLevelLineItem : INotifyPropertyChanged {

    /// <summary>
    /// The xl-prefixed strings hold the cells exactly as pasted. salesPrice and
    /// suggestedRetailPrice hold the parsed values and stay 0 until parsing succeeds.
    /// </summary>
    private string _xlStyleNumber;
    private decimal _salesPrice;
    private decimal _suggestedRetailPrice;
    /// <summary>
    /// Rows begin as Not Processed and errored, the same state ProcessData sets before it runs its
    /// checks.
    /// </summary>
    private string _notes = "Not Processed";
    private bool _errored=true;
    private Galtefen.JSMS.Business.Model.Product _product;
    private string _xlsalesPrice;
    private string _xlsuggestedRetailPrice;

    public string xlStyleNumber {
        get { return _xlStyleNumber; }
        set {
            if (value == _xlStyleNumber) return;
            _xlStyleNumber = value;
            OnPropertyChanged("xlStyleNumber");
        }
    }

    public string xlsalesPrice {
        get { return _xlsalesPrice; }
        set {
            if (value == _xlsalesPrice) return;
            _xlsalesPrice = value;
            OnPropertyChanged("xlsalesPrice");
        }
    }

    public decimal salesPrice {
        get { return _salesPrice; }
        set {
            // Decimal equality ignores scale, so setting 5.00 over 5.0 keeps 5.0 and raises no
            // event.
            if (value == _salesPrice) return;
            _salesPrice = value;
            OnPropertyChanged("salesPrice");
        }
    }


    public string xlsuggestedRetailPrice {
        get { return _xlsuggestedRetailPrice; }
        set {
            if (value == _xlsuggestedRetailPrice) return;
            _xlsuggestedRetailPrice = value;
            OnPropertyChanged("xlsuggestedRetailPrice");
        }
    }

    public decimal suggestedRetailPrice {
        get { return _suggestedRetailPrice; }
        set {
            if (value == _suggestedRetailPrice) return;
            _suggestedRetailPrice = value;
            OnPropertyChanged("suggestedRetailPrice");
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
            if (value.Equals(_errored)) return;
            _errored = value;
            OnPropertyChanged("Errored");
        }
    }

    public Galtefen.JSMS.Business.Model.Product Product {
        get { return _product; }
        set {
            if (Equals(value, _product)) return;
            _product = value;
            OnPropertyChanged("Product");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName) {
        // Copying the delegate to a local keeps the null check and the call on the same handler
        // list, even if a subscriber leaves in between.
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    
}
}
