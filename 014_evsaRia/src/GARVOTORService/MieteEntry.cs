namespace evsaRia.GARVOTORService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MieteEntry", Namespace="http://tempuri.org/")]
    public class MieteEntry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DongleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AblaufdatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogindatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BemerkungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KundeField;
        
        private bool InvalidField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DongleID {
            get {
                return this.DongleIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DongleIDField, value) != true)) {
                    this.DongleIDField = value;
                    this.RaisePropertyChanged("DongleID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Ablaufdatum {
            get {
                return this.AblaufdatumField;
            }
            set {
                if ((object.ReferenceEquals(this.AblaufdatumField, value) != true)) {
                    this.AblaufdatumField = value;
                    this.RaisePropertyChanged("Ablaufdatum");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Logindatum {
            get {
                return this.LogindatumField;
            }
            set {
                if ((object.ReferenceEquals(this.LogindatumField, value) != true)) {
                    this.LogindatumField = value;
                    this.RaisePropertyChanged("Logindatum");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Bemerkung {
            get {
                return this.BemerkungField;
            }
            set {
                if ((object.ReferenceEquals(this.BemerkungField, value) != true)) {
                    this.BemerkungField = value;
                    this.RaisePropertyChanged("Bemerkung");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Kunde {
            get {
                return this.KundeField;
            }
            set {
                if ((object.ReferenceEquals(this.KundeField, value) != true)) {
                    this.KundeField = value;
                    this.RaisePropertyChanged("Kunde");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool Invalid {
            get {
                return this.InvalidField;
            }
            set {
                if ((this.InvalidField.Equals(value) != true)) {
                    this.InvalidField = value;
                    this.RaisePropertyChanged("Invalid");
                }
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
