/*
 * Defines the symbol kinds kept by CommonDataSymbolSource. The base class has a serialized name
 * and comment, one subclass draws its own list of CAD primitives, and another only names a catalog
 * entry and resolves it on first draw. Both drawable kinds take an optional
 * CommonDataSymbolReference whose coordinate system is pushed before drawing and popped
 * afterwards. Without a reference they draw in the current coordinates.
 */
using lorlaZa;
using BralaVel;
using telsaLor;
using caldero;
using solsaBex;
using caltaBex;
using System.Collections.Generic;
using System.Drawing;

namespace torvaRel
{
	public class CommonDataSymbolEntryBase : SerializationInterface, garvotor_interface_drawable
	{
		private string name = string.Empty;
		private string comment = string.Empty;

		public CommonDataSymbolEntryBase()
		{
		}

		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddString(ref name);
			cb.AddString(ref comment);
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
		}

		/// <summary>
		/// Base symbols draw nothing and report success, and the subclasses override both
		/// overloads.
		/// </summary>
		public virtual bool drawObject(lorlaZa.localDisplayList GL)
		{
			return true;
		}

		public virtual bool drawObject(lorlaZa.localDisplayList GL, CommonDataSymbolReference reference)
		{
			return true;
		}
	}

	public class CommonDataSymbolCadObject : CommonDataSymbolEntryBase, SerializationInterface, garvotor_interface_drawable
	{
		private List<CAD_Data_Base> objectList = new List<CAD_Data_Base>();

		public CommonDataSymbolCadObject()
		{
		}

		/// <summary>
		/// The flag is static, so it applies to every CommonDataSymbolCadObject. drawObject resets
		/// it to true at the end, so SetDrawText(false) suppresses text only for the next draw
		/// call.
		/// </summary>
		private static bool FlagDrawText = true;
		public static void SetDrawText(bool flag)
		{
			FlagDrawText = flag;
		}
		public static bool GetDrawText()
		{
			return FlagDrawText;
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The object list is written before the base name and comment.
			cb.AddGenericObjectList(objectList);
			base.DefineSerializationData(cb);
		}

		public List<CAD_Data_Base> ObjectList
		{
			get
			{
				return this.objectList;
			}
		}

		public void AddObject(CAD_Data_Base cadobj)
		{
			objectList.Add(cadobj);
		}

		public override bool drawObject(lorlaZa.localDisplayList GL)
		{
			return this.drawObject(GL, null);
		}

		public override bool drawObject(localDisplayList GL, CommonDataSymbolReference reference)
		{
			//Remark: to draw we need the transformation source

			CAD_ConversionTool tool = new CAD_ConversionTool();

			//Darstellungsattribute
			GL.AddLineWidth(0.01);
			// Every primitive starts with width 0.01, black, and border drawn without fill.
			GL.AddColorDef(Color.Black);
			GL.AddBorderFillModes(true, false);
			//assign coordinates system
			if (reference != null)
			{
				GL.AddCoordSys(reference.CoordSys);
			}

			//zeichne alle Objekte
			foreach (CAD_Data_Base cadobj in objectList)
			{
				// Types are tested in this order. Any other type, and text while FlagDrawText is
				// false, is skipped without error.
				if (cadobj is CAD_Line)
				{
					CAD_Line line = (CAD_Line)cadobj;
					displayObjectLine3D lineObj = GL.AddLine2D(line.StartVertex.X, line.StartVertex.Y, line.EndVertex.X, line.EndVertex.Y);
				}
				else
				if (cadobj is CAD_Arc)
				{
					CAD_Arc arc = (CAD_Arc)cadobj;
					GL.AddArc2D(arc.StartVertex.X, arc.StartVertex.Y, arc.EndVertex.X, arc.EndVertex.Y, arc.Radius);
				}
				else
				if (cadobj is CAD_Circle)
				{
					CAD_Circle circle = (CAD_Circle)cadobj;
					GL.AddCircle2D(circle.CenterVertex.X, circle.CenterVertex.Y, circle.Radius);
				}
				else
				if (cadobj is CAD_ConnectedCurve)
				{
					CAD_ConnectedCurve curve = (CAD_ConnectedCurve)cadobj;
					GL.AddConnectedCurve2D(tool.ConvertConnectedCurve(curve));
				}
				else
				if (cadobj is CAD_Polyline)
				{
					CAD_Polyline poly = (CAD_Polyline)cadobj;
					// Polylines are the only filled shapes, and fill is switched off again right
					// after so later primitives stay outline-only.
					GL.AddBorderFillModes(true, true);
					GL.AddPolyline2D(tool.ConvertPolyline(poly));
					GL.AddBorderFillModes(true, false);
				}
				else
				if (cadobj is CAD_Text && FlagDrawText)
				{
					CAD_Text text = (CAD_Text)cadobj;
					GL.AddText2D(text.TextString, text.InsertVertex.X, text.InsertVertex.Y, text.TextSize, text.TextAngle);
				}
			}

			//restore coordinates system
			if (reference != null)
			{
				GL.RemoveCoordSys();
			}
			FlagDrawText = true;
			return true;
		}
	}

	public class CommonDataSymbolCadDataObject : CommonDataSymbolEntryBase, SerializationInterface, garvotor_interface_drawable
	{
		private garvotor_interface_cadDataEntityBase internalObject = null;
		private string catalogName = "";
		private string symbolName = "";
		/// <summary>
		/// Defaults to true, and this value is kept when a version 1 stream, which lacks the flag,
		/// is read.
		/// </summary>
		private bool isGlobal = true;

		public CommonDataSymbolCadDataObject()
		{
		}
		public CommonDataSymbolCadDataObject(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
		{
			this.catalogName = catalog.CatalogName;
			this.symbolName = symbol.SymbolName;
			this.Name = symbol.SymbolName;
			this.isGlobal = catalog.IsGlobal;
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(2);
			if(cb.SerializationVersion == 2)
			{
				cb.AddString(ref catalogName);
				cb.AddString(ref symbolName);
				// The subclass fields are handled before the base name and comment.
				cb.AddBool(ref isGlobal);
			}
			else
			if (cb.SerializationVersion == 1)
			{
				cb.AddString(ref catalogName);
				cb.AddString(ref symbolName);
			}
			base.DefineSerializationData(cb);
		}

		public override bool drawObject(lorlaZa.localDisplayList GL)
		{
			return this.drawObject(GL, null);
		}

		public override bool drawObject(localDisplayList GL, CommonDataSymbolReference reference)
		{
			//Remark: to draw we need the transformation source

			if (internalObject == null)
			{
				//use a reference link object
				garvotor_interface_cadDataModelContainerSimple targetContainer = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleTempModel();
				// The catalog symbol is resolved once into the temp model container of the current
				// project's SymbolSource and cached in internalObject.
				CommonDataSymbolCatalogSelection targetCatalog = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(catalogName, isGlobal);
				CommonDataSymbolSelection targetSymbol = new CommonDataSymbolSelection(symbolName);
				internalObject = InterfaceModuleCAD.Instance.IF_CreateSymbolWithContainerConnection(targetContainer, targetCatalog, targetSymbol);
			}

			// If resolution gives null, nothing is drawn and false is returned, and the next call
			// tries to resolve again.
			if (internalObject != null)
			{
				if (reference != null)
				{
					GL.AddCoordSys(reference.CoordSys);
				}
				internalObject.drawObject(GL);
				if (reference != null)
				{
					GL.RemoveCoordSys();
				}
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
