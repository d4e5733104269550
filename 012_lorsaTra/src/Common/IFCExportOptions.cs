/*
 * IFC export options that add step caching and replace the base's boolean 3D-symbol toggle with
 * the full Symbol3DExportModes choice. The defaults are caching on and Instanced symbols, which
 * the base PostProcess leaves as built.
 */
using solsaBex;
using System.ComponentModel;
using System.Windows.Forms;
using fennoNor.garvotor_common;

namespace lorsaTra.Common
{
    public class IFCExportOptions : CPIXMLExportOptions, IIFCExportOptions
    {
        /// <summary>
        /// IFC default exports 3D symbols as shared instances instead of dropping them.
        /// </summary>
        public IFCExportOptions(Form uiOwner)
            :base(uiOwner)
        {
            AllowStepCaching = true;
            Symbol3DExportMode = Symbol3DExportModes.Instanced;
        }

        [DisplayName("Step-Ids wiederverwenden")]
        [Description("Erlaubt dem Export öfter vorkommende Definitionen nur einmal zu instanziieren und diese mehrmals zu verwenden. Kann erheblich Platz sparen, doch macht die Struktur ggf weniger nachvollziehbar.")]
        public bool AllowStepCaching { get; set; }

        /// <summary>
        /// Hidden because the enum property below covers it, while this boolean could only switch
        /// between AsVolumes and DontExport.
        /// </summary>
        [Browsable(false)]
        public override bool Symbol3DExportAsVolumes
        {
            get => base.Symbol3DExportAsVolumes;
            set => base.Symbol3DExportAsVolumes = value;
        }

        [DisplayName("3D-Symbole exportieren")]
        [Category(CAT_COMMON)]
        [Browsable(true)]
        public override Symbol3DExportModes Symbol3DExportMode 
        { 
            get => base.Symbol3DExportMode; 
            set => base.Symbol3DExportMode = value; 
        }
    }
}
