/*
 * Holds one pasted row of style number and external item number, plus the matched product and a
 * status note. It raises PropertyChanged so a bound view can refresh. Each setter returns early on
 * an equal value, so assigning the same value raises no event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
public class ExternalItemNumberItem: INotifyPropertyChanged {

    private string _styleNumber;
    private string _externalItemNumber;
    /// <summary>
    /// New rows start as Not Processed and errored until ProcessData clears both.
    /// </summary>
    private string _notes = "Not Processed";
    private bool _errored=true;
    private Galtefen.JSMS.Business.Model.Product _product;

    public string StyleNumber {
        get { return _styleNumber; }
        set {
            if (value == _styleNumber) return;
            _styleNumber = value;
            OnPropertyChanged("StyleNumber");
        }
    
    }

    public string ExternalItemNumber {
        get { return _externalItemNumber; }
        set {
            if (value == _externalItemNumber) return;
            _externalItemNumber = value;
            OnPropertyChanged("ExternalItemNumber");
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
            if (value == _errored) return;
            _errored = value;
            OnPropertyChanged("Errored");
        }
    }

    public Galtefen.JSMS.Business.Model.Product Product {
        get { return _product; }
        set {
            // The static Equals handles a null on either side before comparing.
            if (Equals(value, _product)) return;
            _product = value;
            OnPropertyChanged("Product");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
}
