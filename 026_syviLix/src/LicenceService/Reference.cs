namespace syviLix.LicenceService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Entry", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Entry : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModulField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key_typeField;
        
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
        public string LicenceDate {
            get {
                return this.LicenceDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceDateField, value) != true)) {
                    this.LicenceDateField = value;
                    this.RaisePropertyChanged("LicenceDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Key_id {
            get {
                return this.Key_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Key_idField, value) != true)) {
                    this.Key_idField = value;
                    this.RaisePropertyChanged("Key_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Modul {
            get {
                return this.ModulField;
            }
            set {
                if ((object.ReferenceEquals(this.ModulField, value) != true)) {
                    this.ModulField = value;
                    this.RaisePropertyChanged("Modul");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Key_type {
            get {
                return this.Key_typeField;
            }
            set {
                if ((object.ReferenceEquals(this.Key_typeField, value) != true)) {
                    this.Key_typeField = value;
                    this.RaisePropertyChanged("Key_type");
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


namespace syviLix.LicenceService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenceService.LicenceServiceSoap")]
    public interface LicenceServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/handleInvalidLicence", ReplyAction="*")]
        syviLix.LicenceService.handleInvalidLicenceResponse handleInvalidLicence(syviLix.LicenceService.handleInvalidLicenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/handleInvalidLicence", ReplyAction="*")]
        System.Threading.Tasks.Task<syviLix.LicenceService.handleInvalidLicenceResponse> handleInvalidLicenceAsync(syviLix.LicenceService.handleInvalidLicenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getData", ReplyAction="*")]
        syviLix.LicenceService.getDataResponse getData(syviLix.LicenceService.getDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getData", ReplyAction="*")]
        System.Threading.Tasks.Task<syviLix.LicenceService.getDataResponse> getDataAsync(syviLix.LicenceService.getDataRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenceServiceSoapClient : System.ServiceModel.ClientBase<syviLix.LicenceService.LicenceServiceSoap>, syviLix.LicenceService.LicenceServiceSoap {
        
        public LicenceServiceSoapClient() {
        }
        
        public LicenceServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenceServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenceServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenceServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        syviLix.LicenceService.handleInvalidLicenceResponse syviLix.LicenceService.LicenceServiceSoap.handleInvalidLicence(syviLix.LicenceService.handleInvalidLicenceRequest request) {
            return base.Channel.handleInvalidLicence(request);
        }
        
        public void handleInvalidLicence(string key_id, string key_type, string modul) {
            syviLix.LicenceService.handleInvalidLicenceRequest inValue = new syviLix.LicenceService.handleInvalidLicenceRequest();
            inValue.Body = new syviLix.LicenceService.handleInvalidLicenceRequestBody();
            inValue.Body.key_id = key_id;
            inValue.Body.key_type = key_type;
            inValue.Body.modul = modul;
            syviLix.LicenceService.handleInvalidLicenceResponse retVal = ((syviLix.LicenceService.LicenceServiceSoap)(this)).handleInvalidLicence(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<syviLix.LicenceService.handleInvalidLicenceResponse> syviLix.LicenceService.LicenceServiceSoap.handleInvalidLicenceAsync(syviLix.LicenceService.handleInvalidLicenceRequest request) {
            return base.Channel.handleInvalidLicenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<syviLix.LicenceService.handleInvalidLicenceResponse> handleInvalidLicenceAsync(string key_id, string key_type, string modul) {
            syviLix.LicenceService.handleInvalidLicenceRequest inValue = new syviLix.LicenceService.handleInvalidLicenceRequest();
            inValue.Body = new syviLix.LicenceService.handleInvalidLicenceRequestBody();
            inValue.Body.key_id = key_id;
            inValue.Body.key_type = key_type;
            inValue.Body.modul = modul;
            return ((syviLix.LicenceService.LicenceServiceSoap)(this)).handleInvalidLicenceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        syviLix.LicenceService.getDataResponse syviLix.LicenceService.LicenceServiceSoap.getData(syviLix.LicenceService.getDataRequest request) {
            return base.Channel.getData(request);
        }
        
        public syviLix.LicenceService.Entry[] getData(string key_id) {
            syviLix.LicenceService.getDataRequest inValue = new syviLix.LicenceService.getDataRequest();
            inValue.Body = new syviLix.LicenceService.getDataRequestBody();
            inValue.Body.key_id = key_id;
            syviLix.LicenceService.getDataResponse retVal = ((syviLix.LicenceService.LicenceServiceSoap)(this)).getData(inValue);
            return retVal.Body.getDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<syviLix.LicenceService.getDataResponse> syviLix.LicenceService.LicenceServiceSoap.getDataAsync(syviLix.LicenceService.getDataRequest request) {
            return base.Channel.getDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<syviLix.LicenceService.getDataResponse> getDataAsync(string key_id) {
            syviLix.LicenceService.getDataRequest inValue = new syviLix.LicenceService.getDataRequest();
            inValue.Body = new syviLix.LicenceService.getDataRequestBody();
            inValue.Body.key_id = key_id;
            return ((syviLix.LicenceService.LicenceServiceSoap)(this)).getDataAsync(inValue);
        }
    }
}
