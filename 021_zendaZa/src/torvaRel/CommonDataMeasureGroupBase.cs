/*
 * Holds a group of dimension measures that the graphic view can draw, select by layer and
 * serialize. CommonDataMeasureGroupBase carries the group's reference ID, name data and active
 * flag, and CommonDataMeasureSourceData adds the list of measures and a draw buffer built on first
 * use. When the source data is drawn, it opens a selection layer named after the group, sets
 * itself as each measure's ParentGroup and lets that measure draw. MeasureVertexBase stores one
 * editable, transformable coordinate, and MeasureGroupBaseClass stores the group's name and
 * comment.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using ObreDex;
using DevExpress.XtraGrid.Columns;
using solsaBex;
using lorlaZa;
using telsaLor;
using caldero;
using caltaBex;
using GeometrieManager;
namespace torvaRel
{
	/// <summary>
	/// Reports fixed draw-order settings and a fixed node icon and title. Its own drawObject
	/// returns false, so the drawing is done in subclasses.
	/// </summary>
	public class CommonDataMeasureGroupBase : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_node_iconname, IGraphicDataSourceConnectedObject
	{
		public const string EMPTY_MEASURE_GROUP = "Standard";
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
		protected MeasureGroupBaseClass _measureGroup = new MeasureGroupBaseClass();
		protected bool _isActive = true;
		public CommonDataMeasureGroupBase()
		{
		}
		public DrawOrderPriorities RearrangePriority
		{
			get
			{
				return DrawOrderPriorities.CurrentModule;
			}
		}
		public DrawOrderNodeDisplayTypes NodeDisplayType
		{
			get
			{
				return DrawOrderNodeDisplayTypes.Both;
			}
		}
		public DrawOrderGroupTypes DrawOrderGroupKey
		{
			get
			{
				return DrawOrderGroupTypes.None;
			}
		}
		public MeasureGroupBaseClass MeasureGroup
		{ get { return _measureGroup; } set { _measureGroup = value; } }
		public bool IsActive
		{ get { return _isActive; } set { _isActive = value; } }
		public GUIDReferenceID GetID()
		{
			return this._internalReferenceID;
		}
		public string GetNodeIconName()
		{
			return "GARVOTORIconApp16";
		}
		public string GetTitle()
		{
			return "Standard";
		}
		public string GetCaption()
		{
			return this.GetGroupDisplayName();
		}
		public isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			// Finds the layer root by node type name in the current master project's node tree, so
			// a master project has to be loaded when this is called.
			return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName ("garvotor_nodeGrafikSichten");
		}
		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
		{
			// The sequence of calls fixes the stored layout: the reference ID, then the group
			// data, then the active flag.
			cb.HandleVersion(1);
			cb.AddObject(this._internalReferenceID);
			cb.AddObject(this._measureGroup);
			cb.AddBool(ref this._isActive);
		}
		public virtual bool drawObject(localDisplayList GL)
		{
			return false;
		}
		public string GetGroupName()
		{
			return this._measureGroup.GroupName;
		}
		public string GetGroupDisplayName()
		{
			// An empty group name is shown as "Standard". A null name does not equal string.Empty,
			// so it is returned unchanged.
			if (this._measureGroup.GroupName == string.Empty)
			{
				return "Standard";
			}
			return this._measureGroup.GroupName;
		}
	}
	public class CommonDataMeasureSourceData : CommonDataMeasureGroupBase, garvotor_interface_bufferedDrawable, garvotor_interface_drawable
	{
		DrawDataBuffer _internalDrawingBuffer;
		private List<MeasureBaseClass> _measureList = new List<MeasureBaseClass>();
		public CommonDataMeasureSourceData()
		{
		}
		public List<MeasureBaseClass> MeasureList
		{ get { return _measureList; } set { _measureList = value; } }
		public DrawDataBuffer GetDrawDataBuffer()
		{
			// Builds the buffer on the first request and binds both its 2D and 3D display lists to
			// the standard data-source module. Later calls return that same instance.
			if (_internalDrawingBuffer == null)
			{
				_internalDrawingBuffer = new DrawDataBuffer();
				_internalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
				_internalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
			}
			return _internalDrawingBuffer;
		}
		public override void DefineSerializationData(caldero.SerializationCallback cb)
		{
			cb.HandleVersion(2);
			// A version 2 stream holds the measure list followed by the base data, which includes
			// the reference ID. The else branch reads the older layout of list, group and active
			// flag, which has no ID, so the ID set by the field initializer is kept.
			if (cb.SerializationVersion == 2)
			{
				cb.AddGenericObjectList(this._measureList);
				base.DefineSerializationData(cb);
			}
			else
			{
				cb.AddGenericObjectList(this._measureList);
				cb.AddObject(this._measureGroup);
				cb.AddBool(ref this._isActive);
			}
		}
		public bool HasMeasureData
		{
			get
			{
				return this._measureList.Count > 0;
			}
		}
		public override bool drawObject(localDisplayList GL)
		{
			// Every measure drawn before SetNoObjectsToSelectionLayer goes to the layer named by
			// the display name, so an unnamed group ends up on "Standard".
			DrawingLayer currentLayer = GL.AddSelectionLayerByObject(this.GetGroupDisplayName(), this.GetGroupDisplayName(), "Standard", "Grafikbemaßungen");
			GL.SetFollowingObjectsToSelectionLayer(this.GetGroupDisplayName());
			foreach (MeasureBaseClass m in this._measureList)
			{
				// ParentGroup is set again on every draw so that a measure can reach this group's
				// draw buffer later, as MeasureHorizontal does to redraw after grip editing.
				m.ParentGroup = this;
				m.drawObject(GL);
			}
			GL.SetNoObjectsToSelectionLayer();
			return true;
		}
	}
	/// <summary>
	/// Z is kept by the three-argument constructor, by serialization and by Transform, but both
	/// SetCoord overloads change only X and Y.
	/// </summary>
	public class MeasureVertexBase : InterfacePointBase, SerializationInterface, galnono.garvotor_interface_transformable
	{
		public bool RemoveVertex = false;
		double xc = 0;
		double yc = 0;
		double zc = 0;
		public MeasureVertexBase()
		{
		}
		public MeasureVertexBase(double x, double y)
		{
			xc = x;
			yc = y;
		}
		public MeasureVertexBase(double x, double y, double z)
		{
			xc = x;
			yc = y;
			zc = z;
		}
		public double X
		{
			get { return this.xc; }
			set { xc = value; }
		}
		public double Y
		{
			get { return this.yc; }
			set { yc = value; }
		}
		public double Z
		{
			get { return this.zc; }
			set { zc = value; }
		}
		public bool Is3D
		{
			get { return true; }
		}
		public void SetCoord(double xc, double yc)
		{
			this.X = xc;
			this.Y = yc;
		}
		public void SetCoord(InterfacePointBase point)
		{
			this.X = point.X;
			this.Y = point.Y;
		}
		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddDouble(ref xc);
			cb.AddDouble(ref yc);
			cb.AddDouble(ref zc);
		}
		public virtual void Transform(galnono.transformationDefinitionBase transformation)
		{
			// The transformation updates all three coordinates in place through the ref
			// parameters.
			transformation.Transform(ref xc, ref yc, ref zc);
		}
		public void TransformProject(galnono.transformationDefinitionBase transformation)
		{
		}
	}
	public class MeasureGroupBaseClass : SerializationInterface
	{
		private string groupName = string.Empty;
		private string groupComment = string.Empty;
		public MeasureGroupBaseClass()
		{
		}
		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The name and comment are read or written only when the stream version is 1.
			if (cb.SerializationVersion == 1)
			{
				cb.AddString(ref groupName);
				cb.AddString(ref groupComment);
			}
		}
		public string GroupName
		{
			get { return groupName; }
			set { groupName = value; }
		}
		public string GroupComment
		{
			get { return groupComment; }
			set { groupComment = value; }
		}
	}
}
