namespace evsaRia.GARVOTORService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Version", Namespace="http://tempuri.org/")]
    public class Version : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionString64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Date64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Hash64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionString86Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Date86Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Hash86Field;
        
        private double Size64Field;
        
        private double Size86Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Path64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Path86Field;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VersionString64 {
            get {
                return this.VersionString64Field;
            }
            set {
                if ((object.ReferenceEquals(this.VersionString64Field, value) != true)) {
                    this.VersionString64Field = value;
                    this.RaisePropertyChanged("VersionString64");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Date64 {
            get {
                return this.Date64Field;
            }
            set {
                if ((object.ReferenceEquals(this.Date64Field, value) != true)) {
                    this.Date64Field = value;
                    this.RaisePropertyChanged("Date64");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Hash64 {
            get {
                return this.Hash64Field;
            }
            set {
                if ((object.ReferenceEquals(this.Hash64Field, value) != true)) {
                    this.Hash64Field = value;
                    this.RaisePropertyChanged("Hash64");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string VersionString86 {
            get {
                return this.VersionString86Field;
            }
            set {
                if ((object.ReferenceEquals(this.VersionString86Field, value) != true)) {
                    this.VersionString86Field = value;
                    this.RaisePropertyChanged("VersionString86");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Date86 {
            get {
                return this.Date86Field;
            }
            set {
                if ((object.ReferenceEquals(this.Date86Field, value) != true)) {
                    this.Date86Field = value;
                    this.RaisePropertyChanged("Date86");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Hash86 {
            get {
                return this.Hash86Field;
            }
            set {
                if ((object.ReferenceEquals(this.Hash86Field, value) != true)) {
                    this.Hash86Field = value;
                    this.RaisePropertyChanged("Hash86");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double Size64 {
            get {
                return this.Size64Field;
            }
            set {
                if ((this.Size64Field.Equals(value) != true)) {
                    this.Size64Field = value;
                    this.RaisePropertyChanged("Size64");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double Size86 {
            get {
                return this.Size86Field;
            }
            set {
                if ((this.Size86Field.Equals(value) != true)) {
                    this.Size86Field = value;
                    this.RaisePropertyChanged("Size86");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Path64 {
            get {
                return this.Path64Field;
            }
            set {
                if ((object.ReferenceEquals(this.Path64Field, value) != true)) {
                    this.Path64Field = value;
                    this.RaisePropertyChanged("Path64");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Path86 {
            get {
                return this.Path86Field;
            }
            set {
                if ((object.ReferenceEquals(this.Path86Field, value) != true)) {
                    this.Path86Field = value;
                    this.RaisePropertyChanged("Path86");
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
