namespace evsaRia.GARVOTORService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string customerhash;
        
        public getDataRequestBody() {
        }
        
        public getDataRequestBody(string customerhash) {
            this.customerhash = customerhash;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class deleteMieteEintragResponseBody {
        
        public deleteMieteEintragResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getLicenceInformationResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public evsaRia.GARVOTORService.MieteEntry[] getLicenceInformationResult;
        
        public getLicenceInformationResponseBody() {
        }
        
        public getLicenceInformationResponseBody(evsaRia.GARVOTORService.MieteEntry[] getLicenceInformationResult) {
            this.getLicenceInformationResult = getLicenceInformationResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class insertLogDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LicenceID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LicenceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LoginDatum;
        
        public insertLogDataRequestBody() {
        }
        
        public insertLogDataRequestBody(string LicenceID, string LicenceType, string LoginDatum) {
            this.LicenceID = LicenceID;
            this.LicenceType = LicenceType;
            this.LoginDatum = LoginDatum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class getMainVersionRequestBody {
        
        public getMainVersionRequestBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class setMainVersionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string version;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string date;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public double size;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string hash;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string type;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string path;
        
        public setMainVersionRequestBody() {
        }
        
        public setMainVersionRequestBody(string version, string date, double size, string hash, string type, string path) {
            this.version = version;
            this.date = date;
            this.size = size;
            this.hash = hash;
            this.type = type;
            this.path = path;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class insertLogDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="insertLogDataResponse", Order=0)]
        public evsaRia.GARVOTORService.insertLogDataResponseBody Body;
        
        public insertLogDataResponse() {
        }
        
        public insertLogDataResponse(evsaRia.GARVOTORService.insertLogDataResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getLogDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="getLogData", Order=0)]
        public evsaRia.GARVOTORService.getLogDataRequestBody Body;
        
        public getLogDataRequest() {
        }
        
        public getLogDataRequest(evsaRia.GARVOTORService.getLogDataRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getMainVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="getMainVersion", Order=0)]
        public evsaRia.GARVOTORService.getMainVersionRequestBody Body;
        
        public getMainVersionRequest() {
        }
        
        public getMainVersionRequest(evsaRia.GARVOTORService.getMainVersionRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getMainVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="getMainVersionResponse", Order=0)]
        public evsaRia.GARVOTORService.getMainVersionResponseBody Body;
        
        public getMainVersionResponse() {
        }
        
        public getMainVersionResponse(evsaRia.GARVOTORService.getMainVersionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setMainVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="setMainVersionResponse", Order=0)]
        public evsaRia.GARVOTORService.setMainVersionResponseBody Body;
        
        public setMainVersionResponse() {
        }
        
        public setMainVersionResponse(evsaRia.GARVOTORService.setMainVersionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Name="getData", Order=0)]
        public evsaRia.GARVOTORService.getDataRequestBody Body;
        
        public getDataRequest() {
        }
        
        public getDataRequest(evsaRia.GARVOTORService.getDataRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VersionServiceSoapClient : System.ServiceModel.ClientBase<evsaRia.GARVOTORService.VersionServiceSoap>, evsaRia.GARVOTORService.VersionServiceSoap {
        
        public VersionServiceSoapClient() {
        }
        
        public VersionServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VersionServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.insertMieteEintragResponse evsaRia.GARVOTORService.VersionServiceSoap.insertMieteEintrag(evsaRia.GARVOTORService.insertMieteEintragRequest request) {
            return base.Channel.insertMieteEintrag(request);
        }
        
        public void insertMieteEintrag(string DongleID, string AblaufDatum, string LoginDatum, string Bemerkung, string Kunde, bool invalid) {
            evsaRia.GARVOTORService.insertMieteEintragRequest inValue = new evsaRia.GARVOTORService.insertMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.insertMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            inValue.Body.AblaufDatum = AblaufDatum;
            inValue.Body.LoginDatum = LoginDatum;
            inValue.Body.Bemerkung = Bemerkung;
            inValue.Body.Kunde = Kunde;
            inValue.Body.invalid = invalid;
            evsaRia.GARVOTORService.insertMieteEintragResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).insertMieteEintrag(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.insertMieteEintragResponse> evsaRia.GARVOTORService.VersionServiceSoap.insertMieteEintragAsync(evsaRia.GARVOTORService.insertMieteEintragRequest request) {
            return base.Channel.insertMieteEintragAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.insertMieteEintragResponse> insertMieteEintragAsync(string DongleID, string AblaufDatum, string LoginDatum, string Bemerkung, string Kunde, bool invalid) {
            evsaRia.GARVOTORService.insertMieteEintragRequest inValue = new evsaRia.GARVOTORService.insertMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.insertMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            inValue.Body.AblaufDatum = AblaufDatum;
            inValue.Body.LoginDatum = LoginDatum;
            inValue.Body.Bemerkung = Bemerkung;
            inValue.Body.Kunde = Kunde;
            inValue.Body.invalid = invalid;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).insertMieteEintragAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.updateMieteEintragResponse evsaRia.GARVOTORService.VersionServiceSoap.updateMieteEintrag(evsaRia.GARVOTORService.updateMieteEintragRequest request) {
            return base.Channel.updateMieteEintrag(request);
        }
        
        public void updateMieteEintrag(string DongleID, string AblaufDatum, string LoginDatum, string Bemerkung, string Kunde, bool invalid) {
            evsaRia.GARVOTORService.updateMieteEintragRequest inValue = new evsaRia.GARVOTORService.updateMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.updateMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            inValue.Body.AblaufDatum = AblaufDatum;
            inValue.Body.LoginDatum = LoginDatum;
            inValue.Body.Bemerkung = Bemerkung;
            inValue.Body.Kunde = Kunde;
            inValue.Body.invalid = invalid;
            evsaRia.GARVOTORService.updateMieteEintragResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).updateMieteEintrag(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.updateMieteEintragResponse> evsaRia.GARVOTORService.VersionServiceSoap.updateMieteEintragAsync(evsaRia.GARVOTORService.updateMieteEintragRequest request) {
            return base.Channel.updateMieteEintragAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.updateMieteEintragResponse> updateMieteEintragAsync(string DongleID, string AblaufDatum, string LoginDatum, string Bemerkung, string Kunde, bool invalid) {
            evsaRia.GARVOTORService.updateMieteEintragRequest inValue = new evsaRia.GARVOTORService.updateMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.updateMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            inValue.Body.AblaufDatum = AblaufDatum;
            inValue.Body.LoginDatum = LoginDatum;
            inValue.Body.Bemerkung = Bemerkung;
            inValue.Body.Kunde = Kunde;
            inValue.Body.invalid = invalid;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).updateMieteEintragAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.deleteMieteEintragResponse evsaRia.GARVOTORService.VersionServiceSoap.deleteMieteEintrag(evsaRia.GARVOTORService.deleteMieteEintragRequest request) {
            return base.Channel.deleteMieteEintrag(request);
        }
        
        public void deleteMieteEintrag(string DongleID) {
            evsaRia.GARVOTORService.deleteMieteEintragRequest inValue = new evsaRia.GARVOTORService.deleteMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.deleteMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            evsaRia.GARVOTORService.deleteMieteEintragResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).deleteMieteEintrag(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.deleteMieteEintragResponse> evsaRia.GARVOTORService.VersionServiceSoap.deleteMieteEintragAsync(evsaRia.GARVOTORService.deleteMieteEintragRequest request) {
            return base.Channel.deleteMieteEintragAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.deleteMieteEintragResponse> deleteMieteEintragAsync(string DongleID) {
            evsaRia.GARVOTORService.deleteMieteEintragRequest inValue = new evsaRia.GARVOTORService.deleteMieteEintragRequest();
            inValue.Body = new evsaRia.GARVOTORService.deleteMieteEintragRequestBody();
            inValue.Body.DongleID = DongleID;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).deleteMieteEintragAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.getLicenceInformationResponse evsaRia.GARVOTORService.VersionServiceSoap.getLicenceInformation(evsaRia.GARVOTORService.getLicenceInformationRequest request) {
            return base.Channel.getLicenceInformation(request);
        }
        
        public evsaRia.GARVOTORService.MieteEntry[] getLicenceInformation(string dongleID) {
            evsaRia.GARVOTORService.getLicenceInformationRequest inValue = new evsaRia.GARVOTORService.getLicenceInformationRequest();
            inValue.Body = new evsaRia.GARVOTORService.getLicenceInformationRequestBody();
            inValue.Body.dongleID = dongleID;
            evsaRia.GARVOTORService.getLicenceInformationResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getLicenceInformation(inValue);
            return retVal.Body.getLicenceInformationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.getLicenceInformationResponse> evsaRia.GARVOTORService.VersionServiceSoap.getLicenceInformationAsync(evsaRia.GARVOTORService.getLicenceInformationRequest request) {
            return base.Channel.getLicenceInformationAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.getLicenceInformationResponse> getLicenceInformationAsync(string dongleID) {
            evsaRia.GARVOTORService.getLicenceInformationRequest inValue = new evsaRia.GARVOTORService.getLicenceInformationRequest();
            inValue.Body = new evsaRia.GARVOTORService.getLicenceInformationRequestBody();
            inValue.Body.dongleID = dongleID;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getLicenceInformationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.insertLogDataResponse evsaRia.GARVOTORService.VersionServiceSoap.insertLogData(evsaRia.GARVOTORService.insertLogDataRequest request) {
            return base.Channel.insertLogData(request);
        }
        
        public void insertLogData(string LicenceID, string LicenceType, string LoginDatum) {
            evsaRia.GARVOTORService.insertLogDataRequest inValue = new evsaRia.GARVOTORService.insertLogDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.insertLogDataRequestBody();
            inValue.Body.LicenceID = LicenceID;
            inValue.Body.LicenceType = LicenceType;
            inValue.Body.LoginDatum = LoginDatum;
            evsaRia.GARVOTORService.insertLogDataResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).insertLogData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.insertLogDataResponse> evsaRia.GARVOTORService.VersionServiceSoap.insertLogDataAsync(evsaRia.GARVOTORService.insertLogDataRequest request) {
            return base.Channel.insertLogDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.insertLogDataResponse> insertLogDataAsync(string LicenceID, string LicenceType, string LoginDatum) {
            evsaRia.GARVOTORService.insertLogDataRequest inValue = new evsaRia.GARVOTORService.insertLogDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.insertLogDataRequestBody();
            inValue.Body.LicenceID = LicenceID;
            inValue.Body.LicenceType = LicenceType;
            inValue.Body.LoginDatum = LoginDatum;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).insertLogDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.getLogDataResponse evsaRia.GARVOTORService.VersionServiceSoap.getLogData(evsaRia.GARVOTORService.getLogDataRequest request) {
            return base.Channel.getLogData(request);
        }
        
        public evsaRia.GARVOTORService.LogEntry[] getLogData(string licenceID) {
            evsaRia.GARVOTORService.getLogDataRequest inValue = new evsaRia.GARVOTORService.getLogDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.getLogDataRequestBody();
            inValue.Body.licenceID = licenceID;
            evsaRia.GARVOTORService.getLogDataResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getLogData(inValue);
            return retVal.Body.getLogDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.getLogDataResponse> evsaRia.GARVOTORService.VersionServiceSoap.getLogDataAsync(evsaRia.GARVOTORService.getLogDataRequest request) {
            return base.Channel.getLogDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.getLogDataResponse> getLogDataAsync(string licenceID) {
            evsaRia.GARVOTORService.getLogDataRequest inValue = new evsaRia.GARVOTORService.getLogDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.getLogDataRequestBody();
            inValue.Body.licenceID = licenceID;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getLogDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.getMainVersionResponse evsaRia.GARVOTORService.VersionServiceSoap.getMainVersion(evsaRia.GARVOTORService.getMainVersionRequest request) {
            return base.Channel.getMainVersion(request);
        }
        
        public evsaRia.GARVOTORService.Version getMainVersion() {
            evsaRia.GARVOTORService.getMainVersionRequest inValue = new evsaRia.GARVOTORService.getMainVersionRequest();
            inValue.Body = new evsaRia.GARVOTORService.getMainVersionRequestBody();
            evsaRia.GARVOTORService.getMainVersionResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getMainVersion(inValue);
            return retVal.Body.getMainVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.getMainVersionResponse> evsaRia.GARVOTORService.VersionServiceSoap.getMainVersionAsync(evsaRia.GARVOTORService.getMainVersionRequest request) {
            return base.Channel.getMainVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.getMainVersionResponse> getMainVersionAsync() {
            evsaRia.GARVOTORService.getMainVersionRequest inValue = new evsaRia.GARVOTORService.getMainVersionRequest();
            inValue.Body = new evsaRia.GARVOTORService.getMainVersionRequestBody();
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getMainVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.setMainVersionResponse evsaRia.GARVOTORService.VersionServiceSoap.setMainVersion(evsaRia.GARVOTORService.setMainVersionRequest request) {
            return base.Channel.setMainVersion(request);
        }
        
        public void setMainVersion(string version, string date, double size, string hash, string type, string path) {
            evsaRia.GARVOTORService.setMainVersionRequest inValue = new evsaRia.GARVOTORService.setMainVersionRequest();
            inValue.Body = new evsaRia.GARVOTORService.setMainVersionRequestBody();
            inValue.Body.version = version;
            inValue.Body.date = date;
            inValue.Body.size = size;
            inValue.Body.hash = hash;
            inValue.Body.type = type;
            inValue.Body.path = path;
            evsaRia.GARVOTORService.setMainVersionResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).setMainVersion(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.setMainVersionResponse> evsaRia.GARVOTORService.VersionServiceSoap.setMainVersionAsync(evsaRia.GARVOTORService.setMainVersionRequest request) {
            return base.Channel.setMainVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.setMainVersionResponse> setMainVersionAsync(string version, string date, double size, string hash, string type, string path) {
            evsaRia.GARVOTORService.setMainVersionRequest inValue = new evsaRia.GARVOTORService.setMainVersionRequest();
            inValue.Body = new evsaRia.GARVOTORService.setMainVersionRequestBody();
            inValue.Body.version = version;
            inValue.Body.date = date;
            inValue.Body.size = size;
            inValue.Body.hash = hash;
            inValue.Body.type = type;
            inValue.Body.path = path;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).setMainVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        evsaRia.GARVOTORService.getDataResponse evsaRia.GARVOTORService.VersionServiceSoap.getData(evsaRia.GARVOTORService.getDataRequest request) {
            return base.Channel.getData(request);
        }
        
        public evsaRia.GARVOTORService.RequestEntry[] getData(string customerhash) {
            evsaRia.GARVOTORService.getDataRequest inValue = new evsaRia.GARVOTORService.getDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.getDataRequestBody();
            inValue.Body.customerhash = customerhash;
            evsaRia.GARVOTORService.getDataResponse retVal = ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getData(inValue);
            return retVal.Body.getDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<evsaRia.GARVOTORService.getDataResponse> evsaRia.GARVOTORService.VersionServiceSoap.getDataAsync(evsaRia.GARVOTORService.getDataRequest request) {
            return base.Channel.getDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<evsaRia.GARVOTORService.getDataResponse> getDataAsync(string customerhash) {
            evsaRia.GARVOTORService.getDataRequest inValue = new evsaRia.GARVOTORService.getDataRequest();
            inValue.Body = new evsaRia.GARVOTORService.getDataRequestBody();
            inValue.Body.customerhash = customerhash;
            return ((evsaRia.GARVOTORService.VersionServiceSoap)(this)).getDataAsync(inValue);
        }
    }
}
