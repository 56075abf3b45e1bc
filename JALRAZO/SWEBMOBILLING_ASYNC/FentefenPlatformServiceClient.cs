#pragma warning disable 1591

namespace JALRAZO.SWEBMOBILLING_ASYNC {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FentefenPlatformServiceClient : System.ServiceModel.ClientBase<IFentefenPlatformService>, IFentefenPlatformService {
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryTransactionDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryTransactionDelegate;
        
        private System.Threading.SendOrPostCallback onRegistryTransactionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryDeviceDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onRegistryDeviceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryDevice2Delegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryDevice2Delegate;
        
        private System.Threading.SendOrPostCallback onRegistryDevice2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryCompanyDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onRegistryCompanyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryModuleDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryModuleDelegate;
        
        private System.Threading.SendOrPostCallback onRegistryModuleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginGetModuleConfigDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndGetModuleConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetModuleConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginGetModuleConfigSecDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndGetModuleConfigSecDelegate;
        
        private System.Threading.SendOrPostCallback onGetModuleConfigSecCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginGetSubModuleConfigDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndGetSubModuleConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubModuleConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginGetSubModuleConfigAdvDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndGetSubModuleConfigAdvDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubModuleConfigAdvCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginGetDeviceConfigDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndGetDeviceConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistryMobileDeviceDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistryMobileDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onRegistryMobileDeviceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginRegistrarTokenFireBaseDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndRegistrarTokenFireBaseDelegate;
        
        private System.Threading.SendOrPostCallback onRegistrarTokenFireBaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginConsultaTokenFireBaseDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndConsultaTokenFireBaseDelegate;
        
        private System.Threading.SendOrPostCallback onConsultaTokenFireBaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate onBeginEnviarMensajePushDelegate;
        
        private System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate onEndEnviarMensajePushDelegate;
        
        private System.Threading.SendOrPostCallback onEnviarMensajePushCompletedDelegate;
        
        public event System.EventHandler<RegistryTransactionCompletedEventArgs> RegistryTransactionCompleted;
        
        public event System.EventHandler<RegistryDeviceCompletedEventArgs> RegistryDeviceCompleted;
        
        public event System.EventHandler<RegistryDevice2CompletedEventArgs> RegistryDevice2Completed;
        
        public event System.EventHandler<RegistryCompanyCompletedEventArgs> RegistryCompanyCompleted;
        
        public event System.EventHandler<RegistryModuleCompletedEventArgs> RegistryModuleCompleted;
        
        public event System.EventHandler<GetModuleConfigCompletedEventArgs> GetModuleConfigCompleted;
        
        public event System.EventHandler<GetModuleConfigSecCompletedEventArgs> GetModuleConfigSecCompleted;
        
        public event System.EventHandler<GetSubModuleConfigCompletedEventArgs> GetSubModuleConfigCompleted;
        
        public event System.EventHandler<GetSubModuleConfigAdvCompletedEventArgs> GetSubModuleConfigAdvCompleted;
        
        public event System.EventHandler<GetDeviceConfigCompletedEventArgs> GetDeviceConfigCompleted;
        
        public event System.EventHandler<RegistryMobileDeviceCompletedEventArgs> RegistryMobileDeviceCompleted;
        
        public event System.EventHandler<RegistrarTokenFireBaseCompletedEventArgs> RegistrarTokenFireBaseCompleted;
        
        public event System.EventHandler<ConsultaTokenFireBaseCompletedEventArgs> ConsultaTokenFireBaseCompleted;
        
        public event System.EventHandler<EnviarMensajePushCompletedEventArgs> EnviarMensajePushCompleted;
        
        public FentefenPlatformServiceClient() {
        }
        
        public FentefenPlatformServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FentefenPlatformServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FentefenPlatformServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FentefenPlatformServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool RegistryTransaction(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version) {
            return base.Channel.RegistryTransaction(ID_Device, ID_Module, User, ID_Call_Method, Datetime, Call_Size, InOut, Attachments, Remarks, Response_Time, value, version);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryTransaction(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryTransaction(ID_Device, ID_Module, User, ID_Call_Method, Datetime, Call_Size, InOut, Attachments, Remarks, Response_Time, value, version, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRegistryTransaction(System.IAsyncResult result) {
            return base.Channel.EndRegistryTransaction(result);
        }
        
        private System.IAsyncResult OnBeginRegistryTransaction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ID_Module = ((int)(inValues[1]));
            string User = ((string)(inValues[2]));
            int ID_Call_Method = ((int)(inValues[3]));
            System.DateTime Datetime = ((System.DateTime)(inValues[4]));
            int Call_Size = ((int)(inValues[5]));
            string InOut = ((string)(inValues[6]));
            string Attachments = ((string)(inValues[7]));
            string Remarks = ((string)(inValues[8]));
            int Response_Time = ((int)(inValues[9]));
            string value = ((string)(inValues[10]));
            string version = ((string)(inValues[11]));
            return this.BeginRegistryTransaction(ID_Device, ID_Module, User, ID_Call_Method, Datetime, Call_Size, InOut, Attachments, Remarks, Response_Time, value, version, callback, asyncState);
        }
        
        private object[] OnEndRegistryTransaction(System.IAsyncResult result) {
            bool retVal = this.EndRegistryTransaction(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryTransactionCompleted(object state) {
            if ((this.RegistryTransactionCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryTransactionCompleted(this, new RegistryTransactionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryTransactionAsync(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version) {
            this.RegistryTransactionAsync(ID_Device, ID_Module, User, ID_Call_Method, Datetime, Call_Size, InOut, Attachments, Remarks, Response_Time, value, version, null);
        }
        
        public void RegistryTransactionAsync(string ID_Device, int ID_Module, string User, int ID_Call_Method, System.DateTime Datetime, int Call_Size, string InOut, string Attachments, string Remarks, int Response_Time, string value, string version, object userState) {
            if ((this.onBeginRegistryTransactionDelegate == null)) {
                this.onBeginRegistryTransactionDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryTransaction);
            }
            if ((this.onEndRegistryTransactionDelegate == null)) {
                this.onEndRegistryTransactionDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryTransaction);
            }
            if ((this.onRegistryTransactionCompletedDelegate == null)) {
                this.onRegistryTransactionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryTransactionCompleted);
            }
            base.InvokeAsync(this.onBeginRegistryTransactionDelegate, new object[] {
                        ID_Device,
                        ID_Module,
                        User,
                        ID_Call_Method,
                        Datetime,
                        Call_Size,
                        InOut,
                        Attachments,
                        Remarks,
                        Response_Time,
                        value,
                        version}, this.onEndRegistryTransactionDelegate, this.onRegistryTransactionCompletedDelegate, userState);
        }
        
        public string RegistryDevice(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID) {
            return base.Channel.RegistryDevice(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryDevice(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryDevice(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRegistryDevice(System.IAsyncResult result) {
            return base.Channel.EndRegistryDevice(result);
        }
        
        private System.IAsyncResult OnBeginRegistryDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ID_Company = ((int)(inValues[1]));
            int ID_Module = ((int)(inValues[2]));
            System.DateTime HireDate = ((System.DateTime)(inValues[3]));
            string User = ((string)(inValues[4]));
            string Link = ((string)(inValues[5]));
            string ConceptID = ((string)(inValues[6]));
            return this.BeginRegistryDevice(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, callback, asyncState);
        }
        
        private object[] OnEndRegistryDevice(System.IAsyncResult result) {
            string retVal = this.EndRegistryDevice(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryDeviceCompleted(object state) {
            if ((this.RegistryDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryDeviceCompleted(this, new RegistryDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryDeviceAsync(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID) {
            this.RegistryDeviceAsync(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, null);
        }
        
        public void RegistryDeviceAsync(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, object userState) {
            if ((this.onBeginRegistryDeviceDelegate == null)) {
                this.onBeginRegistryDeviceDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryDevice);
            }
            if ((this.onEndRegistryDeviceDelegate == null)) {
                this.onEndRegistryDeviceDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryDevice);
            }
            if ((this.onRegistryDeviceCompletedDelegate == null)) {
                this.onRegistryDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginRegistryDeviceDelegate, new object[] {
                        ID_Device,
                        ID_Company,
                        ID_Module,
                        HireDate,
                        User,
                        Link,
                        ConceptID}, this.onEndRegistryDeviceDelegate, this.onRegistryDeviceCompletedDelegate, userState);
        }
        
        public string RegistryDevice2(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others) {
            return base.Channel.RegistryDevice2(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, CIF, OSx, DeviceModelx, Versionx, UserEmailX, URLorEXEx, DataPathX, Others);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryDevice2(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryDevice2(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, CIF, OSx, DeviceModelx, Versionx, UserEmailX, URLorEXEx, DataPathX, Others, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRegistryDevice2(System.IAsyncResult result) {
            return base.Channel.EndRegistryDevice2(result);
        }
        
        private System.IAsyncResult OnBeginRegistryDevice2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ID_Company = ((int)(inValues[1]));
            int ID_Module = ((int)(inValues[2]));
            System.DateTime HireDate = ((System.DateTime)(inValues[3]));
            string User = ((string)(inValues[4]));
            string Link = ((string)(inValues[5]));
            string ConceptID = ((string)(inValues[6]));
            string CIF = ((string)(inValues[7]));
            string OSx = ((string)(inValues[8]));
            string DeviceModelx = ((string)(inValues[9]));
            string Versionx = ((string)(inValues[10]));
            string UserEmailX = ((string)(inValues[11]));
            string URLorEXEx = ((string)(inValues[12]));
            string DataPathX = ((string)(inValues[13]));
            string Others = ((string)(inValues[14]));
            return this.BeginRegistryDevice2(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, CIF, OSx, DeviceModelx, Versionx, UserEmailX, URLorEXEx, DataPathX, Others, callback, asyncState);
        }
        
        private object[] OnEndRegistryDevice2(System.IAsyncResult result) {
            string retVal = this.EndRegistryDevice2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryDevice2Completed(object state) {
            if ((this.RegistryDevice2Completed != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryDevice2Completed(this, new RegistryDevice2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryDevice2Async(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others) {
            this.RegistryDevice2Async(ID_Device, ID_Company, ID_Module, HireDate, User, Link, ConceptID, CIF, OSx, DeviceModelx, Versionx, UserEmailX, URLorEXEx, DataPathX, Others, null);
        }
        
        public void RegistryDevice2Async(string ID_Device, int ID_Company, int ID_Module, System.DateTime HireDate, string User, string Link, string ConceptID, string CIF, string OSx, string DeviceModelx, string Versionx, string UserEmailX, string URLorEXEx, string DataPathX, string Others, object userState) {
            if ((this.onBeginRegistryDevice2Delegate == null)) {
                this.onBeginRegistryDevice2Delegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryDevice2);
            }
            if ((this.onEndRegistryDevice2Delegate == null)) {
                this.onEndRegistryDevice2Delegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryDevice2);
            }
            if ((this.onRegistryDevice2CompletedDelegate == null)) {
                this.onRegistryDevice2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryDevice2Completed);
            }
            base.InvokeAsync(this.onBeginRegistryDevice2Delegate, new object[] {
                        ID_Device,
                        ID_Company,
                        ID_Module,
                        HireDate,
                        User,
                        Link,
                        ConceptID,
                        CIF,
                        OSx,
                        DeviceModelx,
                        Versionx,
                        UserEmailX,
                        URLorEXEx,
                        DataPathX,
                        Others}, this.onEndRegistryDevice2Delegate, this.onRegistryDevice2CompletedDelegate, userState);
        }
        
        public int RegistryCompany(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference) {
            return base.Channel.RegistryCompany(CompanyName, HireDate, Active, NucleoReference);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryCompany(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryCompany(CompanyName, HireDate, Active, NucleoReference, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndRegistryCompany(System.IAsyncResult result) {
            return base.Channel.EndRegistryCompany(result);
        }
        
        private System.IAsyncResult OnBeginRegistryCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CompanyName = ((string)(inValues[0]));
            System.DateTime HireDate = ((System.DateTime)(inValues[1]));
            bool Active = ((bool)(inValues[2]));
            string NucleoReference = ((string)(inValues[3]));
            return this.BeginRegistryCompany(CompanyName, HireDate, Active, NucleoReference, callback, asyncState);
        }
        
        private object[] OnEndRegistryCompany(System.IAsyncResult result) {
            int retVal = this.EndRegistryCompany(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryCompanyCompleted(object state) {
            if ((this.RegistryCompanyCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryCompanyCompleted(this, new RegistryCompanyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryCompanyAsync(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference) {
            this.RegistryCompanyAsync(CompanyName, HireDate, Active, NucleoReference, null);
        }
        
        public void RegistryCompanyAsync(string CompanyName, System.DateTime HireDate, bool Active, string NucleoReference, object userState) {
            if ((this.onBeginRegistryCompanyDelegate == null)) {
                this.onBeginRegistryCompanyDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryCompany);
            }
            if ((this.onEndRegistryCompanyDelegate == null)) {
                this.onEndRegistryCompanyDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryCompany);
            }
            if ((this.onRegistryCompanyCompletedDelegate == null)) {
                this.onRegistryCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryCompanyCompleted);
            }
            base.InvokeAsync(this.onBeginRegistryCompanyDelegate, new object[] {
                        CompanyName,
                        HireDate,
                        Active,
                        NucleoReference}, this.onEndRegistryCompanyDelegate, this.onRegistryCompanyCompletedDelegate, userState);
        }
        
        public int RegistryModule(string ModuleName, System.DateTime CreationDate, bool Active) {
            return base.Channel.RegistryModule(ModuleName, CreationDate, Active);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryModule(string ModuleName, System.DateTime CreationDate, bool Active, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryModule(ModuleName, CreationDate, Active, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndRegistryModule(System.IAsyncResult result) {
            return base.Channel.EndRegistryModule(result);
        }
        
        private System.IAsyncResult OnBeginRegistryModule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ModuleName = ((string)(inValues[0]));
            System.DateTime CreationDate = ((System.DateTime)(inValues[1]));
            bool Active = ((bool)(inValues[2]));
            return this.BeginRegistryModule(ModuleName, CreationDate, Active, callback, asyncState);
        }
        
        private object[] OnEndRegistryModule(System.IAsyncResult result) {
            int retVal = this.EndRegistryModule(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryModuleCompleted(object state) {
            if ((this.RegistryModuleCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryModuleCompleted(this, new RegistryModuleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryModuleAsync(string ModuleName, System.DateTime CreationDate, bool Active) {
            this.RegistryModuleAsync(ModuleName, CreationDate, Active, null);
        }
        
        public void RegistryModuleAsync(string ModuleName, System.DateTime CreationDate, bool Active, object userState) {
            if ((this.onBeginRegistryModuleDelegate == null)) {
                this.onBeginRegistryModuleDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryModule);
            }
            if ((this.onEndRegistryModuleDelegate == null)) {
                this.onEndRegistryModuleDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryModule);
            }
            if ((this.onRegistryModuleCompletedDelegate == null)) {
                this.onRegistryModuleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryModuleCompleted);
            }
            base.InvokeAsync(this.onBeginRegistryModuleDelegate, new object[] {
                        ModuleName,
                        CreationDate,
                        Active}, this.onEndRegistryModuleDelegate, this.onRegistryModuleCompletedDelegate, userState);
        }
        
        public ConfigData[] GetModuleConfig(string[] DeviceID) {
            return base.Channel.GetModuleConfig(DeviceID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModuleConfig(string[] DeviceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModuleConfig(DeviceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigData[] EndGetModuleConfig(System.IAsyncResult result) {
            return base.Channel.EndGetModuleConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetModuleConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] DeviceID = ((string[])(inValues[0]));
            return this.BeginGetModuleConfig(DeviceID, callback, asyncState);
        }
        
        private object[] OnEndGetModuleConfig(System.IAsyncResult result) {
            ConfigData[] retVal = this.EndGetModuleConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModuleConfigCompleted(object state) {
            if ((this.GetModuleConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModuleConfigCompleted(this, new GetModuleConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModuleConfigAsync(string[] DeviceID) {
            this.GetModuleConfigAsync(DeviceID, null);
        }
        
        public void GetModuleConfigAsync(string[] DeviceID, object userState) {
            if ((this.onBeginGetModuleConfigDelegate == null)) {
                this.onBeginGetModuleConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginGetModuleConfig);
            }
            if ((this.onEndGetModuleConfigDelegate == null)) {
                this.onEndGetModuleConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndGetModuleConfig);
            }
            if ((this.onGetModuleConfigCompletedDelegate == null)) {
                this.onGetModuleConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModuleConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetModuleConfigDelegate, new object[] {
                        DeviceID}, this.onEndGetModuleConfigDelegate, this.onGetModuleConfigCompletedDelegate, userState);
        }
        
        public ConfigData[] GetModuleConfigSec(string[] DeviceID, string password) {
            return base.Channel.GetModuleConfigSec(DeviceID, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModuleConfigSec(string[] DeviceID, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModuleConfigSec(DeviceID, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigData[] EndGetModuleConfigSec(System.IAsyncResult result) {
            return base.Channel.EndGetModuleConfigSec(result);
        }
        
        private System.IAsyncResult OnBeginGetModuleConfigSec(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] DeviceID = ((string[])(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetModuleConfigSec(DeviceID, password, callback, asyncState);
        }
        
        private object[] OnEndGetModuleConfigSec(System.IAsyncResult result) {
            ConfigData[] retVal = this.EndGetModuleConfigSec(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModuleConfigSecCompleted(object state) {
            if ((this.GetModuleConfigSecCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModuleConfigSecCompleted(this, new GetModuleConfigSecCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModuleConfigSecAsync(string[] DeviceID, string password) {
            this.GetModuleConfigSecAsync(DeviceID, password, null);
        }
        
        public void GetModuleConfigSecAsync(string[] DeviceID, string password, object userState) {
            if ((this.onBeginGetModuleConfigSecDelegate == null)) {
                this.onBeginGetModuleConfigSecDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginGetModuleConfigSec);
            }
            if ((this.onEndGetModuleConfigSecDelegate == null)) {
                this.onEndGetModuleConfigSecDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndGetModuleConfigSec);
            }
            if ((this.onGetModuleConfigSecCompletedDelegate == null)) {
                this.onGetModuleConfigSecCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModuleConfigSecCompleted);
            }
            base.InvokeAsync(this.onBeginGetModuleConfigSecDelegate, new object[] {
                        DeviceID,
                        password}, this.onEndGetModuleConfigSecDelegate, this.onGetModuleConfigSecCompletedDelegate, userState);
        }
        
        public SubModuleConfig[] GetSubModuleConfig(string ID_Device, int ID_Module) {
            return base.Channel.GetSubModuleConfig(ID_Device, ID_Module);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubModuleConfig(string ID_Device, int ID_Module, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubModuleConfig(ID_Device, ID_Module, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubModuleConfig[] EndGetSubModuleConfig(System.IAsyncResult result) {
            return base.Channel.EndGetSubModuleConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetSubModuleConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ID_Module = ((int)(inValues[1]));
            return this.BeginGetSubModuleConfig(ID_Device, ID_Module, callback, asyncState);
        }
        
        private object[] OnEndGetSubModuleConfig(System.IAsyncResult result) {
            SubModuleConfig[] retVal = this.EndGetSubModuleConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSubModuleConfigCompleted(object state) {
            if ((this.GetSubModuleConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubModuleConfigCompleted(this, new GetSubModuleConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSubModuleConfigAsync(string ID_Device, int ID_Module) {
            this.GetSubModuleConfigAsync(ID_Device, ID_Module, null);
        }
        
        public void GetSubModuleConfigAsync(string ID_Device, int ID_Module, object userState) {
            if ((this.onBeginGetSubModuleConfigDelegate == null)) {
                this.onBeginGetSubModuleConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginGetSubModuleConfig);
            }
            if ((this.onEndGetSubModuleConfigDelegate == null)) {
                this.onEndGetSubModuleConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndGetSubModuleConfig);
            }
            if ((this.onGetSubModuleConfigCompletedDelegate == null)) {
                this.onGetSubModuleConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubModuleConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetSubModuleConfigDelegate, new object[] {
                        ID_Device,
                        ID_Module}, this.onEndGetSubModuleConfigDelegate, this.onGetSubModuleConfigCompletedDelegate, userState);
        }
        
        public SubModuleConfig[] GetSubModuleConfigAdv(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel) {
            return base.Channel.GetSubModuleConfigAdv(ID_Device, ID_Module, AndroidVersion, ModuleVersion, DeviceModel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubModuleConfigAdv(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubModuleConfigAdv(ID_Device, ID_Module, AndroidVersion, ModuleVersion, DeviceModel, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SubModuleConfig[] EndGetSubModuleConfigAdv(System.IAsyncResult result) {
            return base.Channel.EndGetSubModuleConfigAdv(result);
        }
        
        private System.IAsyncResult OnBeginGetSubModuleConfigAdv(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ID_Module = ((int)(inValues[1]));
            string AndroidVersion = ((string)(inValues[2]));
            string ModuleVersion = ((string)(inValues[3]));
            string DeviceModel = ((string)(inValues[4]));
            return this.BeginGetSubModuleConfigAdv(ID_Device, ID_Module, AndroidVersion, ModuleVersion, DeviceModel, callback, asyncState);
        }
        
        private object[] OnEndGetSubModuleConfigAdv(System.IAsyncResult result) {
            SubModuleConfig[] retVal = this.EndGetSubModuleConfigAdv(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSubModuleConfigAdvCompleted(object state) {
            if ((this.GetSubModuleConfigAdvCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubModuleConfigAdvCompleted(this, new GetSubModuleConfigAdvCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSubModuleConfigAdvAsync(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel) {
            this.GetSubModuleConfigAdvAsync(ID_Device, ID_Module, AndroidVersion, ModuleVersion, DeviceModel, null);
        }
        
        public void GetSubModuleConfigAdvAsync(string ID_Device, int ID_Module, string AndroidVersion, string ModuleVersion, string DeviceModel, object userState) {
            if ((this.onBeginGetSubModuleConfigAdvDelegate == null)) {
                this.onBeginGetSubModuleConfigAdvDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginGetSubModuleConfigAdv);
            }
            if ((this.onEndGetSubModuleConfigAdvDelegate == null)) {
                this.onEndGetSubModuleConfigAdvDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndGetSubModuleConfigAdv);
            }
            if ((this.onGetSubModuleConfigAdvCompletedDelegate == null)) {
                this.onGetSubModuleConfigAdvCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubModuleConfigAdvCompleted);
            }
            base.InvokeAsync(this.onBeginGetSubModuleConfigAdvDelegate, new object[] {
                        ID_Device,
                        ID_Module,
                        AndroidVersion,
                        ModuleVersion,
                        DeviceModel}, this.onEndGetSubModuleConfigAdvDelegate, this.onGetSubModuleConfigAdvCompletedDelegate, userState);
        }
        
        public ConfigData[] GetDeviceConfig(string[] DeviceID) {
            return base.Channel.GetDeviceConfig(DeviceID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDeviceConfig(string[] DeviceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceConfig(DeviceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConfigData[] EndGetDeviceConfig(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] DeviceID = ((string[])(inValues[0]));
            return this.BeginGetDeviceConfig(DeviceID, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceConfig(System.IAsyncResult result) {
            ConfigData[] retVal = this.EndGetDeviceConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceConfigCompleted(object state) {
            if ((this.GetDeviceConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceConfigCompleted(this, new GetDeviceConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceConfigAsync(string[] DeviceID) {
            this.GetDeviceConfigAsync(DeviceID, null);
        }
        
        public void GetDeviceConfigAsync(string[] DeviceID, object userState) {
            if ((this.onBeginGetDeviceConfigDelegate == null)) {
                this.onBeginGetDeviceConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginGetDeviceConfig);
            }
            if ((this.onEndGetDeviceConfigDelegate == null)) {
                this.onEndGetDeviceConfigDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndGetDeviceConfig);
            }
            if ((this.onGetDeviceConfigCompletedDelegate == null)) {
                this.onGetDeviceConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceConfigDelegate, new object[] {
                        DeviceID}, this.onEndGetDeviceConfigDelegate, this.onGetDeviceConfigCompletedDelegate, userState);
        }
        
        public string RegistryMobileDevice(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX) {
            return base.Channel.RegistryMobileDevice(ID_Device, CIF, ID_Module, user, email, telefono, observations, ModuleVersionX);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistryMobileDevice(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistryMobileDevice(ID_Device, CIF, ID_Module, user, email, telefono, observations, ModuleVersionX, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRegistryMobileDevice(System.IAsyncResult result) {
            return base.Channel.EndRegistryMobileDevice(result);
        }
        
        private System.IAsyncResult OnBeginRegistryMobileDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            string CIF = ((string)(inValues[1]));
            int ID_Module = ((int)(inValues[2]));
            string user = ((string)(inValues[3]));
            string email = ((string)(inValues[4]));
            string telefono = ((string)(inValues[5]));
            string observations = ((string)(inValues[6]));
            string ModuleVersionX = ((string)(inValues[7]));
            return this.BeginRegistryMobileDevice(ID_Device, CIF, ID_Module, user, email, telefono, observations, ModuleVersionX, callback, asyncState);
        }
        
        private object[] OnEndRegistryMobileDevice(System.IAsyncResult result) {
            string retVal = this.EndRegistryMobileDevice(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistryMobileDeviceCompleted(object state) {
            if ((this.RegistryMobileDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistryMobileDeviceCompleted(this, new RegistryMobileDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistryMobileDeviceAsync(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX) {
            this.RegistryMobileDeviceAsync(ID_Device, CIF, ID_Module, user, email, telefono, observations, ModuleVersionX, null);
        }
        
        public void RegistryMobileDeviceAsync(string ID_Device, string CIF, int ID_Module, string user, string email, string telefono, string observations, string ModuleVersionX, object userState) {
            if ((this.onBeginRegistryMobileDeviceDelegate == null)) {
                this.onBeginRegistryMobileDeviceDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistryMobileDevice);
            }
            if ((this.onEndRegistryMobileDeviceDelegate == null)) {
                this.onEndRegistryMobileDeviceDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistryMobileDevice);
            }
            if ((this.onRegistryMobileDeviceCompletedDelegate == null)) {
                this.onRegistryMobileDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistryMobileDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginRegistryMobileDeviceDelegate, new object[] {
                        ID_Device,
                        CIF,
                        ID_Module,
                        user,
                        email,
                        telefono,
                        observations,
                        ModuleVersionX}, this.onEndRegistryMobileDeviceDelegate, this.onRegistryMobileDeviceCompletedDelegate, userState);
        }
        
        public string RegistrarTokenFireBase(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo) {
            return base.Channel.RegistrarTokenFireBase(ID_Device, ModuleID, Usuario, Token, Activo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegistrarTokenFireBase(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegistrarTokenFireBase(ID_Device, ModuleID, Usuario, Token, Activo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRegistrarTokenFireBase(System.IAsyncResult result) {
            return base.Channel.EndRegistrarTokenFireBase(result);
        }
        
        private System.IAsyncResult OnBeginRegistrarTokenFireBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ID_Device = ((string)(inValues[0]));
            int ModuleID = ((int)(inValues[1]));
            string Usuario = ((string)(inValues[2]));
            string Token = ((string)(inValues[3]));
            bool Activo = ((bool)(inValues[4]));
            return this.BeginRegistrarTokenFireBase(ID_Device, ModuleID, Usuario, Token, Activo, callback, asyncState);
        }
        
        private object[] OnEndRegistrarTokenFireBase(System.IAsyncResult result) {
            string retVal = this.EndRegistrarTokenFireBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegistrarTokenFireBaseCompleted(object state) {
            if ((this.RegistrarTokenFireBaseCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.RegistrarTokenFireBaseCompleted(this, new RegistrarTokenFireBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegistrarTokenFireBaseAsync(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo) {
            this.RegistrarTokenFireBaseAsync(ID_Device, ModuleID, Usuario, Token, Activo, null);
        }
        
        public void RegistrarTokenFireBaseAsync(string ID_Device, int ModuleID, string Usuario, string Token, bool Activo, object userState) {
            if ((this.onBeginRegistrarTokenFireBaseDelegate == null)) {
                this.onBeginRegistrarTokenFireBaseDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginRegistrarTokenFireBase);
            }
            if ((this.onEndRegistrarTokenFireBaseDelegate == null)) {
                this.onEndRegistrarTokenFireBaseDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndRegistrarTokenFireBase);
            }
            if ((this.onRegistrarTokenFireBaseCompletedDelegate == null)) {
                this.onRegistrarTokenFireBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegistrarTokenFireBaseCompleted);
            }
            base.InvokeAsync(this.onBeginRegistrarTokenFireBaseDelegate, new object[] {
                        ID_Device,
                        ModuleID,
                        Usuario,
                        Token,
                        Activo}, this.onEndRegistrarTokenFireBaseDelegate, this.onRegistrarTokenFireBaseCompletedDelegate, userState);
        }
        
        public FireBaseToken ConsultaTokenFireBase(int ModuleID, string Usuario, int CodigoEmpresa) {
            return base.Channel.ConsultaTokenFireBase(ModuleID, Usuario, CodigoEmpresa);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConsultaTokenFireBase(int ModuleID, string Usuario, int CodigoEmpresa, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConsultaTokenFireBase(ModuleID, Usuario, CodigoEmpresa, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FireBaseToken EndConsultaTokenFireBase(System.IAsyncResult result) {
            return base.Channel.EndConsultaTokenFireBase(result);
        }
        
        private System.IAsyncResult OnBeginConsultaTokenFireBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ModuleID = ((int)(inValues[0]));
            string Usuario = ((string)(inValues[1]));
            int CodigoEmpresa = ((int)(inValues[2]));
            return this.BeginConsultaTokenFireBase(ModuleID, Usuario, CodigoEmpresa, callback, asyncState);
        }
        
        private object[] OnEndConsultaTokenFireBase(System.IAsyncResult result) {
            FireBaseToken retVal = this.EndConsultaTokenFireBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnConsultaTokenFireBaseCompleted(object state) {
            if ((this.ConsultaTokenFireBaseCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.ConsultaTokenFireBaseCompleted(this, new ConsultaTokenFireBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConsultaTokenFireBaseAsync(int ModuleID, string Usuario, int CodigoEmpresa) {
            this.ConsultaTokenFireBaseAsync(ModuleID, Usuario, CodigoEmpresa, null);
        }
        
        public void ConsultaTokenFireBaseAsync(int ModuleID, string Usuario, int CodigoEmpresa, object userState) {
            if ((this.onBeginConsultaTokenFireBaseDelegate == null)) {
                this.onBeginConsultaTokenFireBaseDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginConsultaTokenFireBase);
            }
            if ((this.onEndConsultaTokenFireBaseDelegate == null)) {
                this.onEndConsultaTokenFireBaseDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndConsultaTokenFireBase);
            }
            if ((this.onConsultaTokenFireBaseCompletedDelegate == null)) {
                this.onConsultaTokenFireBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConsultaTokenFireBaseCompleted);
            }
            base.InvokeAsync(this.onBeginConsultaTokenFireBaseDelegate, new object[] {
                        ModuleID,
                        Usuario,
                        CodigoEmpresa}, this.onEndConsultaTokenFireBaseDelegate, this.onConsultaTokenFireBaseCompletedDelegate, userState);
        }
        
        public FireBaseToken EnviarMensajePush(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua) {
            return base.Channel.EnviarMensajePush(ModuleID, Usuario, CodigoEmpresa, Titulua, Mezua);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnviarMensajePush(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnviarMensajePush(ModuleID, Usuario, CodigoEmpresa, Titulua, Mezua, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FireBaseToken EndEnviarMensajePush(System.IAsyncResult result) {
            return base.Channel.EndEnviarMensajePush(result);
        }
        
        private System.IAsyncResult OnBeginEnviarMensajePush(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ModuleID = ((int)(inValues[0]));
            string Usuario = ((string)(inValues[1]));
            int CodigoEmpresa = ((int)(inValues[2]));
            string Titulua = ((string)(inValues[3]));
            string Mezua = ((string)(inValues[4]));
            return this.BeginEnviarMensajePush(ModuleID, Usuario, CodigoEmpresa, Titulua, Mezua, callback, asyncState);
        }
        
        private object[] OnEndEnviarMensajePush(System.IAsyncResult result) {
            FireBaseToken retVal = this.EndEnviarMensajePush(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEnviarMensajePushCompleted(object state) {
            if ((this.EnviarMensajePushCompleted != null)) {
                System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFentefenPlatformService>.InvokeAsyncCompletedEventArgs)(state));
                this.EnviarMensajePushCompleted(this, new EnviarMensajePushCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EnviarMensajePushAsync(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua) {
            this.EnviarMensajePushAsync(ModuleID, Usuario, CodigoEmpresa, Titulua, Mezua, null);
        }
        
        public void EnviarMensajePushAsync(int ModuleID, string Usuario, int CodigoEmpresa, string Titulua, string Mezua, object userState) {
            if ((this.onBeginEnviarMensajePushDelegate == null)) {
                this.onBeginEnviarMensajePushDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.BeginOperationDelegate(this.OnBeginEnviarMensajePush);
            }
            if ((this.onEndEnviarMensajePushDelegate == null)) {
                this.onEndEnviarMensajePushDelegate = new System.ServiceModel.ClientBase<IFentefenPlatformService>.EndOperationDelegate(this.OnEndEnviarMensajePush);
            }
            if ((this.onEnviarMensajePushCompletedDelegate == null)) {
                this.onEnviarMensajePushCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnviarMensajePushCompleted);
            }
            base.InvokeAsync(this.onBeginEnviarMensajePushDelegate, new object[] {
                        ModuleID,
                        Usuario,
                        CodigoEmpresa,
                        Titulua,
                        Mezua}, this.onEndEnviarMensajePushDelegate, this.onEnviarMensajePushCompletedDelegate, userState);
        }
    }
}
