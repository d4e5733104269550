namespace evsaRia.GARVOTORService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "GARVOTORService.VersionServiceSoap")]
    public interface VersionServiceSoap {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/insertMieteEintrag", ReplyAction = "*")]
        insertMieteEintragResponse insertMieteEintrag(insertMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/insertMieteEintrag", ReplyAction = "*")]
        System.Threading.Tasks.Task<insertMieteEintragResponse> insertMieteEintragAsync(insertMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/updateMieteEintrag", ReplyAction = "*")]
        updateMieteEintragResponse updateMieteEintrag(updateMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/updateMieteEintrag", ReplyAction = "*")]
        System.Threading.Tasks.Task<updateMieteEintragResponse> updateMieteEintragAsync(updateMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/deleteMieteEintrag", ReplyAction = "*")]
        deleteMieteEintragResponse deleteMieteEintrag(deleteMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/deleteMieteEintrag", ReplyAction = "*")]
        System.Threading.Tasks.Task<deleteMieteEintragResponse> deleteMieteEintragAsync(deleteMieteEintragRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getLicenceInformation", ReplyAction = "*")]
        getLicenceInformationResponse getLicenceInformation(getLicenceInformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getLicenceInformation", ReplyAction = "*")]
        System.Threading.Tasks.Task<getLicenceInformationResponse> getLicenceInformationAsync(getLicenceInformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/insertLogData", ReplyAction = "*")]
        insertLogDataResponse insertLogData(insertLogDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/insertLogData", ReplyAction = "*")]
        System.Threading.Tasks.Task<insertLogDataResponse> insertLogDataAsync(insertLogDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getLogData", ReplyAction = "*")]
        getLogDataResponse getLogData(getLogDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getLogData", ReplyAction = "*")]
        System.Threading.Tasks.Task<getLogDataResponse> getLogDataAsync(getLogDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getData", ReplyAction = "*")]
        getDataResponse getData(getDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getData", ReplyAction = "*")]
        System.Threading.Tasks.Task<getDataResponse> getDataAsync(getDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getMainVersion", ReplyAction = "*")]
        getMainVersionResponse getMainVersion(getMainVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/getMainVersion", ReplyAction = "*")]
        System.Threading.Tasks.Task<getMainVersionResponse> getMainVersionAsync(getMainVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/setMainVersion", ReplyAction = "*")]
        setMainVersionResponse setMainVersion(setMainVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/setMainVersion", ReplyAction = "*")]
        System.Threading.Tasks.Task<setMainVersionResponse> setMainVersionAsync(setMainVersionRequest request);
    }
}
