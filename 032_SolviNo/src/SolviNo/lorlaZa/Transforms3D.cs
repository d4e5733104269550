/*
 * Factory helpers that build WPF 3D rotations, translations, scales and groups. Each result is
 * frozen through AsFrozen, so it can no longer change and may be shared between models or threads.
 * The static constructor uses these helpers to prepare two shared instances. Transform3DBundle
 * builds its transform sequence from these factories.
 */
using valtenia;
using HelixToolkit.Wpf.SharpDX;
using fennoNor.garvotor_common;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using solvino.drareTra;
using solsaBex;


namespace solvino.lorlaZa
{
    public static class Transforms3D
    {
        static Transforms3D()
        {
            // A +90 degree turn about X maps +Y onto +Z and +Z onto -Y, so (0,1,0) becomes (0,0,1)
            // and Y-up geometry ends up Z-up.
            SwitchYZ = Rotate(90, new Vector3D(1, 0, 0));
            SwitchYZ.Freeze();

            IdentityGroup = Group(Transform3D.Identity);
        }

        public static Transform3D SwitchYZ { get; }

        public static Transform3DGroup IdentityGroup { get; }

        public static RotateTransform3D Rotate(double angleDeg, Vector3D axis)
        {
            // Angle is in degrees, as AxisAngleRotation3D expects.
            RotateTransform3D rotation3D = new RotateTransform3D { Rotation = new AxisAngleRotation3D { Angle = angleDeg, Axis = axis } }.AsFrozen();
            return rotation3D;
        }

        public static TranslateTransform3D Translate(InterfacePointBase point)
        {
            return new TranslateTransform3D { OffsetX = point.X, OffsetY = point.Y, OffsetZ = point.Z }.AsFrozen();
        }

        public static TranslateTransform3D Translate(Point3D point)
        {
            TranslateTransform3D translateTransform3D = new TranslateTransform3D
            {
                OffsetX = point.X,
                OffsetY = point.Y,
                OffsetZ = point.Z
            }.AsFrozen();
            return translateTransform3D;
        }

        public static TranslateTransform3D Translate(SharpDX.Vector3 vector)
        {
            return new TranslateTransform3D { OffsetX = vector.X, OffsetY = vector.Y, OffsetZ = vector.Z }.AsFrozen();
        }

        public static TranslateTransform3D Translate(double oX, double oY, double oZ)
        {
            TranslateTransform3D translateTransform3D = new TranslateTransform3D
            {
                OffsetX = oX,
                OffsetY = oY,
                OffsetZ = oZ
            }.AsFrozen();
            return translateTransform3D;
        }

        public static ScaleTransform3D Scale(double scaleFactor)
        {
            // One factor scales all three axes equally: 0 collapses geometry to a point and a
            // negative value mirrors it.
            return new ScaleTransform3D(scaleFactor, scaleFactor, scaleFactor).AsFrozen();
        }

        public static ScaleTransform3D Scale(double sX, double sY, double sZ)
        {
            return new ScaleTransform3D(sX, sY, sZ).AsFrozen();
        }

        public static Transform3DGroup Group(params Transform3D[] transforms)
        {
            // Children apply in array order, so Group(a, b) applies a before b.
            Transform3DGroup transform3DGroup = new Transform3DGroup { Children = new Transform3DCollection(transforms) }.AsFrozen();
            return transform3DGroup;
        }

        public static Transform3DGroup Group(IEnumerable<Transform3D> transforms)
        {
            return new Transform3DGroup { Children = new Transform3DCollection(transforms) }.AsFrozen();
        }


    }
}
