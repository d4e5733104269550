using System.CodeDom.Compiler;
using System.Threading.Tasks;
using System.ServiceModel;

namespace lorsaTra.LicenceService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenceService.LicenceServiceSoap")]
    public interface LicenceServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/handleInvalidLicence", ReplyAction="*")]
        lorsaTra.LicenceService.handleInvalidLicenceResponse handleInvalidLicence(lorsaTra.LicenceService.handleInvalidLicenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/handleInvalidLicence", ReplyAction="*")]
        System.Threading.Tasks.Task<lorsaTra.LicenceService.handleInvalidLicenceResponse> handleInvalidLicenceAsync(lorsaTra.LicenceService.handleInvalidLicenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getData", ReplyAction="*")]
        lorsaTra.LicenceService.getDataResponse getData(lorsaTra.LicenceService.getDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getData", ReplyAction="*")]
        System.Threading.Tasks.Task<lorsaTra.LicenceService.getDataResponse> getDataAsync(lorsaTra.LicenceService.getDataRequest request);
    }
}
