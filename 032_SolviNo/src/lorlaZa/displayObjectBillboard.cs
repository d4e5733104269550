using HelixToolkit.Wpf.SharpDX;
using alveRo;
using System.Collections.Generic;

namespace lorlaZa
{
    /// <summary>
    /// This file defines various classes to display graphics in 3D context.
    /// </summary>

    /// <summary>
    /// Class to display Billboard.
    /// </summary>
    public sealed class DisplayObjectBillboard : lorlaZa.displayObjectBase3D
    {
        /// <summary>
        /// Initializes a new instance of ".
        /// </summary>
        /// <param name="texts"></param>
        /// <param name="textureModel"></param>
        /// <param name="imageInfos"></param>
        /// <param name="connectedObject"></param>
        /// <param name="groupSpace"></param>
        public DisplayObjectBillboard(IReadOnlyList<ViewerTextInfo> texts, TextureModel textureModel, IReadOnlyList<ViewerImageInfo> imageInfos, object connectedObject, IGroupSpace groupSpace)
        {
            // The lists are stored as given, not copied, so later changes by the caller show
            // through. The serialized data does not include these values.
            Texts = texts;
            TextureModel = textureModel;
            Images = imageInfos;
            ConnectedObject = connectedObject;
            GroupSpace = groupSpace;
        }

        /// <summary>
        /// Gets the render texts.
        /// </summary>
        public IReadOnlyList<ViewerTextInfo> Texts { get; }

        /// <summary>
        /// Gets the texture model.
        /// </summary>
        public TextureModel TextureModel { get; }

        /// <summary>
        /// Gets the render images.
        /// </summary>
        public IReadOnlyList<ViewerImageInfo> Images { get; }

        /// <summary>
        /// Gets the group space.
        /// </summary>
        public IGroupSpace GroupSpace { get; }
    }
}
