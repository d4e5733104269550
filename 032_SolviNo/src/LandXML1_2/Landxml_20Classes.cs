namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SurveyHeader", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("SurveyHeader")]
    [System.ComponentModel.DescriptionAttribute("We seemed to have doubled up on the survey purpose here, but the two are quite different - maybe need a different name")]
    public class SurveyHeader {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Annotation> annotationField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<AdministrativeArea> administrativeAreaField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<AdministrativeDate> administrativeDateField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<CoordinateSystem> coordinateSystemField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Units> unitsField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<PointType> mapPointField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Personnel> personnelField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<FieldNote> fieldNoteField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> featureField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<SurveyorCertificate> surveyorCertificateField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<PurposeOfSurvey> purposeOfSurveyField;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<HeadOfPower> headOfPowerField;
        
        private string[] textField;
        
        private string nameField;
        
        private string descField;
        
        private PurposeType purposeField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        private string surveyorField;
        
        private string surveyorFirmField;
        
        private string surveyorReferenceField;
        
        private string surveyorRegistrationField;
        
        private string surveyPurposeField;
        
        private SurveyType typeField;
        
        private string classField;
        
        private string countyField;
        
        private bool applyAtmosphericCorrectionField;

        private double pressureField;
        
        private double temperatureField;
        
        private bool applySeaLevelCorrectionField;

        private double scaleFactorField;

        private double seaLevelCorrectionFactorField;

        private double combinedFactorField;

        private string jurisdictionField;
        
        private System.DateTime submissionDateField;
        
        private string documentStatusField;
        
        private string surveyFormatField;
        
        private string surveyStatusField;

        private int communityTitleSchemeNoField;
        
        private string communityTitleSchemeNameField;

        private bool fieldNoteFlagField;
        
        private string fieldNoteReferenceField;
        
        private string fieldReportField;
        
        public SurveyHeader() {
            this.annotationField = new System.Collections.Generic.List<Annotation>();
            this.administrativeAreaField = new System.Collections.Generic.List<AdministrativeArea>();
            this.administrativeDateField = new System.Collections.Generic.List<AdministrativeDate>();
            this.coordinateSystemField = new System.Collections.Generic.List<CoordinateSystem>();
            this.unitsField = new System.Collections.Generic.List<Units>();
            this.mapPointField = new System.Collections.Generic.List<PointType>();
            this.personnelField = new System.Collections.Generic.List<Personnel>();
            this.fieldNoteField = new System.Collections.Generic.List<FieldNote>();
            this.featureField = new System.Collections.Generic.List<Feature>();
            this.surveyorCertificateField = new System.Collections.Generic.List<SurveyorCertificate>();
            this.purposeOfSurveyField = new System.Collections.Generic.List<PurposeOfSurvey>();
            this.headOfPowerField = new System.Collections.Generic.List<HeadOfPower>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Annotation")]
        public System.Collections.Generic.List<Annotation> Annotation {
            get {
                return this.annotationField;
            }
            private set {
                this.annotationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnnotationSpecified
        {
            get { return this.Annotation.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdministrativeArea")]
        public System.Collections.Generic.List<AdministrativeArea> AdministrativeArea {
            get {
                return this.administrativeAreaField;
            }
            private set {
                this.administrativeAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdministrativeAreaSpecified
        {
            get { return this.AdministrativeArea.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdministrativeDate")]
        public System.Collections.Generic.List<AdministrativeDate> AdministrativeDate {
            get {
                return this.administrativeDateField;
            }
            private set {
                this.administrativeDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdministrativeDateSpecified
        {
            get { return this.AdministrativeDate.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CoordinateSystem")]
        public System.Collections.Generic.List<CoordinateSystem> CoordinateSystem {
            get {
                return this.coordinateSystemField;
            }
            private set {
                this.coordinateSystemField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordinateSystemSpecified
        {
            get { return this.CoordinateSystem.Count != 0; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Units")]
        public System.Collections.Generic.List<Units> Units {
            get {
                return this.unitsField;
            }
            private set {
                this.unitsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitsSpecified
        {
            get { return this.Units.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MapPoint")]
        public System.Collections.Generic.List<PointType> MapPoint {
            get {
                return this.mapPointField;
            }
            private set {
                this.mapPointField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MapPointSpecified
        {
            get { return this.MapPoint.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Personnel")]
        public System.Collections.Generic.List<Personnel> Personnel {
            get {
                return this.personnelField;
            }
            private set {
                this.personnelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonnelSpecified
        {
            get { return this.Personnel.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get {
                return this.fieldNoteField;
            }
            private set {
                this.fieldNoteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified
        {
            get { return this.FieldNote.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified
        {
            get { return this.Feature.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SurveyorCertificate")]
        public System.Collections.Generic.List<SurveyorCertificate> SurveyorCertificate {
            get {
                return this.surveyorCertificateField;
            }
            private set {
                this.surveyorCertificateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurveyorCertificateSpecified
        {
            get { return this.SurveyorCertificate.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PurposeOfSurvey")]
        public System.Collections.Generic.List<PurposeOfSurvey> PurposeOfSurvey {
            get {
                return this.purposeOfSurveyField;
            }
            private set {
                this.purposeOfSurveyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurposeOfSurveySpecified
        {
            get { return this.PurposeOfSurvey.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HeadOfPower")]
        public System.Collections.Generic.List<HeadOfPower> HeadOfPower {
            get {
                return this.headOfPowerField;
            }
            private set {
                this.headOfPowerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeadOfPowerSpecified
        {
            get { return this.HeadOfPower.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PurposeType PurposeValue {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PurposeValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<PurposeType> Purpose {
            get {
                if (this.PurposeValueSpecified) {
                    return this.PurposeValue;
                }
                return null;
            }
            set {
                this.PurposeValue = value.GetValueOrDefault();
                this.PurposeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("startTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime StartTimeValue {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StartTimeValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> StartTime {
            get {
                if (this.StartTimeValueSpecified) {
                    return this.StartTimeValue;
                }
                return null;
            }
            set {
                this.StartTimeValue = value.GetValueOrDefault();
                this.StartTimeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("endTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime EndTimeValue {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndTimeValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> EndTime {
            get {
                if (this.EndTimeValueSpecified) {
                    return this.EndTimeValue;
                }
                return null;
            }
            set {
                this.EndTimeValue = value.GetValueOrDefault();
                this.EndTimeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyor")]
        public string Surveyor {
            get {
                return this.surveyorField;
            }
            set {
                this.surveyorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyorFirm")]
        public string SurveyorFirm {
            get {
                return this.surveyorFirmField;
            }
            set {
                this.surveyorFirmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyorReference")]
        public string SurveyorReference {
            get {
                return this.surveyorReferenceField;
            }
            set {
                this.surveyorReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyorRegistration")]
        public string SurveyorRegistration {
            get {
                return this.surveyorRegistrationField;
            }
            set {
                this.surveyorRegistrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyPurpose")]
        public string SurveyPurpose {
            get {
                return this.surveyPurposeField;
            }
            set {
                this.surveyPurposeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SurveyType TypeValue {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypeValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<SurveyType> Type {
            get {
                if (this.TypeValueSpecified) {
                    return this.TypeValue;
                }
                return null;
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("county")]
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("applyAtmosphericCorrection")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplyAtmosphericCorrectionValue {
            get {
                return this.applyAtmosphericCorrectionField;
            }
            set {
                this.applyAtmosphericCorrectionField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplyAtmosphericCorrectionValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<bool> ApplyAtmosphericCorrection {
            get {
                if (this.ApplyAtmosphericCorrectionValueSpecified) {
                    return this.ApplyAtmosphericCorrectionValue;
                }
                return null;
            }
            set {
                this.ApplyAtmosphericCorrectionValue = value.GetValueOrDefault();
                this.ApplyAtmosphericCorrectionValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pressure")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double PressureValue {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PressureValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<double> Pressure {
            get {
                if (this.PressureValueSpecified) {
                    return this.PressureValue;
                }
                return null;
            }
            set {
                this.PressureValue = value.GetValueOrDefault();
                this.PressureValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("temperature")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double TemperatureValue {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TemperatureValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<double> Temperature {
            get {
                if (this.TemperatureValueSpecified) {
                    return this.TemperatureValue;
                }
                return null;
            }
            set {
                this.TemperatureValue = value.GetValueOrDefault();
                this.TemperatureValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("applySeaLevelCorrection")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplySeaLevelCorrectionValue {
            get {
                return this.applySeaLevelCorrectionField;
            }
            set {
                this.applySeaLevelCorrectionField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplySeaLevelCorrectionValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<bool> ApplySeaLevelCorrection {
            get {
                if (this.ApplySeaLevelCorrectionValueSpecified) {
                    return this.ApplySeaLevelCorrectionValue;
                }
                return null;
            }
            set {
                this.ApplySeaLevelCorrectionValue = value.GetValueOrDefault();
                this.ApplySeaLevelCorrectionValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("scaleFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ScaleFactorValue {
            get {
                return this.scaleFactorField;
            }
            set {
                this.scaleFactorField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ScaleFactorValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<double> ScaleFactor {
            get {
                if (this.ScaleFactorValueSpecified) {
                    return this.ScaleFactorValue;
                }
                return null;
            }
            set {
                this.ScaleFactorValue = value.GetValueOrDefault();
                this.ScaleFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("seaLevelCorrectionFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SeaLevelCorrectionFactorValue {
            get {
                return this.seaLevelCorrectionFactorField;
            }
            set {
                this.seaLevelCorrectionFactorField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SeaLevelCorrectionFactorValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<double> SeaLevelCorrectionFactor {
            get {
                if (this.SeaLevelCorrectionFactorValueSpecified) {
                    return this.SeaLevelCorrectionFactorValue;
                }
                return null;
            }
            set {
                this.SeaLevelCorrectionFactorValue = value.GetValueOrDefault();
                this.SeaLevelCorrectionFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("combinedFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double CombinedFactorValue {
            get {
                return this.combinedFactorField;
            }
            set {
                this.combinedFactorField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CombinedFactorValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<double> CombinedFactor {
            get {
                if (this.CombinedFactorValueSpecified) {
                    return this.CombinedFactorValue;
                }
                return null;
            }
            set {
                this.CombinedFactorValue = value.GetValueOrDefault();
                this.CombinedFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("jurisdiction")]
        public string Jurisdiction {
            get {
                return this.jurisdictionField;
            }
            set {
                this.jurisdictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("submissionDate", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime SubmissionDateValue {
            get {
                return this.submissionDateField;
            }
            set {
                this.submissionDateField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SubmissionDateValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> SubmissionDate {
            get {
                if (this.SubmissionDateValueSpecified) {
                    return this.SubmissionDateValue;
                }
                return null;
            }
            set {
                this.SubmissionDateValue = value.GetValueOrDefault();
                this.SubmissionDateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("documentStatus")]
        public string DocumentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyFormat")]
        public string SurveyFormat {
            get {
                return this.surveyFormatField;
            }
            set {
                this.surveyFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyStatus")]
        public string SurveyStatus {
            get {
                return this.surveyStatusField;
            }
            set {
                this.surveyStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("communityTitleSchemeNo")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int CommunityTitleSchemeNoValue {
            get {
                return this.communityTitleSchemeNoField;
            }
            set {
                this.communityTitleSchemeNoField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CommunityTitleSchemeNoValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<int> CommunityTitleSchemeNo {
            get {
                if (this.CommunityTitleSchemeNoValueSpecified) {
                    return this.CommunityTitleSchemeNoValue;
                }
                return null;
            }
            set {
                this.CommunityTitleSchemeNoValue = value.GetValueOrDefault();
                this.CommunityTitleSchemeNoValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("communityTitleSchemeName")]
        public string CommunityTitleSchemeName {
            get {
                return this.communityTitleSchemeNameField;
            }
            set {
                this.communityTitleSchemeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("fieldNoteFlag")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool FieldNoteFlagValue {
            get {
                return this.fieldNoteFlagField;
            }
            set {
                this.fieldNoteFlagField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool FieldNoteFlagValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<bool> FieldNoteFlag {
            get {
                if (this.FieldNoteFlagValueSpecified) {
                    return this.FieldNoteFlagValue;
                }
                return null;
            }
            set {
                this.FieldNoteFlagValue = value.GetValueOrDefault();
                this.FieldNoteFlagValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fieldNoteReference")]
        public string FieldNoteReference {
            get {
                return this.fieldNoteReferenceField;
            }
            set {
                this.fieldNoteReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fieldReport")]
        public string FieldReport {
            get {
                return this.fieldReportField;
            }
            set {
                this.fieldReportField = value;
            }
        }
    }
    
    /// <summary>
    /// This relates the new monument element to a survey - indicating its purpose in the survey and distrubed / replaced info as well
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("This relates the new monument element to a survey - indicating its purpose in the survey and distrubed / replaced info as well")]
    [System.Xml.Serialization.XmlTypeAttribute("SurveyMonument", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("SurveyMonument")]
    public class SurveyMonument {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> featureField;
        
        private string mntRefField;
        
        private string purposeField;
        
        private string stateField;
        
        private string adoptedSurveyField;
        
        private string disturbedMonumentField;
        
        private System.DateTime disturbedDateField;
        
        private string disturbedAnnotationField;
        
        private string replacedMonumentField;
        
        private System.DateTime replacedDateField;
        
        private string replacedAnnotationField;
        
        public SurveyMonument() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
            
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mntRef")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string MntRef {
            get {
                return this.mntRefField;
            }
            set {
                this.mntRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adoptedSurvey")]
        public string AdoptedSurvey {
            get {
                return this.adoptedSurveyField;
            }
            set {
                this.adoptedSurveyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("disturbedMonument")]
        public string DisturbedMonument {
            get {
                return this.disturbedMonumentField;
            }
            set {
                this.disturbedMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("disturbedDate", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime DisturbedDateValue {
            get {
                return this.disturbedDateField;
            }
            set {
                this.disturbedDateField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DisturbedDateValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> DisturbedDate {
            get {
                if (this.DisturbedDateValueSpecified) {
                    return this.DisturbedDateValue;
                }
                return null;
            }
            set {
                this.DisturbedDateValue = value.GetValueOrDefault();
                this.DisturbedDateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("disturbedAnnotation")]
        public string DisturbedAnnotation {
            get {
                return this.disturbedAnnotationField;
            }
            set {
                this.disturbedAnnotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacedMonument")]
        public string ReplacedMonument {
            get {
                return this.replacedMonumentField;
            }
            set {
                this.replacedMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacedDate", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime ReplacedDateValue {
            get {
                return this.replacedDateField;
            }
            set {
                this.replacedDateField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReplacedDateValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> ReplacedDate {
            get {
                if (this.ReplacedDateValueSpecified) {
                    return this.ReplacedDateValue;
                }
                return null;
            }
            set {
                this.ReplacedDateValue = value.GetValueOrDefault();
                this.ReplacedDateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("replacedAnnotation")]
        public string ReplacedAnnotation {
            get {
                return this.replacedAnnotationField;
            }
            set {
                this.replacedAnnotationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SurveyorCertificate", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("SurveyorCertificate")]
    public class SurveyorCertificate {
        
        private string nameField;
        
        private string certificateTypeField;
        
        private string textCertificateField;
        
        private System.DateTime surveyDateValueField;
        
        public SurveyorCertificate() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("certificateType")]
        public string CertificateType {
            get {
                return this.certificateTypeField;
            }
            set {
                this.certificateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("textCertificate")]
        public string TextCertificate {
            get {
                return this.textCertificateField;
            }
            set {
                this.textCertificateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("surveyDate", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime SurveyDateValue {
            get {
                return this.surveyDateValueField;
            }
            set {
                this.surveyDateValueField = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SurveyDateValueSpecified { get; set; }
        
        [XmlIgnore()]
        public System.Nullable<System.DateTime> SurveyDate {
            get {
                if (this.SurveyDateValueSpecified) {
                    return this.SurveyDateValue;
                }
                return null;
            }
            set {
                this.SurveyDateValue = value.GetValueOrDefault();
                this.SurveyDateValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <summary>
    /// Represents a 2D or 3D location for the target
    ///    It is defined by either a coordinate text value ("north east" or "north east elev")
    ///    or a CgPoint number reference "pntRef" attribute.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D location for the target It is defined by either a coordinate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    [System.Xml.Serialization.XmlRootAttribute("TargetPoint")]
    public class TargetPoint : PointType {
        
        public TargetPoint() {
        }
    }
}
