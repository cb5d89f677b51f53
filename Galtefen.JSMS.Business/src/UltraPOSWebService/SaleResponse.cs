namespace Galtefen.JSMS.Business.UltraPOSWebService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SaleResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idStoreField;
        
        private string idCashBoxField;
        
        private int ticketNrCharmField;
        
        private int ticketNrPOSField;
        
        private string status_SField;
        
        private string codePOSField;
        
        private int quanField;
        
        private decimal prodAmountField;
        
        private decimal totalAmountField;
        
        private string idFormPagoField;
        
        private decimal payAmountField;
        
        private string salePersonField;
        
        private int entryField;
        
        private decimal dtoCteField;
        
        private decimal dtoProdField;
        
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
        public int TicketNrCharm {
            get {
                return this.ticketNrCharmField;
            }
            set {
                this.ticketNrCharmField = value;
                this.RaisePropertyChanged("TicketNrCharm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int TicketNrPOS {
            get {
                return this.ticketNrPOSField;
            }
            set {
                this.ticketNrPOSField = value;
                this.RaisePropertyChanged("TicketNrPOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Status_S {
            get {
                return this.status_SField;
            }
            set {
                this.status_SField = value;
                this.RaisePropertyChanged("Status_S");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CodePOS {
            get {
                return this.codePOSField;
            }
            set {
                this.codePOSField = value;
                this.RaisePropertyChanged("CodePOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Quan {
            get {
                return this.quanField;
            }
            set {
                this.quanField = value;
                this.RaisePropertyChanged("Quan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal ProdAmount {
            get {
                return this.prodAmountField;
            }
            set {
                this.prodAmountField = value;
                this.RaisePropertyChanged("ProdAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("TotalAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string IdFormPago {
            get {
                return this.idFormPagoField;
            }
            set {
                this.idFormPagoField = value;
                this.RaisePropertyChanged("IdFormPago");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal PayAmount {
            get {
                return this.payAmountField;
            }
            set {
                this.payAmountField = value;
                this.RaisePropertyChanged("PayAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string SalePerson {
            get {
                return this.salePersonField;
            }
            set {
                this.salePersonField = value;
                this.RaisePropertyChanged("SalePerson");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
                this.RaisePropertyChanged("Entry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal DtoCte {
            get {
                return this.dtoCteField;
            }
            set {
                this.dtoCteField = value;
                this.RaisePropertyChanged("DtoCte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal DtoProd {
            get {
                return this.dtoProdField;
            }
            set {
                this.dtoProdField = value;
                this.RaisePropertyChanged("DtoProd");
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
