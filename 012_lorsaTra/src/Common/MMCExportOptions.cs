/*
 * Options for a multi-model container export that holds either CPIXML or IFC content. Format
 * decides which group of settings applies. The 3D-symbol mode used by the base PostProcess is
 * computed from Format and the per-format properties rather than stored, and QTO output is fixed
 * to Numbered and hidden.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using solsaBex;
using solvino.GAEB;

namespace lorsaTra.Common
{
    public class MMCExportOptions : CPIXMLExportOptions, IMmcExportOptions, IIFCExportOptions
    {
        private const string CAT_IFC = "IFC";
        private const string CAT_CPIXML = "CPIXML";
        private const string CAT_BOQ = "GAEB";

        public MMCExportOptions(Form form) : base(form)
        {
            Format = MmcFileFormats.CPIXML;
            QtoMode = QtoExportModes.Numbered;
        }

        [Category("MultimodellContainer")]
        public MmcFileFormats Format { get; set; }

        [Browsable(false)]
        public override QtoExportModes QtoMode { get; set; }

        [Browsable(false)]
        public override bool Symbol3DExportAsVolumes
        {
            get => base.Symbol3DExportAsVolumes;
            set => base.Symbol3DExportAsVolumes = value;
        }

        [Browsable(false)]
        public override Symbol3DExportModes Symbol3DExportMode 
        { 
            get
            {
                // For example, CPIXML with Symbol3DExportAsVolumesCpixml false gives DontExport,
                // IFC returns Symbol3DExportModesIfc as set, and any other format throws
                // NotSupportedException.
                switch (Format)
                {
                    case MmcFileFormats.CPIXML:
                        return Symbol3DExportAsVolumesCpixml ? Symbol3DExportModes.AsVolumes : Symbol3DExportModes.DontExport;
                    case MmcFileFormats.IFC:
                        return Symbol3DExportModesIfc;
                    default:
                        throw new NotSupportedException();

                }
            }

            // Assigning the mode throws, and so does setting the hidden Symbol3DExportAsVolumes to
            // true, because that setter writes this property.
            set => throw new NotSupportedException();    
        }

        [Category(CAT_IFC)]
        [DisplayName("3D-Symbole Exportieren")]
        public Symbol3DExportModes Symbol3DExportModesIfc { get; set; }

        [Category(CAT_IFC)]
        [DisplayName("Step-Ids Wiederverwenden")]
        public bool AllowStepCaching { get; set; }
        [Category(CAT_CPIXML)]
        [DisplayName("3D-Symbole als Volumen exportieren (nicht empfohlen)")]
        public bool Symbol3DExportAsVolumesCpixml { get; set; }

        [Category(CAT_BOQ)]
        [Description("Bitte wählen Sie eine Leistungphase")]
        [DisplayName("LV-Phase nach GAEB")]
        public TgDp GaebType { get; set; }

    }
}
