using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;

public class garvotorMessageBox : DevExpress.XtraEditors.XtraMessageBoxForm
{
    static garvotorMessageBox()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
        DevExpress.XtraEditors.Controls.Localizer.Active = DevExpress.XtraEditors.Controls.Localizer.CreateDefaultLocalizer();
    }
    public garvotorMessageBox()
    {
        this.TopMost = true;
        this.ShowInTaskbar = true;
        this.Focus();
    }

    public static System.Drawing.Icon GetEnumIcon(fenreNo.IconTypes iconType)
    {
        System.Drawing.Bitmap bitmapIcon = null;
        switch (iconType)
        {
            case fenreNo.IconTypes.Frage:
                bitmapIcon = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Information", true, 72, 72));
                break;
            case fenreNo.IconTypes.Warnung:
                bitmapIcon = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Warning", true, 72, 72));
                break;
            case fenreNo.IconTypes.Error:
                bitmapIcon = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Error2", true, 72, 72));
                break;
            case fenreNo.IconTypes.Information:
                bitmapIcon = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Information", true, 72, 72));
                break;
            case fenreNo.IconTypes.Success:
                bitmapIcon = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Success", true, 72, 72));
                break;
            default:
                return null;
        }
        return System.Drawing.Icon.FromHandle(bitmapIcon.GetHicon());
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, System.Windows.Forms.DialogResult[] dialogButtons, System.Drawing.Icon icon, System.Windows.Forms.IWin32Window owner = null)
    {
        var msgBox = new garvotorMessageBox() { CloseBox = false};
        System.Windows.Forms.DialogResult dlgResult = msgBox.ShowMessageBoxDialog(new DevExpress.XtraEditors.XtraMessageBoxArgs(owner, message, title, dialogButtons, icon, 0));
        return dlgResult;
    }
    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, System.Windows.Forms.DialogResult[] dialogButtons, fenreNo.IconTypes iconType, System.Windows.Forms.IWin32Window owner=null)
    {
        System.Drawing.Icon icon = GetEnumIcon(iconType);
        return garvotorMessageBox.ShowMessage(message, title, dialogButtons, icon, owner);
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, System.Windows.Forms.DialogResult[] dialogButtons, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, title, dialogButtons, fenreNo.IconTypes.Information, owner);
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, System.Drawing.Icon icon, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, title, new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, icon, owner);
    }


    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, System.Windows.Forms.DialogResult[] dialogButtons, fenreNo.IconTypes iconType, DevExpress.XtraEditors.Controls.Localizer tempLocalization, System.Windows.Forms.IWin32Window owner = null)
    {
        if (tempLocalization == null)
            throw new ArgumentNullException("Localization cant be null");
        DevExpress.Utils.Localization.XtraLocalizer<DevExpress.XtraEditors.Controls.StringId> tempBack = DevExpress.XtraEditors.Controls.Localizer.Active;
        DevExpress.XtraEditors.Controls.Localizer.Active = tempLocalization;
        System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(message, title, dialogButtons, iconType, owner);
        DevExpress.XtraEditors.Controls.Localizer.Active = tempBack;
        return result;
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string message, string Title, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, Title, new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, fenreNo.IconTypes.Information, owner);
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string message, string title, fenreNo.IconTypes iconType, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, title, new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, iconType, owner);
    }


    public static System.Windows.Forms.DialogResult ShowMessage(string message, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, "GARVOTOR Baustellenmanager", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, fenreNo.IconTypes.Frage, owner);
    }

    public static System.Windows.Forms.DialogResult ShowMessageYesNo(string message, string title, System.Windows.Forms.IWin32Window owner = null)
    {
        return garvotorMessageBox.ShowMessage(message, title, new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, fenreNo.IconTypes.Frage, owner);
    }
}


namespace LandXML1_2 {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LandXML", AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.Xml.Serialization.XmlRootAttribute("LandXML", Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    public class LandXml {
        
        private System.Collections.Generic.List<Units> unitsField;

        private System.Collections.Generic.List<CoordinateSystem> coordinateSystemField;

        private System.Collections.Generic.List<Project> projectField;

        private System.Collections.Generic.List<Application> applicationField;

        private System.Collections.Generic.List<Alignments> alignmentsField;

        private System.Collections.Generic.List<CgPoints> cgPointsField;

        private System.Collections.Generic.List<Amendment> amendmentField;

        private System.Collections.Generic.List<GradeModel> gradeModelField;

        private System.Collections.Generic.List<Monuments> monumentsField;

        private System.Collections.Generic.List<Parcels> parcelsField;

        private System.Collections.Generic.List<PlanFeatures> planFeaturesField;

        private System.Collections.Generic.List<PipeNetworks> pipeNetworksField;

        private System.Collections.Generic.List<Roadways> roadwaysField;

        private System.Collections.Generic.List<Surfaces> surfacesField;

        private System.Collections.Generic.List<Survey> surveyField;

        private System.Collections.Generic.List<FeatureDictionary> featureDictionaryField;

        private System.Collections.Generic.List<System.Xml.XmlElement> anyField;

        public LandXml() {
            this.unitsField = new System.Collections.Generic.List<Units>();
            this.coordinateSystemField = new System.Collections.Generic.List<CoordinateSystem>();
            this.projectField = new System.Collections.Generic.List<Project>();
            this.applicationField = new System.Collections.Generic.List<Application>();
            this.alignmentsField = new System.Collections.Generic.List<Alignments>();
            this.cgPointsField = new System.Collections.Generic.List<CgPoints>();
            this.amendmentField = new System.Collections.Generic.List<Amendment>();
            this.gradeModelField = new System.Collections.Generic.List<GradeModel>();
            this.monumentsField = new System.Collections.Generic.List<Monuments>();
            this.parcelsField = new System.Collections.Generic.List<Parcels>();
            this.planFeaturesField = new System.Collections.Generic.List<PlanFeatures>();
            this.pipeNetworksField = new System.Collections.Generic.List<PipeNetworks>();
            this.roadwaysField = new System.Collections.Generic.List<Roadways>();
            this.surfacesField = new System.Collections.Generic.List<Surfaces>();
            this.surveyField = new System.Collections.Generic.List<Survey>();
            this.featureDictionaryField = new System.Collections.Generic.List<FeatureDictionary>();
            this.anyField = new System.Collections.Generic.List<System.Xml.XmlElement>();
        }

        public static LandXml  Load(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException(nameof(fileName));
            using (var stream = File.OpenRead(fileName))
            {
                return Load(stream);
            }
        }

        public static LandXml Load(Stream stream)
        {
            if (stream is null) throw new ArgumentNullException(nameof(stream));
            if (!stream.CanSeek) throw new ArgumentException();

            var position = stream.Position;

            var ns = GetRootNamespace(stream);

            stream.Seek(position, SeekOrigin.Begin);

            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(LandXml), new XmlAttributes { XmlRoot = new XmlRootAttribute("LandXML") { Namespace = ns } });

            var deserializer = new XmlSerializer(typeof(LandXml), overrides);

            deserializer.UnknownElement += (s, e) =>
            {

            };

            return (LandXml)deserializer.Deserialize(stream);
        }

        public void Save(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException(nameof(fileName));

            using (var stream = File.OpenWrite(fileName))
            {
                stream.SetLength(0);
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {

            if (stream is null)
                throw new ArgumentNullException(nameof(stream));

            var serializer = new XmlSerializer(typeof(LandXml));
            serializer.Serialize(stream, this);
        }

        static string GetRootNamespace(System.IO.Stream stream)
        {
            var root = System.Xml.Linq.XDocument.Load(stream).Root;

            var ns = root.GetDefaultNamespace();

            return ns.NamespaceName;
        }
        public void DefaultInitialize()
        {
            this.Version = "1.2";
            if (ApplicationSpecified == false)
            {
                var application = new Application()
                {
                    Name = "GARVOTOR Expressmsr",
                    Desc = ".NET LandXML Processing Library",
                    Manufacturer = "GARVOTOR",
                    Version = WelvaNix.Version._Instance._SetupVersionStringComplete,
                    ManufacturerUrl = "https://www.vendor.example/",
                };
                this.Application.Add(application);
            }
            if (UnitsSpecified == false)
            {
                var unit = new Units()
                {
                    Metric = new Metric() { AreaUnit = MetArea.SquareMeter, LinearUnit = MetLinear.Meter, VolumeUnit = MetVolume.CubicMeter, AngularUnit = AngularType.DecimalDegrees, DirectionUnit = AngularType.DecimalDegrees, TemperatureUnit = MetTemperature.Celsius, PressureUnit = MetPressure.MmHg }
                };
                this.Units.Add(unit);
            }
        }

        /// <summary>
        /// Prüft auf vorhande Elemente nach folgender Reihenfolge
        /// Surface
        /// Punkte
        /// Linien
        /// Alignments
        /// </summary>
        public IReadOnlyList<LandXMLPayloads> PeekContent()
        {
            var ret = new List<LandXMLPayloads>();
            if (SurfacesSpecified)
            {
                if (Surfaces.Any(s => s.Surface.Count > 0))
                {
                    ret.Add(LandXMLPayloads.Surfaces);
                }
            }
            if (CgPointsSpecified)
            {
                if (CgPoints.Any(p => p.CgPoint.Count > 0))
                {
                    ret.Add(LandXMLPayloads.GlobalPoints);
                }
            }
            if ((PlanFeaturesSpecified && PlanFeatures.Any(p => p.PlanFeature.Count > 0)) ||
                (ParcelsSpecified && Parcels.Any(p => p.HasAnyGeom())))
            {
                ret.Add(LandXMLPayloads.Lines);
            }
            if (AlignmentsSpecified)
            {
                if (Alignments.Any(a => a.Alignment.Count > 0))
                {
                    ret.Add(LandXMLPayloads.Axes);
                }
            }
            return ret.AsReadOnly();
        }


        [System.Xml.Serialization.XmlElementAttribute("Units", typeof(Units))]
        public System.Collections.Generic.List<Units> Units
        {
            get
            {
                return this.unitsField;
            }

            private set
            {
                this.unitsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool UnitsSpecified
        {
            get
            {
                return Units.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("CoordinateSystem", typeof(CoordinateSystem))]
        public System.Collections.Generic.List<CoordinateSystem> CoordinateSystem
        {
            get
            {
                return this.coordinateSystemField;
            }

            private set
            {
                this.coordinateSystemField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool CoordinateSystemSpecified
        {
            get
            {
                return CoordinateSystem.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Project", typeof(Project))]
        public System.Collections.Generic.List<Project> Project
        {
            get
            {
                return this.projectField;
            }

            private set
            {
                this.projectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ProjectSpecified
        {
            get
            {
                return Project.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Application", typeof(Application))]
        public System.Collections.Generic.List<Application> Application
        {
            get
            {
                return this.applicationField;
            }
            private set
            {
                this.applicationField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool ApplicationSpecified
        {
            get
            {
                return Application.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Alignments", typeof(Alignments))]
        public System.Collections.Generic.List<Alignments> Alignments
        {
            get
            {
                return this.alignmentsField;
            }

            private set
            {
                this.alignmentsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool AlignmentsSpecified
        {
            get
            {
                return Alignments.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CgPoints", typeof(CgPoints))]
        public System.Collections.Generic.List<CgPoints> CgPoints
        {
            get
            {
                return this.cgPointsField;
            }

            private set
            {
                this.cgPointsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CgPointsSpecified
        {
            get
            {
                return CgPoints.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Amendment", typeof(Amendment))]
        public System.Collections.Generic.List<Amendment> Amendment
        {
            get
            {
                return this.amendmentField;
            }

            private set
            {
                this.amendmentField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool AmendmentSpecified
        {
            get
            {
                return Amendment.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GradeModel", typeof(GradeModel))]
        public System.Collections.Generic.List<GradeModel> GradeModel
        {
            get
            {
                return this.gradeModelField;
            }

            private set
            {
                this.gradeModelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool GradeModelSpecified
        {
            get
            {
                return GradeModel.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Monuments", typeof(Monuments))]
        public System.Collections.Generic.List<Monuments> Monuments
        {
            get
            {
                return this.monumentsField;
            }

            private set
            {
                this.monumentsField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool MonumentsSpecified
        {
            get
            {
                return Monuments.Count != 0;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("Parcels", typeof(Parcels))]
        public System.Collections.Generic.List<Parcels> Parcels
        {
            get
            {
                return this.parcelsField;
            }

            private set
            {
                this.parcelsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ParcelsSpecified
        {
            get
            {
                return Parcels.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PlanFeatures", typeof(PlanFeatures))]
        public System.Collections.Generic.List<PlanFeatures> PlanFeatures
        {
            get
            {
                return this.planFeaturesField;
            }

            private set
            {
                this.planFeaturesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PlanFeaturesSpecified
        {
            get
            {
                return PlanFeatures.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PipeNetworks", typeof(PipeNetworks))]
        public System.Collections.Generic.List<PipeNetworks> PipeNetworks
        {
            get
            {
                return this.pipeNetworksField;
            }

            private set
            {
                this.pipeNetworksField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool PipeNetworksSpecified
        {
            get
            {
                return PipeNetworks.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Roadways", typeof(Roadways))]
        public System.Collections.Generic.List<Roadways> Roadways
        {
            get
            {
                return this.roadwaysField;
            }

            private set
            {
                this.roadwaysField = value;
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool RoadwaysSpecified
        {
            get
            {
                return Roadways.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Surfaces", typeof(Surfaces))]
        public System.Collections.Generic.List<Surfaces> Surfaces
        {
            get
            {
                return this.surfacesField;
            }

            private set
            {
                this.surfacesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SurfacesSpecified
        {
            get
            {
                return Surfaces.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Survey", typeof(Survey))]
        public System.Collections.Generic.List<Survey> Survey
        {
            get
            {
                return this.surveyField;
            }

            private set
            {
                this.surveyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SurveySpecified
        {
            get
            {
                return Survey.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FeatureDictionary", typeof(FeatureDictionary))]
        public System.Collections.Generic.List<FeatureDictionary> FeatureDictionary
        {
            get
            {
                return this.featureDictionaryField;
            }

            private set
            {
                this.featureDictionaryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureDictionarySpecified
        {
            get
            {
                return FeatureDictionary.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any
        {
            get
            {
                return this.anyField;
            }

            private set
            {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AnySpecified
        {
            get
            {
                return Any.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType = "date")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime Date { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("time", DataType = "time")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTime Time { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("language")]
        public string Language { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("readOnly")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReadOnlyValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ReadOnlyValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? ReadOnly
        {
            get
            {
                if (this.ReadOnlyValueSpecified)
                {
                    return this.ReadOnlyValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ReadOnlyValue = value.GetValueOrDefault();
                this.ReadOnlyValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("LandXMLId")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int LandXmlIdValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool LandXmlIdValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? LandXmlId
        {
            get
            {
                if (this.LandXmlIdValueSpecified)
                {
                    return this.LandXmlIdValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.LandXmlIdValue = value.GetValueOrDefault();
                this.LandXmlIdValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("crc")]
        public string Crc { get; set; }
    }
}
