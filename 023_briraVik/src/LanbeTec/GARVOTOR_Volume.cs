/*
 * Wraps VolumeObject3D for display in a property grid and for optional drawing. The class is
 * marked obsolete and its only constructor is private. It re-declares the base name, volume and
 * color with designer attributes that show them read-only under German labels. It also adds a
 * visibility flag, hidden from the grid, that gates drawMe.
 */
using zalroRia;
using System;
using System.Drawing;
namespace LanbeTec
{
    [Obsolete("Bitte nicht verwenden, diese Klasse macht fürchterliche Schweinereien")]
    public class GARVOTOR_Volume : VolumeObject3D
    {
        bool isVisible = true;


        private GARVOTOR_Volume() : base() { }


        /// <summary>
        /// The new keyword hides the base property so that the attributes can be attached; it
        /// forwards to base, so code holding a VolumeObject3D reference reaches the same value
        /// without the attributes.
        /// </summary>
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.Description("Volumenname")]
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        public new string _Name
        {
            get
            {
                return base._Name;
            }
            set
            {
                base._Name = value;
            }
        }

        [System.ComponentModel.DisplayName("Volumen")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.Description("Volumenwert")]
        [System.ComponentModel.Browsable(true)]
        public new double _Volumen
        {
            get
            {
                return base._Volumen;
            }
            set
            {
                base._Volumen = value;
            }
        }

        [System.ComponentModel.DisplayName("Farbe")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.Description("Volumenfarbe")]
        [System.ComponentModel.Browsable(true)]
        public new Color _Color
        {
            get
            {
                return base._Color;
            }
            set
            {
                base._Color = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this flag out of the grid; within this class it is read only by
        /// drawMe.
        /// </summary>
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public bool _IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                this.isVisible = value;
            }
        }
        /// <summary>
        /// Draws through the inherited drawObject only while _IsVisible is true; the returned bool
        /// is kept in a local and not used.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL)
        {
            bool test;
            if (this.isVisible)
            {
                test = this.drawObject(GL);
            }
        }
    }
}
