namespace ZenroLin.Win.Services.Sync.ZenroLin.Web.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VehicleRecoveryInspectionContract : VehicleRecoveryInspectionBase {
        private string batteryField;
        
        private string distributorField;
        
        private string headlampsField;
        
        private string starterField;
        
        private string cylindarHeadField;
        
        private string carburetorField;
        
        private string radiatorField;
        
        private bool battery_TickField;
        
        private bool distributor_TickField;
        
        private bool headlamps_TickField;
        
        private bool starter_TickField;
        
        private bool cylindarHead_TickField;
        
        private bool carburetor_TickField;
        
        private bool radiator_TickField;
        
        private string aerialField;
        
        private string bonnetField;
        
        private string wScreenRearField;
        
        private string wScreenFrontField;
        
        private string mirrorsField;
        
        private string bodyWorkOtherField;
        
        private bool aerial_TickField;
        
        private bool bonnet_TickField;
        
        private bool wScreenRear_TickField;
        
        private bool wScreenFront_TickField;
        
        private bool mirrors_TickField;
        
        private string faceOnField;
        
        private string noFaceField;
        
        private string aMPField;
        
        private string cDShuttleField;
        
        private string speakersField;
        
        private string radioOtherField;
        
        private bool faceOn_TickField;
        
        private bool noFace_TickField;
        
        private bool aMP_TickField;
        
        private bool cDShuttle_TickField;
        
        private bool speakers_TickField;
        
        private string seatsField;
        
        private string upholsteryField;
        
        private string matsField;
        
        private string interiorOtherField;
        
        private bool seats_TickField;
        
        private bool upholstery_TickField;
        
        private bool mats_TickField;
        
        private bool interiorOther_TickField;
        
        private string magWheelsField;
        
        private string standardWheelsField;
        
        private string hubCapsField;
        
        private string spareWheelField;
        
        private bool magWheels_TickField;
        
        private bool standardWheels_TickField;
        
        private bool hubCaps_TickField;
        
        private bool spareWheel_TickField;
        
        private string carToolsField;
        
        private string wheelSpannerField;
        
        private string carKitField;
        
        private string keysField;
        
        private string jackField;
        
        private string extrasOtherField;
        
        private bool carTools_TickField;
        
        private bool wheelSpanner_TickField;
        
        private bool carKit_TickField;
        
        private bool keys_TickField;
        
        private bool jack_TickField;
        
        private string itemsRemovedFromVechicleField;
        
        private bool controlArmsCheckedField;
        
        private bool towCoverReceivedField;
        
        private bool screwInTowReceivedField;
        
        private string serviceBooksField;
        
        private bool serviceBooks_TickField;
        
        private string sunglassesField;
        
        private bool sunglasses_TickField;
        
        private string looseCDsField;
        
        private bool looseCDs_TickField;
        
        private string warningTrianglesField;
        
        private bool warningTriangles_TickField;
        
        private string wheelCoverField;
        
        private bool wheelCover_TickField;
        
        private string firstAidKitField;
        
        private bool firstAidKit_TickField;
        
        private string petrolCapField;
        
        private bool petrolCap_TickField;
        
        private string canopyField;
        
        private bool canopy_TickField;
        
        private string towBarField;
        
        private bool towBar_TickField;
        
        /// <remarks/>
        public string Battery {
            get {
                return this.batteryField;
            }
            set {
                this.batteryField = value;
            }
        }
        
        /// <remarks/>
        public string Distributor {
            get {
                return this.distributorField;
            }
            set {
                this.distributorField = value;
            }
        }
        
        /// <remarks/>
        public string Headlamps {
            get {
                return this.headlampsField;
            }
            set {
                this.headlampsField = value;
            }
        }
        
        /// <remarks/>
        public string Starter {
            get {
                return this.starterField;
            }
            set {
                this.starterField = value;
            }
        }
        
        /// <remarks/>
        public string CylindarHead {
            get {
                return this.cylindarHeadField;
            }
            set {
                this.cylindarHeadField = value;
            }
        }
        
        /// <remarks/>
        public string Carburetor {
            get {
                return this.carburetorField;
            }
            set {
                this.carburetorField = value;
            }
        }
        
        /// <remarks/>
        public string Radiator {
            get {
                return this.radiatorField;
            }
            set {
                this.radiatorField = value;
            }
        }
        
        /// <remarks/>
        public bool Battery_Tick {
            get {
                return this.battery_TickField;
            }
            set {
                this.battery_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Distributor_Tick {
            get {
                return this.distributor_TickField;
            }
            set {
                this.distributor_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Headlamps_Tick {
            get {
                return this.headlamps_TickField;
            }
            set {
                this.headlamps_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Starter_Tick {
            get {
                return this.starter_TickField;
            }
            set {
                this.starter_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool CylindarHead_Tick {
            get {
                return this.cylindarHead_TickField;
            }
            set {
                this.cylindarHead_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Carburetor_Tick {
            get {
                return this.carburetor_TickField;
            }
            set {
                this.carburetor_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Radiator_Tick {
            get {
                return this.radiator_TickField;
            }
            set {
                this.radiator_TickField = value;
            }
        }
        
        /// <remarks/>
        public string Aerial {
            get {
                return this.aerialField;
            }
            set {
                this.aerialField = value;
            }
        }
        
        /// <remarks/>
        public string Bonnet {
            get {
                return this.bonnetField;
            }
            set {
                this.bonnetField = value;
            }
        }
        
        /// <remarks/>
        public string WScreenRear {
            get {
                return this.wScreenRearField;
            }
            set {
                this.wScreenRearField = value;
            }
        }
        
        /// <remarks/>
        public string WScreenFront {
            get {
                return this.wScreenFrontField;
            }
            set {
                this.wScreenFrontField = value;
            }
        }
        
        /// <remarks/>
        public string Mirrors {
            get {
                return this.mirrorsField;
            }
            set {
                this.mirrorsField = value;
            }
        }
        
        /// <remarks/>
        public string BodyWorkOther {
            get {
                return this.bodyWorkOtherField;
            }
            set {
                this.bodyWorkOtherField = value;
            }
        }
        
        /// <remarks/>
        public bool Aerial_Tick {
            get {
                return this.aerial_TickField;
            }
            set {
                this.aerial_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Bonnet_Tick {
            get {
                return this.bonnet_TickField;
            }
            set {
                this.bonnet_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool WScreenRear_Tick {
            get {
                return this.wScreenRear_TickField;
            }
            set {
                this.wScreenRear_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool WScreenFront_Tick {
            get {
                return this.wScreenFront_TickField;
            }
            set {
                this.wScreenFront_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Mirrors_Tick {
            get {
                return this.mirrors_TickField;
            }
            set {
                this.mirrors_TickField = value;
            }
        }
        
        /// <remarks/>
        public string FaceOn {
            get {
                return this.faceOnField;
            }
            set {
                this.faceOnField = value;
            }
        }
        
        /// <remarks/>
        public string NoFace {
            get {
                return this.noFaceField;
            }
            set {
                this.noFaceField = value;
            }
        }
        
        /// <remarks/>
        public string AMP {
            get {
                return this.aMPField;
            }
            set {
                this.aMPField = value;
            }
        }
        
        /// <remarks/>
        public string CDShuttle {
            get {
                return this.cDShuttleField;
            }
            set {
                this.cDShuttleField = value;
            }
        }
        
        /// <remarks/>
        public string Speakers {
            get {
                return this.speakersField;
            }
            set {
                this.speakersField = value;
            }
        }
        
        /// <remarks/>
        public string RadioOther {
            get {
                return this.radioOtherField;
            }
            set {
                this.radioOtherField = value;
            }
        }
        
        /// <remarks/>
        public bool FaceOn_Tick {
            get {
                return this.faceOn_TickField;
            }
            set {
                this.faceOn_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool NoFace_Tick {
            get {
                return this.noFace_TickField;
            }
            set {
                this.noFace_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool AMP_Tick {
            get {
                return this.aMP_TickField;
            }
            set {
                this.aMP_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool CDShuttle_Tick {
            get {
                return this.cDShuttle_TickField;
            }
            set {
                this.cDShuttle_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Speakers_Tick {
            get {
                return this.speakers_TickField;
            }
            set {
                this.speakers_TickField = value;
            }
        }
        
        /// <remarks/>
        public string Seats {
            get {
                return this.seatsField;
            }
            set {
                this.seatsField = value;
            }
        }
        
        /// <remarks/>
        public string Upholstery {
            get {
                return this.upholsteryField;
            }
            set {
                this.upholsteryField = value;
            }
        }
        
        /// <remarks/>
        public string Mats {
            get {
                return this.matsField;
            }
            set {
                this.matsField = value;
            }
        }
        
        /// <remarks/>
        public string InteriorOther {
            get {
                return this.interiorOtherField;
            }
            set {
                this.interiorOtherField = value;
            }
        }
        
        /// <remarks/>
        public bool Seats_Tick {
            get {
                return this.seats_TickField;
            }
            set {
                this.seats_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Upholstery_Tick {
            get {
                return this.upholstery_TickField;
            }
            set {
                this.upholstery_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Mats_Tick {
            get {
                return this.mats_TickField;
            }
            set {
                this.mats_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool InteriorOther_Tick {
            get {
                return this.interiorOther_TickField;
            }
            set {
                this.interiorOther_TickField = value;
            }
        }
        
        /// <remarks/>
        public string MagWheels {
            get {
                return this.magWheelsField;
            }
            set {
                this.magWheelsField = value;
            }
        }
        
        /// <remarks/>
        public string StandardWheels {
            get {
                return this.standardWheelsField;
            }
            set {
                this.standardWheelsField = value;
            }
        }
        
        /// <remarks/>
        public string HubCaps {
            get {
                return this.hubCapsField;
            }
            set {
                this.hubCapsField = value;
            }
        }
        
        /// <remarks/>
        public string SpareWheel {
            get {
                return this.spareWheelField;
            }
            set {
                this.spareWheelField = value;
            }
        }
        
        /// <remarks/>
        public bool MagWheels_Tick {
            get {
                return this.magWheels_TickField;
            }
            set {
                this.magWheels_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool StandardWheels_Tick {
            get {
                return this.standardWheels_TickField;
            }
            set {
                this.standardWheels_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool HubCaps_Tick {
            get {
                return this.hubCaps_TickField;
            }
            set {
                this.hubCaps_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool SpareWheel_Tick {
            get {
                return this.spareWheel_TickField;
            }
            set {
                this.spareWheel_TickField = value;
            }
        }
        
        /// <remarks/>
        public string CarTools {
            get {
                return this.carToolsField;
            }
            set {
                this.carToolsField = value;
            }
        }
        
        /// <remarks/>
        public string WheelSpanner {
            get {
                return this.wheelSpannerField;
            }
            set {
                this.wheelSpannerField = value;
            }
        }
        
        /// <remarks/>
        public string CarKit {
            get {
                return this.carKitField;
            }
            set {
                this.carKitField = value;
            }
        }
        
        /// <remarks/>
        public string Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
        
        /// <remarks/>
        public string Jack {
            get {
                return this.jackField;
            }
            set {
                this.jackField = value;
            }
        }
        
        /// <remarks/>
        public string ExtrasOther {
            get {
                return this.extrasOtherField;
            }
            set {
                this.extrasOtherField = value;
            }
        }
        
        /// <remarks/>
        public bool CarTools_Tick {
            get {
                return this.carTools_TickField;
            }
            set {
                this.carTools_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool WheelSpanner_Tick {
            get {
                return this.wheelSpanner_TickField;
            }
            set {
                this.wheelSpanner_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool CarKit_Tick {
            get {
                return this.carKit_TickField;
            }
            set {
                this.carKit_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Keys_Tick {
            get {
                return this.keys_TickField;
            }
            set {
                this.keys_TickField = value;
            }
        }
        
        /// <remarks/>
        public bool Jack_Tick {
            get {
                return this.jack_TickField;
            }
            set {
                this.jack_TickField = value;
            }
        }
        
        /// <remarks/>
        public string ItemsRemovedFromVechicle {
            get {
                return this.itemsRemovedFromVechicleField;
            }
            set {
                this.itemsRemovedFromVechicleField = value;
            }
        }
        
        /// <remarks/>
        public bool ControlArmsChecked {
            get {
                return this.controlArmsCheckedField;
            }
            set {
                this.controlArmsCheckedField = value;
            }
        }
        
        /// <remarks/>
        public bool TowCoverReceived {
            get {
                return this.towCoverReceivedField;
            }
            set {
                this.towCoverReceivedField = value;
            }
        }
        
        /// <remarks/>
        public bool ScrewInTowReceived {
            get {
                return this.screwInTowReceivedField;
            }
            set {
                this.screwInTowReceivedField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceBooks {
            get {
                return this.serviceBooksField;
            }
            set {
                this.serviceBooksField = value;
            }
        }
        
        /// <remarks/>
        public bool ServiceBooks_Tick {
            get {
                return this.serviceBooks_TickField;
            }
            set {
                this.serviceBooks_TickField = value;
            }
        }
        
        /// <remarks/>
        public string Sunglasses {
            get {
                return this.sunglassesField;
            }
            set {
                this.sunglassesField = value;
            }
        }
        
        /// <remarks/>
        public bool Sunglasses_Tick {
            get {
                return this.sunglasses_TickField;
            }
            set {
                this.sunglasses_TickField = value;
            }
        }
        
        /// <remarks/>
        public string LooseCDs {
            get {
                return this.looseCDsField;
            }
            set {
                this.looseCDsField = value;
            }
        }
        
        /// <remarks/>
        public bool LooseCDs_Tick {
            get {
                return this.looseCDs_TickField;
            }
            set {
                this.looseCDs_TickField = value;
            }
        }
        
        /// <remarks/>
        public string WarningTriangles {
            get {
                return this.warningTrianglesField;
            }
            set {
                this.warningTrianglesField = value;
            }
        }
        
        /// <remarks/>
        public bool WarningTriangles_Tick {
            get {
                return this.warningTriangles_TickField;
            }
            set {
                this.warningTriangles_TickField = value;
            }
        }
        
        /// <remarks/>
        public string WheelCover {
            get {
                return this.wheelCoverField;
            }
            set {
                this.wheelCoverField = value;
            }
        }
        
        /// <remarks/>
        public bool WheelCover_Tick {
            get {
                return this.wheelCover_TickField;
            }
            set {
                this.wheelCover_TickField = value;
            }
        }
        
        /// <remarks/>
        public string FirstAidKit {
            get {
                return this.firstAidKitField;
            }
            set {
                this.firstAidKitField = value;
            }
        }
        
        /// <remarks/>
        public bool FirstAidKit_Tick {
            get {
                return this.firstAidKit_TickField;
            }
            set {
                this.firstAidKit_TickField = value;
            }
        }
        
        /// <remarks/>
        public string PetrolCap {
            get {
                return this.petrolCapField;
            }
            set {
                this.petrolCapField = value;
            }
        }
        
        /// <remarks/>
        public bool PetrolCap_Tick {
            get {
                return this.petrolCap_TickField;
            }
            set {
                this.petrolCap_TickField = value;
            }
        }
        
        /// <remarks/>
        public string Canopy {
            get {
                return this.canopyField;
            }
            set {
                this.canopyField = value;
            }
        }
        
        /// <remarks/>
        public bool Canopy_Tick {
            get {
                return this.canopy_TickField;
            }
            set {
                this.canopy_TickField = value;
            }
        }
        
        /// <remarks/>
        public string TowBar {
            get {
                return this.towBarField;
            }
            set {
                this.towBarField = value;
            }
        }
        
        /// <remarks/>
        public bool TowBar_Tick {
            get {
                return this.towBar_TickField;
            }
            set {
                this.towBar_TickField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VehicleRecoveryDeliveryInputContract {
        
        private string vehicleRecoveryIDField;
        
        private string userNameField;
        
        private string deliveryCompanyNameField;
        
        private string deliveryContactPersonField;
        
        private string deliveryContactNumberField;
        
        private string deliveryAddressField;
        
        private string deliveryEmailAddressField;
        
        private string deliveryFaxNumberField;
        
        private decimal deliveryLongitudeField;
        
        private decimal deliveryLatitudeField;
        
        private string deliverySuburbField;
        
        private string deliveryProvinceField;
        
        /// <remarks/>
        public string VehicleRecoveryID {
            get {
                return this.vehicleRecoveryIDField;
            }
            set {
                this.vehicleRecoveryIDField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryCompanyName {
            get {
                return this.deliveryCompanyNameField;
            }
            set {
                this.deliveryCompanyNameField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryContactPerson {
            get {
                return this.deliveryContactPersonField;
            }
            set {
                this.deliveryContactPersonField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryContactNumber {
            get {
                return this.deliveryContactNumberField;
            }
            set {
                this.deliveryContactNumberField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryAddress {
            get {
                return this.deliveryAddressField;
            }
            set {
                this.deliveryAddressField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryEmailAddress {
            get {
                return this.deliveryEmailAddressField;
            }
            set {
                this.deliveryEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryFaxNumber {
            get {
                return this.deliveryFaxNumberField;
            }
            set {
                this.deliveryFaxNumberField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeliveryLongitude {
            get {
                return this.deliveryLongitudeField;
            }
            set {
                this.deliveryLongitudeField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeliveryLatitude {
            get {
                return this.deliveryLatitudeField;
            }
            set {
                this.deliveryLatitudeField = value;
            }
        }
        
        /// <remarks/>
        public string DeliverySuburb {
            get {
                return this.deliverySuburbField;
            }
            set {
                this.deliverySuburbField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryProvince {
            get {
                return this.deliveryProvinceField;
            }
            set {
                this.deliveryProvinceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RoadsideAssistanceInputContract : VehicleRecoveryInputContract {
        public RoadsideAssistanceInputContract() {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class LocationContract {
        
        private enumWorkItemSystemTypes workItemSystemTypeField;
        
        private enumWorkItemStatusses workItemStatusField;
        
        private string userNameField;
        
        private decimal longitudeField;
        
        private decimal latitudeField;
        
        private System.DateTime dateField;
        
        private bool triangulatedField;

        /// <remarks/>
        public enumWorkItemSystemTypes WorkItemSystemType {
            get {
                return this.workItemSystemTypeField;
            }
            set {
                this.workItemSystemTypeField = value;
            }
        }
        
        /// <remarks/>
        public enumWorkItemStatusses WorkItemStatus {
            get {
                return this.workItemStatusField;
            }
            set {
                this.workItemStatusField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public decimal Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public bool Triangulated {
            get {
                return this.triangulatedField;
            }
            set {
                this.triangulatedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class OperationResult {
        private int returnCodeField;
        
        private string operationIdentityField;
        
        private string operationStatusField;
        
        private string messageField;
        
        private string debugInformationField;
        
        private object returnValueField;
        
        /// <remarks/>
        public int ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string OperationIdentity {
            get {
                return this.operationIdentityField;
            }
            set {
                this.operationIdentityField = value;
            }
        }
        
        /// <remarks/>
        public string OperationStatus {
            get {
                return this.operationStatusField;
            }
            set {
                this.operationStatusField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string DebugInformation {
            get {
                return this.debugInformationField;
            }
            set {
                this.debugInformationField = value;
            }
        }
        
        /// <remarks/>
        public object ReturnValue {
            get {
                return this.returnValueField;
            }
            set {
                this.returnValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleRecoveryInspectionContract))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VehicleRecoveryInspectionBase {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoadsideAssistanceInputContract))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class VehicleRecoveryInputContract {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum enumWorkItemSystemTypes {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum enumWorkItemStatusses {
    }
}
