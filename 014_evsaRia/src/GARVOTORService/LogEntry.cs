namespace evsaRia.GARVOTORService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogEntry", Namespace="http://tempuri.org/")]
    public class LogEntry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginDatumField;
        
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
        public string LicenceID {
            get {
                return this.LicenceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceIDField, value) != true)) {
                    this.LicenceIDField = value;
                    this.RaisePropertyChanged("LicenceID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LicenceType {
            get {
                return this.LicenceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceTypeField, value) != true)) {
                    this.LicenceTypeField = value;
                    this.RaisePropertyChanged("LicenceType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LoginDatum {
            get {
                return this.LoginDatumField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginDatumField, value) != true)) {
                    this.LoginDatumField = value;
                    this.RaisePropertyChanged("LoginDatum");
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
