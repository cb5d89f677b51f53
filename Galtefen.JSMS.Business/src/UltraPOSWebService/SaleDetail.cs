using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.UltraPOSWebService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SaleDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idProdTypeField;
        
        private string codePOSField;
        
        private int quanField;
        
        private decimal unitPriceField;
        
        private decimal discClientField;
        
        private decimal discProdField;
        
        private decimal amountField;
        
        private string statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdProdType {
            get {
                return this.idProdTypeField;
            }
            set {
                this.idProdTypeField = value;
                this.RaisePropertyChanged("IdProdType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CodePOS {
            get {
                return this.codePOSField;
            }
            set {
                this.codePOSField = value;
                this.RaisePropertyChanged("CodePOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Quan {
            get {
                return this.quanField;
            }
            set {
                this.quanField = value;
                this.RaisePropertyChanged("Quan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                this.RaisePropertyChanged("UnitPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal DiscClient {
            get {
                return this.discClientField;
            }
            set {
                this.discClientField = value;
                this.RaisePropertyChanged("DiscClient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal DiscProd {
            get {
                return this.discProdField;
            }
            set {
                this.discProdField = value;
                this.RaisePropertyChanged("DiscProd");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
