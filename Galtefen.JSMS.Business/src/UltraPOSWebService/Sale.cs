namespace Galtefen.JSMS.Business.UltraPOSWebService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Sale : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idStoreField;
        
        private int ticketNrCharmField;
        
        private System.DateTime opDateField;
        
        private string idUserField;
        
        private string statusField;
        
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
        public int TicketNrCharm {
            get {
                return this.ticketNrCharmField;
            }
            set {
                this.ticketNrCharmField = value;
                this.RaisePropertyChanged("TicketNrCharm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime OpDate {
            get {
                return this.opDateField;
            }
            set {
                this.opDateField = value;
                this.RaisePropertyChanged("OpDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IdUser {
            get {
                return this.idUserField;
            }
            set {
                this.idUserField = value;
                this.RaisePropertyChanged("IdUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
