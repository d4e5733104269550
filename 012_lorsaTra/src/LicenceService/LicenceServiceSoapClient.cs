namespace lorsaTra.LicenceService {


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenceServiceSoapClient : System.ServiceModel.ClientBase<LicenceServiceSoap>, LicenceServiceSoap {
        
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
        handleInvalidLicenceResponse LicenceServiceSoap.handleInvalidLicence(handleInvalidLicenceRequest request) {
            return base.Channel.handleInvalidLicence(request);
        }
        
        public void handleInvalidLicence(string key_id, string key_type, string modul) {
            handleInvalidLicenceRequest inValue = new handleInvalidLicenceRequest();
            inValue.Body = new handleInvalidLicenceRequestBody();
            inValue.Body.key_id = key_id;
            inValue.Body.key_type = key_type;
            inValue.Body.modul = modul;
            handleInvalidLicenceResponse retVal = ((LicenceServiceSoap)(this)).handleInvalidLicence(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<handleInvalidLicenceResponse> LicenceServiceSoap.handleInvalidLicenceAsync(handleInvalidLicenceRequest request) {
            return base.Channel.handleInvalidLicenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<handleInvalidLicenceResponse> handleInvalidLicenceAsync(string key_id, string key_type, string modul) {
            handleInvalidLicenceRequest inValue = new handleInvalidLicenceRequest();
            inValue.Body = new handleInvalidLicenceRequestBody();
            inValue.Body.key_id = key_id;
            inValue.Body.key_type = key_type;
            inValue.Body.modul = modul;
            return ((LicenceServiceSoap)(this)).handleInvalidLicenceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDataResponse LicenceServiceSoap.getData(getDataRequest request) {
            return base.Channel.getData(request);
        }
        
        public Entry[] getData(string key_id) {
            getDataRequest inValue = new getDataRequest();
            inValue.Body = new getDataRequestBody();
            inValue.Body.key_id = key_id;
            getDataResponse retVal = ((LicenceServiceSoap)(this)).getData(inValue);
            return retVal.Body.getDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDataResponse> LicenceServiceSoap.getDataAsync(getDataRequest request) {
            return base.Channel.getDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDataResponse> getDataAsync(string key_id) {
            getDataRequest inValue = new getDataRequest();
            inValue.Body = new getDataRequestBody();
            inValue.Body.key_id = key_id;
            return ((LicenceServiceSoap)(this)).getDataAsync(inValue);
        }
    }
}
