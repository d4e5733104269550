/*
 * Offset that reads X, Y and the rotation angle from the local site's BIM coordinate system. Z is
 * entered by the user.
 */
using System.ComponentModel;

namespace solsaBex
{
    public sealed class UntransformBIMCoordinates : UnTransformProjectCoordinates
    {
        public UntransformBIMCoordinates()
        {
        }

        [Browsable(false)]
        public override OffsetTypes OffsetType => OffsetTypes.ProjectCoordinates;

        /// <summary>
        /// X, Y and AngleGon query InterfaceProjectManagement.Instance.LocalSite on every read, so
        /// GetTransform uses the site values current at that moment.
        /// </summary>
        public override double X => InterfaceProjectManagement.Instance.LocalSite.BIMCoordinateSystemX;

        public override double Y => InterfaceProjectManagement.Instance.LocalSite.BIMCoordinateSystemY;

        /// <summary>
        /// The site provides no Z here; CustomZ starts at 0 and is shown as "Z" while the override
        /// stays hidden.
        /// </summary>
        [DisplayName("Z")]
        public double CustomZ { get; set; }

        [Browsable(false)]
        public override double Z => CustomZ;

        [DisplayName("Winkel (GON)")]
        public override double AngleGon => InterfaceProjectManagement.Instance.LocalSite.BIMCoordinateSystemRotationAngle;
    }
}
