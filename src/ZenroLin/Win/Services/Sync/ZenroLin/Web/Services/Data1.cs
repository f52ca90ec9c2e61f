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
        
        public event GetTowsCompletedEventHandler GetTowsCompleted;
        
        public event GetTripVehicleContractCompletedEventHandler GetTripVehicleContractCompleted;
        
        public event TestReturnValueCompletedEventHandler TestReturnValueCompleted;
        
        public event DeleteAccidentCompletedEventHandler DeleteAccidentCompleted;
        
        public event DeleteTowCompletedEventHandler DeleteTowCompleted;
        
        public event DeleteRouteCompletedEventHandler DeleteRouteCompleted;
        
        public event DeleteRouteDataLogCompletedEventHandler DeleteRouteDataLogCompleted;
        
        public event DeleteLoadCompletedEventHandler DeleteLoadCompleted;
        
        public event DeleteUsersCompletedEventHandler DeleteUsersCompleted;
        
        public event DeleteCompletedEventHandler DeleteCompleted;
        
        public event SetOutstandingWorkItemsAsDeletedCompletedEventHandler SetOutstandingWorkItemsAsDeletedCompleted;
        
        public event AddVehicleRecoveryWithDeliveryCompletedEventHandler AddVehicleRecoveryWithDeliveryCompleted;
        
        public event TestAddVehicleRecoveryCompletedEventHandler TestAddVehicleRecoveryCompleted;
        
        public event TestAddRoadsideAssistanceCompletedEventHandler TestAddRoadsideAssistanceCompleted;
        
        public event TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompleted;
        
        public event TestAddVehicleRecovery2CompletedEventHandler TestAddVehicleRecovery2Completed;
        
        public event TestAddVehicleRecoveryDeliveryCompletedEventHandler TestAddVehicleRecoveryDeliveryCompleted;
        
        public event TestAddVehicleRecoveryWithDeliveryCompletedEventHandler TestAddVehicleRecoveryWithDeliveryCompleted;
        
        public event TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompleted;
        
        public event TestAddMotorCycleVehicleRecoveryAndDeliveryCompletedEventHandler TestAddMotorCycleVehicleRecoveryAndDeliveryCompleted;
        
        public event TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEventHandler TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompleted;
        
        public event GetUserOdometerReadingsTestCompletedEventHandler GetUserOdometerReadingsTestCompleted;
        
        public event GetUserOdometerReadingsCompletedEventHandler GetUserOdometerReadingsCompleted;
        
        public event GetUserStatisticsCompletedEventHandler GetUserStatisticsCompleted;
        
        public event TestVehicleRecoveryServicesCompletedEventHandler TestVehicleRecoveryServicesCompleted;
        
        public event AddWorkItemLocationCompletedEventHandler AddWorkItemLocationCompleted;
        
        public event AddLocationCompletedEventHandler AddLocationCompleted;
        
        public event GetGPSLocationsCompletedEventHandler GetGPSLocationsCompleted;
        
        public event AddLocationContractCompletedEventHandler AddLocationContractCompleted;
        
        public event enumWorkItemSystemTypesCompletedEventHandler enumWorkItemSystemTypesCompleted;
        
        public event GetVehicleRecoveryLocationsCompletedEventHandler GetVehicleRecoveryLocationsCompleted;
        
        public event GetAllGPSLocationsDefaultCompletedEventHandler GetAllGPSLocationsDefaultCompleted;
        
        public event GetAllGPSLocationsCompletedEventHandler GetAllGPSLocationsCompleted;
        
        public event SplitSQLonGOCompletedEventHandler SplitSQLonGOCompleted;
        
        public event CreateDatabaseCompletedEventHandler CreateDatabaseCompleted;
        
        public event GetClientNameCompletedEventHandler GetClientNameCompleted;
        
        public event GetConfigValueCompletedEventHandler GetConfigValueCompleted;
        
        public event EmptyGuidCompletedEventHandler EmptyGuidCompleted;
        
        public event SendGoToSafePlaceCompletedEventHandler SendGoToSafePlaceCompleted;
        
        public event SendReturnToHomebaseCompletedEventHandler SendReturnToHomebaseCompleted;
        
        public event SendLeaveHomebaseCompletedEventHandler SendLeaveHomebaseCompleted;
        
        public event PushLogOutToAllUsersCompletedEventHandler PushLogOutToAllUsersCompleted;
        
        public event IssueSyncCompletedEventHandler IssueSyncCompleted;
        
        public event IssueWorkItemsCompletedEventHandler IssueWorkItemsCompleted;
        
        public event GetAllDriversCompletedEventHandler GetAllDriversCompleted;
        
        public event GetDriverCompletedEventHandler GetDriverCompleted;
        
        public event GetUserGuidCompletedEventHandler GetUserGuidCompleted;
        
        public event AddDriverContractFromXmlStringCompletedEventHandler AddDriverContractFromXmlStringCompleted;
        
        public event AddDriverContractCompletedEventHandler AddDriverContractCompleted;
        
        public event SetDriverPasswordCompletedEventHandler SetDriverPasswordCompleted;
        
        public event SetDriverActiveCompletedEventHandler SetDriverActiveCompleted;
        
        public event GetDriverGPSLocationsCompletedEventHandler GetDriverGPSLocationsCompleted;
        
        public event AddDriverCompletedEventHandler AddDriverCompleted;
        
        public event HasUserCompletedLeaveHomeBaseCompletedEventHandler HasUserCompletedLeaveHomeBaseCompleted;
        
        public event UserLeaveHomeBaseDateCompletedCompletedEventHandler UserLeaveHomeBaseDateCompletedCompleted;
        
        public event AddCheckPointCompletedEventHandler AddCheckPointCompleted;
        
        public event AddCheckPointWithValuesCompletedEventHandler AddCheckPointWithValuesCompleted;
        
        public event GetAllCheckPointsCompletedEventHandler GetAllCheckPointsCompleted;
        
        public event GetCheckPointCompletedEventHandler GetCheckPointCompleted;
        
        public event AddCompanyCompletedEventHandler AddCompanyCompleted;
        
        public event GetAllCompaniesCompletedEventHandler GetAllCompaniesCompleted;
        
        public event GetCompanyCompletedEventHandler GetCompanyCompleted;
        
        public event AddVehicleByValuesCompletedEventHandler AddVehicleByValuesCompleted;
        
        public event AddVehicleCompletedEventHandler AddVehicleCompleted;
        
        public event GetAllVehicleesCompletedEventHandler GetAllVehicleesCompleted;
        
        public event GetVehicleCompletedEventHandler GetVehicleCompleted;
        
        public event GetVehicleByVehicleRegNoCompletedEventHandler GetVehicleByVehicleRegNoCompleted;
        
        public event GetVehicleByVINCompletedEventHandler GetVehicleByVINCompleted;
        
        public event AddBranchByValuesCompletedEventHandler AddBranchByValuesCompleted;
        
        public event AddBranchCompletedEventHandler AddBranchCompleted;
        
        public event GetAllBranchesCompletedEventHandler GetAllBranchesCompleted;
        
        public event GetBranchCompletedEventHandler GetBranchCompleted;
        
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
    }
}
