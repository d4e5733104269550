/*
 * Declares one factory method that returns a HelixToolkit SharpDX GroupModel3D, a scene node that
 * holds child 3D elements.
 */
using HelixToolkit.Wpf.SharpDX;
using solsaBex;
using lorlaZa;
using selneVo;
using telsaLor;
using caldero;
using zalroRia;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using MathNet.Numerics.LinearAlgebra;
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino.zalroRia;
using SharpDX;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Color = System.Drawing.Color;
using Octree;

namespace alveRo
{
    public interface IGroupSpace
    {
        GroupModel3D CreateGroup();
    }
}
