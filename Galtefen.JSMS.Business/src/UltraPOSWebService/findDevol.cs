using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.UltraPOSWebService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class findDevol : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idStoreField;
        
        private string idCashBoxField;
        
        private int ticketNrPOSField;
        
        private System.DateTime opDateField;
        
        private string idStore_RefField;
        
        private string idCashBox_RefField;
        
        private int ticketNrPOS_RefField;
        
        private System.DateTime opDate_RefField;
        
        private decimal unitPriceField;
        
        private string codePOSField;
        
        private int quanField;
        
        private int entryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IdStore {
            get {
                return this.idStoreField;
            }
            set {
                this.idStoreField = value;
                this.RaisePropertyChanged("IdStore");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IdCashBox {
            get {
                return this.idCashBoxField;
            }
            set {
                this.idCashBoxField = value;
                this.RaisePropertyChanged("IdCashBox");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int TicketNrPOS {
            get {
                return this.ticketNrPOSField;
            }
            set {
                this.ticketNrPOSField = value;
                this.RaisePropertyChanged("TicketNrPOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime OpDate {
            get {
                return this.opDateField;
            }
            set {
                this.opDateField = value;
                this.RaisePropertyChanged("OpDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string IdStore_Ref {
            get {
                return this.idStore_RefField;
            }
            set {
                this.idStore_RefField = value;
                this.RaisePropertyChanged("IdStore_Ref");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string IdCashBox_Ref {
            get {
                return this.idCashBox_RefField;
            }
            set {
                this.idCashBox_RefField = value;
                this.RaisePropertyChanged("IdCashBox_Ref");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int TicketNrPOS_Ref {
            get {
                return this.ticketNrPOS_RefField;
            }
            set {
                this.ticketNrPOS_RefField = value;
                this.RaisePropertyChanged("TicketNrPOS_Ref");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime OpDate_Ref {
            get {
                return this.opDate_RefField;
            }
            set {
                this.opDate_RefField = value;
                this.RaisePropertyChanged("OpDate_Ref");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                this.RaisePropertyChanged("UnitPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CodePOS {
            get {
                return this.codePOSField;
            }
            set {
                this.codePOSField = value;
                this.RaisePropertyChanged("CodePOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int Quan {
            get {
                return this.quanField;
            }
            set {
                this.quanField = value;
                this.RaisePropertyChanged("Quan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
                this.RaisePropertyChanged("Entry");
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
