/*
 * Builds 3D viewer volumes from cuttable bodies and shows inside and outside cuttables together in
 * a modal viewer form. MakeViewerVolumes copies a body's mesh into a new volume and attaches its
 * properties. ShowVolumes puts the inside leaves under one tree root and the outside leaves, drawn
 * in crimson, into one grouped root. Triangulation repeats the measure-button callback, and GetQty
 * collects D11 quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using ObreDex;
using static prirozo.CpixmlExportTool;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using solsaBex;
using solvino;
using lorlaZa;
using selneVo;
using fennoNor.garvotor_common;
using zalroRia;
using lorsaTra.Common;
using Color = System.Drawing.Color;

namespace lorsaTra.easyBAP.NegativeCut;

public static class CuttableExtensions
{
	/// <summary>
	/// Lazy iterator that yields exactly one volume, and nothing is built until it is enumerated.
	/// Without an override the material is the leaf's colour at transparency 40.
	/// </summary>
	public static IEnumerable<VolumeObject3D> MakeViewerVolumes(this ICuttableBody cuttable, GARVOTORMaterial overrideMat = null)
	{
		VolumeObject3D leaf = cuttable.VolumeObject;
		VolumeObject3D val = new VolumeObject3D
		{
			_Name = ((ICuttable)cuttable).Name,
			_Material = ((overrideMat != null) ? overrideMat : new GARVOTORMaterial
			{
				_Farbe = leaf._Material._Farbe,
				_Transparenz = 40
			}),
			ComponentType = leaf.ComponentType,
			DrawWithConnectedObject = true
		};
		// Copies every triangle of the body's mesh into the new container. The comparer passed is
		// null.
		val._Container.ApplyData(cuttable.VolumeObject._Container.EnumerateAllTriangles(), (IEqualityComparer<Point>)null);
		// Area bodies get a second layer, moved 0.0001 down along z with vertices 2 and 3 swapped.
		// This reverses the winding, so the flat face still shows from below while back-face
		// culling is on.
		if (cuttable is CuttableBody cuttableBody && cuttableBody.CuttableType == CuttableBody.CuttableTypes.Area)
		{
			Vector3d offset = new Vector3d(0.0, 0.0, -0.0001);
			val._Container.ApplyData(from t in cuttable.VolumeObject._Container.EnumerateAllTriangles().Select((Triangle t) => t.Move(offset))
				select new Triangle(t.Vertex1, t.Vertex3, t.Vertex2, false), (IEqualityComparer<Point>)null);
		}
		// Each quantity result becomes a string property whose name is prefix plus name and whose
		// value is the value string plus the unit.
		IEnumerable<PropertyString> serializedProperties = new DefaultQtoPropertyGeneration(sytaTec.Leistungsverzeichnis.Instance.OZMask).GenerateQtoProperties((QtoExportModes)3, null, ((ICuttable)cuttable).GetRebResults()).Select((PropertyBaseCpixml p) => new PropertyString(p.Prefix + p.Name, p.GetValueString() + p.Unit, "", true, true, (PropertySources)0));
		// Cloned leaf properties, quantity properties and tags are merged with UnionWith, so
		// entries the set treats as equal are kept once. Tags are numbered from 1: the first tag
		// becomes "Tag-1".
		val.Properties.Get().ListOfProperties.UnionWith(leaf.Properties.Get().ListOfProperties.Select((PropertyBase p) => p.CloneBase()).Concat(serializedProperties).Concat(((IConstructionTaggable)cuttable).GetTags().Select((ConstructionTag t, int i) => t.ToProperty($"Tag-{i + 1}"))));
		yield return val;
	}

	/// <summary>
	/// Mesh and "name=value" properties of a drawn volume, for the viewer's measure button; other
	/// drawables have neither.
	/// </summary>
	public static (TriangulationContainer, IReadOnlyList<string>) Triangulation(this garvotor_interface_drawable drawable)
	{
		VolumeObject3D volume = drawable as VolumeObject3D;
		// Any drawable that is not a volume gives null for both mesh and list.
		return (volume?._Container, volume?.Properties.Get().ListOfProperties.Select((PropertyBase p) => p.Name + "=" + p.GetValueString()).ToList().AsReadOnly());
	}

	/// <summary>
	/// The D11 quantities of the cuttables, in their order.
	/// </summary>
	public static IReadOnlyList<callator.mengenObj> GetQty(this IEnumerable<ICuttable> cuttables)
	{
		// Cast throws if an exported item is not a mengenObj.
		return cuttables.SelectMany((ICuttable c) => c.ExportD11()).Cast<callator.mengenObj>().ToList().AsReadOnly();
	}

	public static void ShowVolumes(this IEnumerable<ICuttable> cuttablesInside, IEnumerable<ICuttable> cuttablesOutside, IWin32Window owner)
	{
		TriangulationViewer<garvotor_interface_drawable> viewer = new TriangulationViewer<garvotor_interface_drawable>();
		viewer.EnableCullBack();
		// The measure callback does the same work as Triangulation.
		viewer.CreateMeasureButton((object)Guid.NewGuid(), delegate(garvotor_interface_drawable d)
		{
			VolumeObject3D val = d as VolumeObject3D;
			return ((TriangulationContainer)((val == null) ? null : val._Container), (IReadOnlyList<string>)((val == null) ? null : val.Properties.Get().ListOfProperties.Select((PropertyBase p) => p.Name + "=" + p.GetValueString()).ToList().AsReadOnly()));
		});
		int newRoot = viewer.GetNewRoot("Inside", visible: true);
		foreach (ICuttable cuttable in cuttablesInside)
		{
			// The splash text is set once for each inside cuttable.
			SplashScreenBaustellenManager.ChangeText("Volumen aufbereiten");
			foreach (VolumeObject3D item in cuttable.GetLeafs().SelectMany((ICuttableBody v) => v.MakeViewerVolumes(null)))
			{
				viewer.AddLeaf(newRoot, item, item._Name, true, treeListVisible: true);
			}
		}
		SplashScreenBaustellenManager.ChangeText("Daten aufbereiten");
		GARVOTORMaterial negativeMat = new GARVOTORMaterial
		{
			_Farbe = Color.Crimson,
			_Transparenz = 0
		};
		// All outside leaves share one opaque crimson material and form a single grouped tree
		// entry.
		viewer.AddAsRootLeaf(new GroupedDrawable(from v in cuttablesOutside.SelectMany((ICuttable i) => i.GetLeafs()).SelectMany((ICuttableBody v) => v.MakeViewerVolumes(negativeMat))
			select v), "Outside", visible: true, treeListVisible: true);
		// The nodes are collapsed only once the viewer has loaded.
		viewer.Load += delegate
		{
			viewer.CollapseNodes();
		};
		using garvotorForm garvotorForm = new garvotorForm("Volumen-&Nebenvolumenansicht", true, true, viewer);
		garvotorForm.FormBorderStyle = FormBorderStyle.Sizable;
		garvotorForm.TopMost = false;
		// ShowDialog blocks until the form closes, and then the using statement disposes it.
		garvotorForm.ShowDialog(owner);
	}
}
