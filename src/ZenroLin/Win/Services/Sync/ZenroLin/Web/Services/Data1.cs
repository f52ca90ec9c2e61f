namespace ZenroLin.Win.Services.Sync.ZenroLin.Web.Services {
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name="Data1Soap", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Data1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCustomerVisitInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerVisitsFromFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerVisitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerVisitsToRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerVisitsAndCreateUserDailyRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerVisitLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddCaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddBootStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback VehicleRecoveryInputsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleRecoveryInputOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleVehicleRecoveryInspectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleVehicleRecoveryInspection_altOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleVehicleRecoveryOutputOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleRecoveryDeliveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleRecoveryInspectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRoadsideAssistanceInputContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleRecoveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdhocVehicleRecoveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelVehicleRecoveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTripVehicleContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestReturnValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAccidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTowOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRouteDataLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetOutstandingWorkItemsAsDeletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleRecoveryWithDeliveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddRoadsideAssistanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecovery2OperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryDeliveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryWithDeliveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddMotorCycleVehicleRecoveryAndDeliveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserOdometerReadingsTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserOdometerReadingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserStatisticsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestVehicleRecoveryServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddWorkItemLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGPSLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLocationContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback enumWorkItemSystemTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleRecoveryLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllGPSLocationsDefaultOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllGPSLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SplitSQLonGOOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDatabaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmptyGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendGoToSafePlaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendReturnToHomebaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendLeaveHomebaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback PushLogOutToAllUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback IssueSyncOperationCompleted;
        
        private System.Threading.SendOrPostCallback IssueWorkItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDriversOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDriverContractFromXmlStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDriverContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDriverPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDriverActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDriverGPSLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasUserCompletedLeaveHomeBaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserLeaveHomeBaseDateCompletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCheckPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCheckPointWithValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCheckPointsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCompanyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCompaniesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompanyOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleByValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllVehicleesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleByVehicleRegNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVehicleByVINOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBranchByValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllBranchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPrincipalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllPrincipalsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrincipalOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCustomersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLookupItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLookupItemContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllLookupItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLookupItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLookupItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExceptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMessageLogByParamsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMessageByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMessageByUserGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMessageInputContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVehicleRecoveryFromLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReAssignVehicleRecoveryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRouteFromLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddToExistingRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddZalriRixTestRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddZalriRixTestLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddZalriRixTestLoadsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNordeLiaTestRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddCustomerVisitsAndCreateUserDailyRouteAddCustomerVisitsAndCreateUserDailyRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ViewTestRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ViewTestVehicleRecoveryInputContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback ViewDefaultTestRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRouteFromFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback OverwriteRouteFromFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerVisitOutputOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerVisitDocumentOutputContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback TodaysRoutesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoutesRoutesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdhocRouteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoadOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomerVisitOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomerVisitInputsOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestAddCustomerVisitOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public Data1(string url) {
            this.Url = url;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        
        public event GetCustomerVisitInputCompletedEventHandler GetCustomerVisitInputCompleted;
        
        public event AddCustomerVisitsFromFileCompletedEventHandler AddCustomerVisitsFromFileCompleted;
        
        public event AddCustomerVisitsCompletedEventHandler AddCustomerVisitsCompleted;
        
        public event AddCustomerVisitsToRouteCompletedEventHandler AddCustomerVisitsToRouteCompleted;
        
        public event AddCustomerVisitsAndCreateUserDailyRouteCompletedEventHandler AddCustomerVisitsAndCreateUserDailyRouteCompleted;
        
        public event GetCustomerVisitLocationsCompletedEventHandler GetCustomerVisitLocationsCompleted;
        
        public event AddCaseCompletedEventHandler AddCaseCompleted;
        
        public event TestAddCaseCompletedEventHandler TestAddCaseCompleted;
        
        public event TestAddBootStockCompletedEventHandler TestAddBootStockCompleted;
        
        public event VehicleRecoveryInputsCompletedEventHandler VehicleRecoveryInputsCompleted;
        
        public event GetVehicleRecoveryInputCompletedEventHandler GetVehicleRecoveryInputCompleted;
        
        public event GetVehicleVehicleRecoveryInspectionCompletedEventHandler GetVehicleVehicleRecoveryInspectionCompleted;
        
        public event GetVehicleVehicleRecoveryInspection_altCompletedEventHandler GetVehicleVehicleRecoveryInspection_altCompleted;
        
        public event GetVehicleVehicleRecoveryOutputCompletedEventHandler GetVehicleVehicleRecoveryOutputCompleted;
        
        public event AddVehicleRecoveryDeliveryCompletedEventHandler AddVehicleRecoveryDeliveryCompleted;
        
        public event AddVehicleRecoveryInspectionCompletedEventHandler AddVehicleRecoveryInspectionCompleted;
        
        public event AddRoadsideAssistanceInputContractCompletedEventHandler AddRoadsideAssistanceInputContractCompleted;
        
        public event AddVehicleRecoveryCompletedEventHandler AddVehicleRecoveryCompleted;
        
        public event AdhocVehicleRecoveryCompletedEventHandler AdhocVehicleRecoveryCompleted;
        
        public event CancelVehicleRecoveryCompletedEventHandler CancelVehicleRecoveryCompleted;
        
        public event GetTowCompletedEventHandler GetTowCompleted;
        
        private GetTowsCompletedEventHandler getTowsCompletedEvent;
        
        private GetTripVehicleContractCompletedEventHandler getTripVehicleContractCompletedEvent;
        
        private TestReturnValueCompletedEventHandler testReturnValueCompletedEvent;
        
        private DeleteAccidentCompletedEventHandler deleteAccidentCompletedEvent;
        
        private DeleteTowCompletedEventHandler deleteTowCompletedEvent;
        
        private DeleteRouteCompletedEventHandler deleteRouteCompletedEvent;
        
        private DeleteRouteDataLogCompletedEventHandler deleteRouteDataLogCompletedEvent;
        
        private DeleteLoadCompletedEventHandler deleteLoadCompletedEvent;
        
        private DeleteUsersCompletedEventHandler deleteUsersCompletedEvent;
        
        private DeleteCompletedEventHandler deleteCompletedEvent;
        
        private SetOutstandingWorkItemsAsDeletedCompletedEventHandler setOutstandingWorkItemsAsDeletedCompletedEvent;
        
        private AddVehicleRecoveryWithDeliveryCompletedEventHandler addVehicleRecoveryWithDeliveryCompletedEvent;
        
        private TestAddVehicleRecoveryCompletedEventHandler testAddVehicleRecoveryCompletedEvent;
        
        private TestAddRoadsideAssistanceCompletedEventHandler testAddRoadsideAssistanceCompletedEvent;
        
        private TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler testAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEvent;
        
        private TestAddVehicleRecovery2CompletedEventHandler testAddVehicleRecovery2CompletedEvent;
        
        private TestAddVehicleRecoveryDeliveryCompletedEventHandler testAddVehicleRecoveryDeliveryCompletedEvent;
        
        private TestAddVehicleRecoveryWithDeliveryCompletedEventHandler testAddVehicleRecoveryWithDeliveryCompletedEvent;
        
        private TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEvent;
        
        private TestAddMotorCycleVehicleRecoveryAndDeliveryCompletedEventHandler testAddMotorCycleVehicleRecoveryAndDeliveryCompletedEvent;
        
        private TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEventHandler testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEvent;
        
        private GetUserOdometerReadingsTestCompletedEventHandler getUserOdometerReadingsTestCompletedEvent;
        
        private GetUserOdometerReadingsCompletedEventHandler getUserOdometerReadingsCompletedEvent;
        
        private GetUserStatisticsCompletedEventHandler getUserStatisticsCompletedEvent;
        
        private TestVehicleRecoveryServicesCompletedEventHandler testVehicleRecoveryServicesCompletedEvent;
        
        private AddWorkItemLocationCompletedEventHandler addWorkItemLocationCompletedEvent;
        
        private AddLocationCompletedEventHandler addLocationCompletedEvent;
        
        private GetGPSLocationsCompletedEventHandler getGPSLocationsCompletedEvent;
        
        private AddLocationContractCompletedEventHandler addLocationContractCompletedEvent;
        
        private enumWorkItemSystemTypesCompletedEventHandler enumWorkItemSystemTypesCompletedEvent;
        
        private GetVehicleRecoveryLocationsCompletedEventHandler getVehicleRecoveryLocationsCompletedEvent;
        
        private GetAllGPSLocationsDefaultCompletedEventHandler getAllGPSLocationsDefaultCompletedEvent;
        
        private GetAllGPSLocationsCompletedEventHandler getAllGPSLocationsCompletedEvent;
        
        private SplitSQLonGOCompletedEventHandler splitSQLonGOCompletedEvent;
        
        private CreateDatabaseCompletedEventHandler createDatabaseCompletedEvent;
        
        private GetClientNameCompletedEventHandler getClientNameCompletedEvent;
        
        private GetConfigValueCompletedEventHandler getConfigValueCompletedEvent;
        
        private EmptyGuidCompletedEventHandler emptyGuidCompletedEvent;
        
        private SendGoToSafePlaceCompletedEventHandler sendGoToSafePlaceCompletedEvent;
        
        private SendReturnToHomebaseCompletedEventHandler sendReturnToHomebaseCompletedEvent;
        
        private SendLeaveHomebaseCompletedEventHandler sendLeaveHomebaseCompletedEvent;
        
        private PushLogOutToAllUsersCompletedEventHandler pushLogOutToAllUsersCompletedEvent;
        
        private IssueSyncCompletedEventHandler issueSyncCompletedEvent;
        
        private IssueWorkItemsCompletedEventHandler issueWorkItemsCompletedEvent;
        
        private GetAllDriversCompletedEventHandler getAllDriversCompletedEvent;
        
        private GetDriverCompletedEventHandler getDriverCompletedEvent;
        
        private GetUserGuidCompletedEventHandler getUserGuidCompletedEvent;
        
        private AddDriverContractFromXmlStringCompletedEventHandler addDriverContractFromXmlStringCompletedEvent;
        
        private AddDriverContractCompletedEventHandler addDriverContractCompletedEvent;
        
        private SetDriverPasswordCompletedEventHandler setDriverPasswordCompletedEvent;
        
        private SetDriverActiveCompletedEventHandler setDriverActiveCompletedEvent;
        
        private GetDriverGPSLocationsCompletedEventHandler getDriverGPSLocationsCompletedEvent;
        
        private AddDriverCompletedEventHandler addDriverCompletedEvent;
        
        private HasUserCompletedLeaveHomeBaseCompletedEventHandler hasUserCompletedLeaveHomeBaseCompletedEvent;
        
        private UserLeaveHomeBaseDateCompletedCompletedEventHandler userLeaveHomeBaseDateCompletedCompletedEvent;
        
        private AddCheckPointCompletedEventHandler addCheckPointCompletedEvent;
        
        private AddCheckPointWithValuesCompletedEventHandler addCheckPointWithValuesCompletedEvent;
        
        private GetAllCheckPointsCompletedEventHandler getAllCheckPointsCompletedEvent;
        
        private GetCheckPointCompletedEventHandler getCheckPointCompletedEvent;
        
        private AddCompanyCompletedEventHandler addCompanyCompletedEvent;
        
        private GetAllCompaniesCompletedEventHandler getAllCompaniesCompletedEvent;
        
        private GetCompanyCompletedEventHandler getCompanyCompletedEvent;
        
        private AddVehicleByValuesCompletedEventHandler addVehicleByValuesCompletedEvent;
        
        private AddVehicleCompletedEventHandler addVehicleCompletedEvent;
        
        private GetAllVehicleesCompletedEventHandler getAllVehicleesCompletedEvent;
        
        private GetVehicleCompletedEventHandler getVehicleCompletedEvent;
        
        private GetVehicleByVehicleRegNoCompletedEventHandler getVehicleByVehicleRegNoCompletedEvent;
        
        private GetVehicleByVINCompletedEventHandler getVehicleByVINCompletedEvent;
        
        private AddBranchByValuesCompletedEventHandler addBranchByValuesCompletedEvent;
        
        private AddBranchCompletedEventHandler addBranchCompletedEvent;
        
        private GetAllBranchesCompletedEventHandler getAllBranchesCompletedEvent;
        
        private GetBranchCompletedEventHandler getBranchCompletedEvent;
        
        public event AddPrincipalCompletedEventHandler AddPrincipalCompleted;
        
        public event GetAllPrincipalsCompletedEventHandler GetAllPrincipalsCompleted;
        
        public event GetPrincipalCompletedEventHandler GetPrincipalCompleted;
        
        public event AddCustomerCompletedEventHandler AddCustomerCompleted;
        
        public event GetAllCustomersCompletedEventHandler GetAllCustomersCompleted;
        
        public event GetCustomerCompletedEventHandler GetCustomerCompleted;
        
        public event AddLookupItemCompletedEventHandler AddLookupItemCompleted;
        
        public event AddLookupItemContractCompletedEventHandler AddLookupItemContractCompleted;
        
        public event GetAllLookupItemsCompletedEventHandler GetAllLookupItemsCompleted;
        
        public event GetLookupItemsCompletedEventHandler GetLookupItemsCompleted;
        
        public event GetLookupItemCompletedEventHandler GetLookupItemCompleted;
        
        public event AddExceptionCompletedEventHandler AddExceptionCompleted;
        
        public event AddMessageLogByParamsCompletedEventHandler AddMessageLogByParamsCompleted;
        
        public event AddMessageByUserNameCompletedEventHandler AddMessageByUserNameCompleted;
        
        public event AddMessageByUserGuidCompletedEventHandler AddMessageByUserGuidCompleted;
        
        public event AddMessageCompletedEventHandler AddMessageCompleted;
        
        public event GetAllMessagesCompletedEventHandler GetAllMessagesCompleted;
        
        public event GetMessageCompletedEventHandler GetMessageCompleted;
        
        public event AddMessageInputContractCompletedEventHandler AddMessageInputContractCompleted;
        
        public event AddVehicleRecoveryFromLogsCompletedEventHandler AddVehicleRecoveryFromLogsCompleted;
        
        public event ReAssignVehicleRecoveryCompletedEventHandler ReAssignVehicleRecoveryCompleted;
        
        public event AddRouteFromLogsCompletedEventHandler AddRouteFromLogsCompleted;
        
        public event TestAddToExistingRouteCompletedEventHandler TestAddToExistingRouteCompleted;
        
        public event TestAddRouteCompletedEventHandler TestAddRouteCompleted;
        
        public event AddZalriRixTestRouteCompletedEventHandler AddZalriRixTestRouteCompleted;
        
        public event AddZalriRixTestLoadCompletedEventHandler AddZalriRixTestLoadCompleted;
        
        public event AddZalriRixTestLoadsCompletedEventHandler AddZalriRixTestLoadsCompleted;
        
        public event AddNordeLiaTestRouteCompletedEventHandler AddNordeLiaTestRouteCompleted;
        
        public event TestAddCustomerVisitsAndCreateUserDailyRouteAddCustomerVisitsAndCreateUserDailyRouteCompletedEventHandler TestAddCustomerVisitsAndCreateUserDailyRouteAddCustomerVisitsAndCreateUserDailyRouteCompleted;
        
        public event ViewTestRouteCompletedEventHandler ViewTestRouteCompleted;
        
        public event ViewTestVehicleRecoveryInputContractCompletedEventHandler ViewTestVehicleRecoveryInputContractCompleted;
        
        public event ViewDefaultTestRouteCompletedEventHandler ViewDefaultTestRouteCompleted;
        
        public event AddRouteFromFileCompletedEventHandler AddRouteFromFileCompleted;
        
        public event OverwriteRouteFromFileCompletedEventHandler OverwriteRouteFromFileCompleted;
        
        public event GetRouteCompletedEventHandler GetRouteCompleted;
        
        public event GetCustomerVisitOutputCompletedEventHandler GetCustomerVisitOutputCompleted;
        
        public event GetCustomerVisitDocumentOutputContractCompletedEventHandler GetCustomerVisitDocumentOutputContractCompleted;
        
        public event TodaysRoutesCompletedEventHandler TodaysRoutesCompleted;
        
        public event GetRoutesRoutesCompletedEventHandler GetRoutesRoutesCompleted;
        
        public event AddRouteCompletedEventHandler AddRouteCompleted;
        
        public event AdhocRouteCompletedEventHandler AdhocRouteCompleted;
        
        public event AddLoadCompletedEventHandler AddLoadCompleted;
        
        public event GetLoadCompletedEventHandler GetLoadCompleted;
        
        public event AddCustomerVisitCompletedEventHandler AddCustomerVisitCompleted;
        
        public event CustomerVisitInputsCompletedEventHandler CustomerVisitInputsCompleted;
        
        public event TestAddCustomerVisitCompletedEventHandler TestAddCustomerVisitCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddException", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddException(string exceptionType, string message, string clientId, string code) {
            this.Invoke("AddException", new object[] {
                        exceptionType,
                        message,
                        clientId,
                        code});
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCustomerVisitInputCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerVisitsFromFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerVisitsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerVisitsToRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerVisitsAndCreateUserDailyRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCustomerVisitLocationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddCaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddBootStockCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void VehicleRecoveryInputsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleRecoveryInputCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleVehicleRecoveryInspectionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleVehicleRecoveryInspection_altCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleVehicleRecoveryOutputCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleRecoveryDeliveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleRecoveryInspectionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddRoadsideAssistanceInputContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleRecoveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AdhocVehicleRecoveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void CancelVehicleRecoveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetTowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetTowsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetTripVehicleContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestReturnValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteAccidentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteTowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteRouteDataLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteLoadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteUsersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SetOutstandingWorkItemsAsDeletedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleRecoveryWithDeliveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddRoadsideAssistanceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecovery2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryDeliveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryWithDeliveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddMotorCycleVehicleRecoveryAndDeliveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetUserOdometerReadingsTestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetUserOdometerReadingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetUserStatisticsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestVehicleRecoveryServicesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddWorkItemLocationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddLocationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetGPSLocationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddLocationContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void enumWorkItemSystemTypesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleRecoveryLocationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllGPSLocationsDefaultCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllGPSLocationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SplitSQLonGOCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void CreateDatabaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetClientNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetConfigValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void EmptyGuidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SendGoToSafePlaceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SendReturnToHomebaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SendLeaveHomebaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void PushLogOutToAllUsersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void IssueSyncCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void IssueWorkItemsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllDriversCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetDriverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetUserGuidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddDriverContractFromXmlStringCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddDriverContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SetDriverPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void SetDriverActiveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetDriverGPSLocationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddDriverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void HasUserCompletedLeaveHomeBaseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void UserLeaveHomeBaseDateCompletedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCheckPointCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCheckPointWithValuesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllCheckPointsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCheckPointCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCompanyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllCompaniesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCompanyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleByValuesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllVehicleesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleByVehicleRegNoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetVehicleByVINCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddBranchByValuesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddBranchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllBranchesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetBranchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddPrincipalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllPrincipalsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetPrincipalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllCustomersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCustomerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddLookupItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddLookupItemContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllLookupItemsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetLookupItemsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetLookupItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddExceptionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddMessageLogByParamsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddMessageByUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddMessageByUserGuidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetAllMessagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddMessageInputContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddVehicleRecoveryFromLogsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ReAssignVehicleRecoveryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddRouteFromLogsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddToExistingRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddZalriRixTestRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddZalriRixTestLoadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddZalriRixTestLoadsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddNordeLiaTestRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddCustomerVisitsAndCreateUserDailyRouteAddCustomerVisitsAndCreateUserDailyRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ViewTestRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ViewTestVehicleRecoveryInputContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ViewDefaultTestRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddRouteFromFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void OverwriteRouteFromFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCustomerVisitOutputCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetCustomerVisitDocumentOutputContractCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TodaysRoutesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetRoutesRoutesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AdhocRouteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddLoadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetLoadCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void AddCustomerVisitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void CustomerVisitInputsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TestAddCustomerVisitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
