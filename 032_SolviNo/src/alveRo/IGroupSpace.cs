using HelixToolkit.Wpf.SharpDX;
using solsaBex;
using lorlaZa;
using garvotor_cache;
using garvotor_Octree;
using selneVo;
using garvotor_references;
using telsaLor;
using telsaLor.ReferenceEntryClasses;
using caldero;
using garvotor_system_base;
using zalroRia;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using garvotorAI.garvotorAI;
using MathNet.Numerics.LinearAlgebra;
using GelParser;
using static valtenia.VectorGeometry.VectorGeometryFactory;
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino.zalroRia;
using garvotorNotesSystem.NoteSystem;
using SharpDX;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Color = System.Drawing.Color;
using lorlaZa.Octree;
using garvotor_recyclingLibStorage;
using Octree;
using localDL;

namespace alveRo
{
    /// <summary>
    /// Creates a group model for the 3D scene.
    /// </summary>
    public interface IGroupSpace
    {
        GroupModel3D CreateGroup();
    }
}
