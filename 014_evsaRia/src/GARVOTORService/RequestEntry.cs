namespace evsaRia.GARVOTORService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestEntry", Namespace="http://tempuri.org/")]
    public class RequestEntry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestModulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestPlatformField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestHashField;
        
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
        public string RequestDate {
            get {
                return this.RequestDateField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestDateField, value) != true)) {
                    this.RequestDateField = value;
                    this.RaisePropertyChanged("RequestDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RequestVersion {
            get {
                return this.RequestVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestVersionField, value) != true)) {
                    this.RequestVersionField = value;
                    this.RaisePropertyChanged("RequestVersion");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string RequestModules {
            get {
                return this.RequestModulesField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestModulesField, value) != true)) {
                    this.RequestModulesField = value;
                    this.RaisePropertyChanged("RequestModules");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string RequestUser {
            get {
                return this.RequestUserField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestUserField, value) != true)) {
                    this.RequestUserField = value;
                    this.RaisePropertyChanged("RequestUser");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string RequestPlatform {
            get {
                return this.RequestPlatformField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestPlatformField, value) != true)) {
                    this.RequestPlatformField = value;
                    this.RaisePropertyChanged("RequestPlatform");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string RequestHash {
            get {
                return this.RequestHashField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestHashField, value) != true)) {
                    this.RequestHashField = value;
                    this.RaisePropertyChanged("RequestHash");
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
