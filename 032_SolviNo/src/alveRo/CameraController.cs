/*
 * Turns a named camera view into a camera move on a HelixToolkit Viewport3DX. SetCameraView takes
 * a normal from GetNormal and an up vector from GetUpVector for the chosen eCameraViews value,
 * with the up vectors read from the nested CameraViews tables. It keeps the current camera's
 * target point and viewing distance, and only swings the camera around that point. The tables are
 * read-only static properties, so calls share no mutable state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;
using ProjectionCamera = HelixToolkit.Wpf.SharpDX.ProjectionCamera;

namespace alveRo
{
    public partial class Control3D : UserControl, IDisposable
    {
        public static partial class CameraController
        {
            /// <summary>
            /// Lookup tables of axis and diagonal vectors. Each property builds a fresh Vector3D,
            /// and Vector3D is a struct, so callers that normalize or scale the result never change
            /// the table.
            /// </summary>
            private struct CameraViews
            {
                public struct StandardViews
                {

                    public struct Normals
                    {
                        public static Vector3D Fore => new Vector3D(1, 0, 0);
                        public static Vector3D Back => new Vector3D(-1, 0, 0);
                        public static Vector3D Left => new Vector3D(0, 1, 0);
                        public static Vector3D Right => new Vector3D(0, -1, 0);
                        public static Vector3D Top => new Vector3D(0, 0, 1);
                        public static Vector3D Bottom => new Vector3D(0, 0, -1);
                    }

                    public struct UpVectors
                    {
                        public static Vector3D Fore => new Vector3D(0, 0, 1);
                        public static Vector3D Back => new Vector3D(0, 0, 1);
                        public static Vector3D Left => new Vector3D(0, 0, 1);
                        public static Vector3D Right => new Vector3D(0, 0, 1);
                        /// <summary>
                        /// Top and Bottom use the Y axis as up because their Normals entries lie on
                        /// Z, and an up vector parallel to the view axis leaves the camera roll
                        /// undefined. Every other standard view keeps +Z up, which is perpendicular
                        /// to its X or Y normal.
                        /// </summary>
                        public static Vector3D Top => new Vector3D(0, 1, 0);
                        public static Vector3D Bottom => new Vector3D(0, -1, 0);
                    }
                }

                public struct IsometricViews
                {

                    public struct Normals
                    {
                        public static Vector3D PPP => new Vector3D(1, 1, 1);
                        public static Vector3D MPP => new Vector3D(-1, 1, 1);
                        public static Vector3D PMP => new Vector3D(1, -1, 1);
                        public static Vector3D MMP => new Vector3D(-1, -1, 1);
                    }

                    public struct UpVectors
                    {
                        /// <summary>
                        /// SetCameraView normalizes these diagonals before use, so only their
                        /// direction matters; for example (-1, -1, 1) becomes about (-0.577,
                        /// -0.577, 0.577).
                        /// </summary>
                        public static Vector3D PPP => new Vector3D(-1, -1, 1);
                        public static Vector3D MPP => new Vector3D(1, -1, 1);
                        public static Vector3D PMP => new Vector3D(-1, 1, 1);
                        public static Vector3D MMP => new Vector3D(1, 1, 1);
                    }
                }
            }

            public enum eCameraViews
            {
                Fore,
                Back,
                Left,
                Right,
                Top,
                Bottom,
                Isometric_PPP,
                Isometric_MPP,
                Isometric_PMP,
                Isometric_MMP
            };

            //View Controls

            private static Vector3D GetUpVector(eCameraViews view)
            {
                switch (view)
                {
                    case eCameraViews.Top:
                        return CameraViews.StandardViews.UpVectors.Top;
                    case eCameraViews.Bottom:
                        return CameraViews.StandardViews.UpVectors.Bottom;
                    case eCameraViews.Left:
                        return CameraViews.StandardViews.UpVectors.Left;
                    case eCameraViews.Right:
                        return CameraViews.StandardViews.UpVectors.Right;
                    case eCameraViews.Fore:
                        return CameraViews.StandardViews.UpVectors.Fore;
                    case eCameraViews.Back:
                        return CameraViews.StandardViews.UpVectors.Back;
                    case eCameraViews.Isometric_PPP:
                        return CameraViews.IsometricViews.UpVectors.PPP;
                    case eCameraViews.Isometric_MPP:
                        return CameraViews.IsometricViews.UpVectors.MPP;
                    case eCameraViews.Isometric_PMP:
                        return CameraViews.IsometricViews.UpVectors.PMP;
                    case eCameraViews.Isometric_MMP:
                        return CameraViews.IsometricViews.UpVectors.MMP;
                    // Reached only for values outside the declared members, such as an integer
                    // cast to eCameraViews.
                    default:
                        throw new NotSupportedException();
                }
            }

            /// <summary>
            /// animationTime is passed to Viewport3DX.SetView as given; nothing happens if the
            /// viewport's camera is not a ProjectionCamera.
            /// </summary>
            public static void SetCameraView(Viewport3DX viewPort, eCameraViews view, double animationTime)
            {
                var normal = GetNormal(view);
                var upVector = GetUpVector(view);

                // The camera looks opposite to the normal, so a normal of (0, 0, 1) gives a camera
                // looking along -Z.
                var lookDirection = -normal;
                var up = upVector;

                lookDirection.Normalize();
                up.Normalize();

                if (viewPort.Camera is ProjectionCamera camera)
                {

                    // The point the current camera is aimed at; it stays fixed, so the new view
                    // turns around it.
                    Point3D target = camera.Position + camera.LookDirection;

                    //to scale and prevent the objects get clipped
                    double lookDistance = camera.LookDirection.Length;
                    // Scaling the unit direction by the old look length keeps the camera at its
                    // current distance from the target. Example: a camera at (0, 0, 10) with look
                    // direction (0, 0, -10) has target (0, 0, 0) and length 10; a normal of (1, 0,
                    // 0) then gives look direction (-10, 0, 0) and position (10, 0, 0).
                    lookDirection *= lookDistance;
                    Point3D position = target - lookDirection;

                    viewPort.SetView(position, lookDirection, up, animationTime);
                }
            }
        }
    }
}
