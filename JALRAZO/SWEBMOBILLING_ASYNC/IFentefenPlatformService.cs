namespace JALRAZO.SWEBMOBILLING_ASYNC {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SWEBMOBILLING_ASYNC.IFentefenPlatformService")]
    public interface IFentefenPlatformService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryTransaction", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryTransactionResponse")]
        bool RegistryTransaction(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryTransaction", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryTransactionResponse")]
        System.IAsyncResult BeginRegistryTransaction(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version, System.AsyncCallback callback, object asyncState);
        
        bool EndRegistryTransaction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryDevice", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryDeviceResponse")]
        string RegistryDevice(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryDevice", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryDeviceResponse")]
        System.IAsyncResult BeginRegistryDevice(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, System.AsyncCallback callback, object asyncState);
        
        string EndRegistryDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryDevice2", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryDevice2Response")]
        string RegistryDevice2(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryDevice2", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryDevice2Response")]
        System.IAsyncResult BeginRegistryDevice2(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others, System.AsyncCallback callback, object asyncState);
        
        string EndRegistryDevice2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryCompany", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryCompanyResponse")]
        int RegistryCompany(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryCompany", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryCompanyResponse")]
        System.IAsyncResult BeginRegistryCompany(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference, System.AsyncCallback callback, object asyncState);
        
        int EndRegistryCompany(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryModule", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryModuleResponse")]
        int RegistryModule(string ModuleName, System.DateTime CreationDate, bool Active);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryModule", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryModuleResponse")]
        System.IAsyncResult BeginRegistryModule(string ModuleName, System.DateTime CreationDate, bool Active, System.AsyncCallback callback, object asyncState);
        
        int EndRegistryModule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/GetModuleConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetModuleConfigResponse")]
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] GetModuleConfig(string[] DeviceID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/GetModuleConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetModuleConfigResponse")]
        System.IAsyncResult BeginGetModuleConfig(string[] DeviceID, System.AsyncCallback callback, object asyncState);
        
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] EndGetModuleConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/GetModuleConfigSec", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetModuleConfigSecResponse")]
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] GetModuleConfigSec(string[] DeviceID, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/GetModuleConfigSec", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetModuleConfigSecResponse")]
        System.IAsyncResult BeginGetModuleConfigSec(string[] DeviceID, string password, System.AsyncCallback callback, object asyncState);
        
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] EndGetModuleConfigSec(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigResponse")]
        JALRAZO.SWEBMOBILLING_ASYNC.SubModuleConfig[] GetSubModuleConfig(string ID_Device, int ID_Module);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigResponse")]
        System.IAsyncResult BeginGetSubModuleConfig(string ID_Device, int ID_Module, System.AsyncCallback callback, object asyncState);
        
        JALRAZO.SWEBMOBILLING_ASYNC.SubModuleConfig[] EndGetSubModuleConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigAdv", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigAdvResponse")]
        JALRAZO.SWEBMOBILLING_ASYNC.SubModuleConfig[] GetSubModuleConfigAdv(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigAdv", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetSubModuleConfigAdvResponse")]
        System.IAsyncResult BeginGetSubModuleConfigAdv(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel, System.AsyncCallback callback, object asyncState);
        
        JALRAZO.SWEBMOBILLING_ASYNC.SubModuleConfig[] EndGetSubModuleConfigAdv(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/GetDeviceConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetDeviceConfigResponse")]
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] GetDeviceConfig(string[] DeviceID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/GetDeviceConfig", ReplyAction="http://tempuri.org/IFentefenPlatformService/GetDeviceConfigResponse")]
        System.IAsyncResult BeginGetDeviceConfig(string[] DeviceID, System.AsyncCallback callback, object asyncState);
        
        JALRAZO.SWEBMOBILLING_ASYNC.ConfigData[] EndGetDeviceConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistryMobileDevice", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryMobileDeviceResponse")]
        string RegistryMobileDevice(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistryMobileDevice", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistryMobileDeviceResponse")]
        System.IAsyncResult BeginRegistryMobileDevice(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX, System.AsyncCallback callback, object asyncState);
        
        string EndRegistryMobileDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/RegistrarTokenFireBase", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistrarTokenFireBaseResponse")]
        string RegistrarTokenFireBase(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/RegistrarTokenFireBase", ReplyAction="http://tempuri.org/IFentefenPlatformService/RegistrarTokenFireBaseResponse")]
        System.IAsyncResult BeginRegistrarTokenFireBase(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo, System.AsyncCallback callback, object asyncState);
        
        string EndRegistrarTokenFireBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/ConsultaTokenFireBase", ReplyAction="http://tempuri.org/IFentefenPlatformService/ConsultaTokenFireBaseResponse")]
        FireBaseToken ConsultaTokenFireBase(int ModuleID, string Usuario, int CodigoEmpresa);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/ConsultaTokenFireBase", ReplyAction="http://tempuri.org/IFentefenPlatformService/ConsultaTokenFireBaseResponse")]
        System.IAsyncResult BeginConsultaTokenFireBase(int ModuleID, string Usuario, int CodigoEmpresa, System.AsyncCallback callback, object asyncState);
        
        FireBaseToken EndConsultaTokenFireBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFentefenPlatformService/EnviarMensajePush", ReplyAction="http://tempuri.org/IFentefenPlatformService/EnviarMensajePushResponse")]
        FireBaseToken EnviarMensajePush(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFentefenPlatformService/EnviarMensajePush", ReplyAction="http://tempuri.org/IFentefenPlatformService/EnviarMensajePushResponse")]
        System.IAsyncResult BeginEnviarMensajePush(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua, System.AsyncCallback callback, object asyncState);
        
        FireBaseToken EndEnviarMensajePush(System.IAsyncResult result);
    }
}
