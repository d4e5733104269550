using System;
using System.CodeDom.Compiler;
using System.Data;
using System.ServiceModel;


[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "IServiceGARVOTOR")]
public interface IServiceGARVOTOR
{
  [OperationContract(Action = "http://tempuri.org/IServiceGARVOTOR/checkForValidLicenceFile", ReplyAction = "http://tempuri.org/IServiceGARVOTOR/checkForValidLicenceFileResponse")]
  string checkForValidLicenceFile(string pathToServerLicence);

  [OperationContract(Action = "http://tempuri.org/IServiceGARVOTOR/checkOutLicence", ReplyAction = "http://tempuri.org/IServiceGARVOTOR/checkOutLicenceResponse")]
  string checkOutLicence(bool isCheckOut, string pathToServerLicence, string module, string computerID, string computerName, out int resultValue, bool isAvailableCheck);

  [OperationContract(Action = "http://tempuri.org/IServiceGARVOTOR/returnFurtherFunctions", ReplyAction = "http://tempuri.org/IServiceGARVOTOR/returnFurtherFunctionsResponse")]
  string returnFurtherFunctions();

  [OperationContract(Action = "http://tempuri.org/IServiceGARVOTOR/getLicenceList", ReplyAction = "http://tempuri.org/IServiceGARVOTOR/getLicenceListResponse")]
  DataTable getLicenceList(string pathToServerLicence);

  [OperationContract(Action = "http://tempuri.org/IServiceGARVOTOR/freeBlockedLicenceOnServer", ReplyAction = "http://tempuri.org/IServiceGARVOTOR/freeBlockedLicenceOnServerResponse")]
  bool freeBlockedLicenceOnServer(string computerID, string moduleName);
}
