/*
 * Holds billboard content for the viewer (text labels, a texture model, image markers, a connected
 * object and a group space), and adds only the anchor points of texts and images to the scene
 * bounds. CalculateExtents widens the min and max corners that the caller passes in, so the caller
 * seeds them and can chain several models.
 */
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace alveRo
{
    public sealed class ViewerModelBillboard : ViewerModelBase
    {
        #region Public Constructors

        public ViewerModelBillboard(IReadOnlyList<ViewerTextInfo> texts, TextureModel textureModel, IReadOnlyList<ViewerImageInfo> imageInfos, object connectedObject, IGroupSpace groupSpace)
        {
            Texts = texts;
            TextureModel = textureModel;
            Images = imageInfos;
            ConnectedObject = connectedObject;
            GroupSpace = groupSpace;
        }

        #endregion Public Constructors

        #region Public Properties

        public IReadOnlyList<ViewerTextInfo> Texts { get; }
        public TextureModel TextureModel { get; }
        public IReadOnlyList<ViewerImageInfo> Images { get; }
        public IGroupSpace GroupSpace { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// scaleZ is ignored here, and points are used as stored, so the bounds cover the anchors
        /// only and not the rendered size of text or images.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            // A null list is skipped, and an empty list leaves min and max unchanged.
            if (Texts != null)
            {
                foreach (Point3D item in Texts.Select(t => t.Origin.ToPoint3D()))
                {
                    min = min.Min(item);
                    max = max.Max(item);
                }
            }
            if (Images != null)
            {
                foreach (Point3D p in Images.Select(t => t.Position.ToPoint3D()))
                {
                    min = min.Min(p);
                    max = max.Max(p);
                }
            }
        }
        #endregion Public Methods
    }
}
