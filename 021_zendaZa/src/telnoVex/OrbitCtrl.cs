/*
 * Draws an orbit overlay in each viewport it is added to: a green circle with four small handle
 * circles at its top, bottom, left and right. The geometry is laid out in device coordinates and
 * mapped into the model by the eye-to-model transform. Add attaches the control to a view through
 * a direct-render model that is created once and reused.
 */
using System;
using System.Linq;
using Teigha.GraphicsSystem;
using Teigha.GraphicsInterface;
using Teigha.Geometry;
using Teigha.Colors;

namespace telnoVex
{
    class OrbitCtrl : DrawableImp
    {
        public OrbitCtrl()
        {
        }

        private Model mod = null;

        protected override int SubSetAttributes(DrawableTraits traits)
        {
            // Marks the drawable as an entity and asks for viewport drawing to be regenerated.
            return (int)AttributesFlags.kDrawableIsAnEntity | (int)AttributesFlags.kDrawableRegenDraw;
        }

        protected override void SubViewportDraw(ViewportDraw vd)
        {
            using (Viewport v = vd.Viewport)
            {
                using (ViewportGeometry ig = vd.Geometry)
                {
                    vd.SubEntityTraits.FillType = FillType.kFillNever;
                    vd.SubEntityTraits.Color = Color.FromRgb(0, 0xFF, 0).ColorIndex;
                    Teigha.DatabaseServices.Extents2d wv = v.DeviceContextViewportCorners;
                    Point3d wvMin = new Point3d(wv.MinPoint.X, wv.MinPoint.Y, 0);
                    // Lets the circles be given in device coordinates; PopModelTransform below
                    // restores the previous transform for other geometry.
                    ig.PushModelTransform(v.EyeToModelTransform);
                    // Draw elements in DCS
                    Vector3d camDim = new Vector3d(wv.MaxPoint.X - wvMin.X, wv.MaxPoint.Y - wvMin.Y, 0);
                    // For an 800 by 600 viewport, the radius is 800 / 4 = 200 and each handle has
                    // a radius of 10.
                    double radius = Math.Max(camDim.X, camDim.Y) / 4;
                    Point3d camCenter = wvMin + camDim / 2;
                    ig.Circle(camCenter, radius, Vector3d.ZAxis);
                    ig.Circle(camCenter + new Vector3d(0, radius, 0), radius / 20, Vector3d.ZAxis);
                    ig.Circle(camCenter - new Vector3d(0, radius, 0), radius / 20, Vector3d.ZAxis);
                    ig.Circle(camCenter + new Vector3d(radius, 0, 0), radius / 20, Vector3d.ZAxis);
                    ig.Circle(camCenter - new Vector3d(radius, 0, 0), radius / 20, Vector3d.ZAxis);
                    ig.PopModelTransform();
                }
            }
        }

        public void Add(View pView)
        {
            // The model is created on the first Add and reused for later views.
            if (mod == null)
            {
                mod = pView.Device.CreateModel();
                mod.RenderType = RenderType.kDirect;
            }

            bool b = pView.Add(this, mod);
        }
    }
}
