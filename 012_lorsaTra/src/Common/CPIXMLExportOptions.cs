/*
 * Export settings that are edited in a property grid and then applied to a CpixmlExportTool once
 * the export has built its geometry. CPIXMLExportOptions inherits the interactive property filter
 * and extends PostProcess with empty removal, optional ID regeneration and handling of instanced
 * 3D symbols. The offset choice is held as an ICpixmlExportOffset object that OffsetType replaces.
 * CPIXMLExportOptionsQtoCalculation presets and hides these values so that the calculation path
 * runs without user choices.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using solsaBex;
using fennoNor.garvotor_common;
using prirozo;
using ixderen;
using sytaTec;

namespace lorsaTra.Common
{
    public class CPIXMLExportOptions : UiCpixmlPropertyFilter, ICPIXMLExportOptions
    {
        protected const string CAT_COMMON = "Allgemein";
        protected const string CAT_OFFSET = "Koordinaten";

        public CPIXMLExportOptions(Form uiOwner)
            :base(uiOwner)
        {
            // The prefix is copied from the global internal options at construction, so later
            // changes there do not reach an existing options object.
            PropertyPrefix = baseModuleInterface._Instance._InternalOptions.CompanyPrefix;
            QtoMode = QtoExportModes.None;
            DiscardIds = false;
            Offset = new OffsetDefault();
        }

        [Category("Volumenkörper")]
        [DisplayName("Abrechnung als Attribute ausgeben")]
        public virtual QtoExportModes QtoMode { get; set; }

        [DisplayName("Mit neuen IDs ausgeben")]
        [Category(CAT_COMMON)]
        public virtual bool DiscardIds { get; set; }

        [Category("Volumenkörper")]
        [DisplayName("Firmenpräfix")]
        public virtual string PropertyPrefix { get; set; }
        /// <summary>
        /// A new generator is created on each get from the current OZ mask of the
        /// Leistungsverzeichnis instance.
        /// </summary>
        [Browsable(false)]
        public virtual IQtoPropertyGenerator QtoPropertyGenerator => new DefaultQtoPropertyGeneration(Leistungsverzeichnis.Instance.OZMask);
        [Browsable(false)]
        public virtual Symbol3DExportModes Symbol3DExportMode { get; set; }
        [DisplayName("3D-Symbole als Volumen exportieren (nicht empfohlen)")]
        [Category(CAT_COMMON)]
        public virtual bool Symbol3DExportAsVolumes
        {
            get => (Symbol3DExportMode == Symbol3DExportModes.AsVolumes);
            // Setting true selects AsVolumes. Setting false switches to DontExport only when the
            // mode is currently AsVolumes, so another mode such as Instanced is left untouched.
            set
            {
                if (value)
                {
                    Symbol3DExportMode = Symbol3DExportModes.AsVolumes;
                    return;
                }
                if (!Symbol3DExportAsVolumes)
                {
                    return;
                }
                Symbol3DExportMode = Symbol3DExportModes.DontExport;
            }
        }

        private ICpixmlExportOffset _offset;
        [DisplayName("Transformation")]
        [Category(CAT_OFFSET)]
        [TypeConverter(typeof(PropertyGridNested))]
        public virtual ICpixmlExportOffset Offset
        {
            get
            {
                // Falls back to a new OffsetDefault, so the getter never returns null, even after
                // null was assigned.
                return _offset ??= new OffsetDefault();
            }
            set
            {
                SetValue(ref _offset, value);
            }
        }

        [DisplayName("Typ")]
        [Category(CAT_OFFSET)]

        public virtual OffsetTypes OffsetType
        {
            get => _offset.OffsetType;
            // Each case creates a fresh offset object, so picking the same type again (for example
            // Custom after Custom) discards the values held by the previous object. An undefined
            // enum value throws ArgumentException.
            set
            {
                switch (value)
                {
                    case OffsetTypes.Default:
                        this.Offset = new OffsetDefault();
                        break;
                    case OffsetTypes.ProjectCoordinates:
                        this.Offset = new UntransformBIMCoordinates();
                        break;
                    case OffsetTypes.Custom:
                        this.Offset = new UntransformCustomCoordinates();
                        break;
                    case OffsetTypes.ToZero:
                        this.Offset = new OffsetToZero();
                        break;
                    default:
                        throw new ArgumentException(value.ToString());
                }
                this.RaisePropertyChanged(nameof(_offset));

            }
        }

        public override void PostProcess(CpixmlExportTool tool)
        {
            // Steps run in this order: empty removal, the base property filter, ID regeneration,
            // then symbol handling.
            bool removed = tool.RemoveEmpty();

            base.PostProcess(tool);

            if (DiscardIds)
            {
                foreach (var geometry in tool.GetAllGeometries())
                {
                    geometry.GlobalID = Guid.NewGuid();
                }
            }


            // DontExport drops instanced meshes and AsVolumes converts them. Any other mode, such
            // as the Instanced default of the IFC options, leaves them as built.
            switch (Symbol3DExportMode)
            {
                case Symbol3DExportModes.DontExport:
                    tool.ClearInstancedMeshes();
                    break;
                case Symbol3DExportModes.AsVolumes:
                    tool.ConvertInstancedMeshes();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fixed preset for quantity calculation: numbered QTO attributes, original IDs, no 3D symbols
    /// and no filter dialog. Each override only delegates to the base and adds Browsable(false) so
    /// the grid hides it.
    /// </summary>
    public sealed class CPIXMLExportOptionsQtoCalculation : CPIXMLExportOptions
    {
        public CPIXMLExportOptionsQtoCalculation(Form owner) : base(owner)
        {
            QtoMode = QtoExportModes.Numbered;
            DiscardIds = false;
            Symbol3DExportMode = Symbol3DExportModes.DontExport;

            FilterEnabled = false;
        }


        [Browsable(false)]
        public override QtoExportModes QtoMode
        {
            get => base.QtoMode;
            set => base.QtoMode = value;
        }

        [Browsable(false)]
        public override bool DiscardIds
        {
            get => base.DiscardIds;
            set => base.DiscardIds = value;
        }

        [Browsable(false)]
        public override ICpixmlExportOffset Offset
        {
            get => base.Offset;
            set => base.Offset = value;
        }

        [Browsable(false)]
        public override OffsetTypes OffsetType
        {
            get => base.OffsetType;
            set => base.OffsetType = value;
        }

        [Browsable(false)]
        public override string PropertyPrefix
        {
            get => base.PropertyPrefix;
            set => base.PropertyPrefix = value;
        }

        [Browsable(false)]
        public override Symbol3DExportModes Symbol3DExportMode
        {
            get => base.Symbol3DExportMode;
            set => base.Symbol3DExportMode = value;
        }
    }
}
