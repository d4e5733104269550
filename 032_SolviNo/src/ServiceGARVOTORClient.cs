using System.CodeDom.Compiler;
using System.ServiceModel;

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThrough]
public class ServiceGARVOTORClient : ClientBase<IServiceGARVOTOR>, IServiceGARVOTOR
{
    public ServiceGARVOTORClient()
    {
    }

    public ServiceGARVOTORClient(string endpointConfigurationName) :
        base(endpointConfigurationName)
    {
    }

    public ServiceGARVOTORClient(string endpointConfigurationName, string remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public ServiceGARVOTORClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public ServiceGARVOTORClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
        base(binding, remoteAddress)
    {
    }

    public string checkForValidLicenceFile(string pathToServerLicence)
    {
        return Channel.checkForValidLicenceFile(pathToServerLicence);
    }

    public string checkOutLicence(bool isCheckOut, string pathToServerLicence, string module, string computerID,
        string computerName, out int resultValue, bool isAvailableCheck)
    {
        return Channel.checkOutLicence(isCheckOut, pathToServerLicence, module, computerID, computerName,
            out resultValue, isAvailableCheck);
    }

    public string returnFurtherFunctions()
    {
        return Channel.returnFurtherFunctions();
    }

    public System.Data.DataTable getLicenceList(string pathToServerLicence)
    {
        return Channel.getLicenceList(pathToServerLicence);
    }

    public bool freeBlockedLicenceOnServer(string computerID, string moduleName)
    {
        return Channel.freeBlockedLicenceOnServer(computerID, moduleName);
    }
    
}
