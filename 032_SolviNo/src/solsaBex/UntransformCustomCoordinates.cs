/*
 * Offset whose X, Y, Z and rotation in gon are all entered by the user through the Custom
 * properties.
 */
using System.ComponentModel;

namespace solsaBex
{
    public sealed class UntransformCustomCoordinates : UnTransformProjectCoordinates
    {
        public UntransformCustomCoordinates()
        {
        }

        /// <summary>
        /// All four values start at 0, which gives a zero translation and a rotation of 0 degrees
        /// until they are set.
        /// </summary>
        [DisplayName("X")]
        public double CustomX { get; set; }

        [DisplayName("Y")]
        public double CustomY { get; set; }

        [DisplayName("Z")]
        public double CustomZ { get; set; }

        [DisplayName("Winkel (GON)")]
        public double CustomAngleGon { get; set; }

        /// <summary>
        /// The overrides are hidden from property browsing, so only the Custom properties appear
        /// for editing.
        /// </summary>
        [Browsable(false)]
        public override OffsetTypes OffsetType => OffsetTypes.Custom;

        [Browsable(false)]
        public override double X => CustomX;

        [Browsable(false)]
        public override double Y => CustomY;

        [Browsable(false)]
        public override double Z => CustomZ;


        [Browsable(false)]
        public override double AngleGon => CustomAngleGon;
    }
}
