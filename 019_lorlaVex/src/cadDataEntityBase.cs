/*
 * Base class for CAD entities. It holds an outline color, a fill color, a fill flag and a layer
 * reference, serializes them by version, and offers the shared steps for drawing, transforming and
 * removal. drawObject sets colors and line width on the display list, then calls the virtual
 * drawCadObject. Overrides of drawCadObject first call SetEntityDrawingData, which resolves the
 * layer and reports whether drawing may go on. Transform and TransformProject both lead to the
 * virtual transformCadObject. The file also holds a deprecated named entity and two curve bases
 * that add only a version step.
 */
using System;
using System.Drawing;

using lorlaZa;
using jaldavex;
using ralvelin;
using fennoNor.garvotor_system.Attributes;


using solsaBex;
using caldero;
using GeometrieManager;
using galnono;

namespace lorlaVex
{
	public class cadDataEntityBase : cadDataObjectBase, garvotor_interface_drawable, garvotor_interface_transformable, garvotor_interface_remove, garvotor_interface_cadDataEntityBase, garvotor_interface_dwgdxf_CURRENT
	{
		public Color EntityColor = Color.Black;
		public Color FillColor = Color.Black;
		public bool IsFilled = false;
		public cadDataLayerDefinition currentLayer = null;

		public cadDataObjectIDReference layerRefID = new cadDataObjectIDReference();
		public cadDataCollectionEntity ParentCollection = null;
		private cadDataLayerDefinition StandardLayer = null;

		public cadDataEntityBase()
		{
		}

		/// <summary>
		/// Returns "0" until SetEntityDrawingData has resolved a layer into currentLayer.
		/// </summary>
		public string IF_DwgDxf_GetObjectLayerName()
		{
			var result = "0";
			if(currentLayer != null)
			{
				result = currentLayer.Name;
			}
			return result;
		}

		/// <summary>
		/// Always returns true, and nothing is removed when there is no parent collection. With a
		/// parent, the entity is taken out of the parent's list through the undo system and the
		/// view is redrawn.
		/// </summary>
		public bool RemoveObject(garvotor_interface_remove_data data)
		{
			var result = true;
			if(ParentCollection != null)
			{
				var il = ParentCollection.GetEntityList();
				UndoBaseSolution._Instance.RemoveFromList(this, il, "");
				cadDataConnection._Instance.GetDrawDataBuffer().Redraw();
			}
			return result;
		}

		public bool IsRemoveableObject()
		{
			return true;
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			// Version 3 stores the layer reference, both colors and the fill flag, while version 2
			// stores only the layer reference. Version 1 data reads nothing here, so the field
			// defaults stay.
			cb.HandleVersion(3);

			if(cb.SerializationVersion == 3)
			{
				layerRefID = cb.AddObjectNullable(layerRefID);
				EntityColor = cb.AddColor(EntityColor);
				FillColor = cb.AddColor(FillColor);
				cb.AddBool(ref IsFilled);
			}
			else if(cb.SerializationVersion == 2)
			{
				layerRefID = cb.AddObjectNullable(layerRefID);
			}
			base.DefineSerializationData(cb);
		}

		// ##################################################################

		#region garvotor_interface_drawable Members

		// must implement this to properly support drawing functionality

		public bool drawObject(localDisplayList GL)
		{
			// Override gobal surface attributes

			if(IsFilled == false)
			{
				// Without fill only the outline color is set, and with fill both colors are set.
				GL.AddColorDef(EntityColor);
			}
			else
			{
				GL.AddColorDef(EntityColor, FillColor);
			}
			GL.AddLineWidth(0.010);

			// setup global Attributes
			GL.AddAdaptiveModesOff();

			// isVisible always returns true, so drawCadObject runs on every call with a new
			// context that holds this display list.
			if(isVisible())
			{
				cadDataModelContainerDrawContext myDrawContext = new cadDataModelContainerDrawContext();
				myDrawContext.InternalGL = GL;
				drawCadObject(myDrawContext);
			}
			return true;
		}

		public virtual void drawCadObject(cadDataModelContainerDrawContext drawContext)
		{
		}

		/// <summary>
		/// Returns true when drawing may go on. It returns true at once when there is no context or
		/// container, and false only when the resolved layer is hidden.
		/// </summary>
		public bool SetEntityDrawingData(cadDataModelContainerDrawContext drawContext)
		{
			var allowDrawing = true;

			if(drawContext != null)
			{
				if(drawContext.InternalContainer != null)
				{
					drawContext.InternalGL.AddColorDef(EntityColor, FillColor);
					drawContext.InternalGL.AddBorderFillModes(true, IsFilled);

					var myLayerRef = layerRefID.GetOriginal(drawContext.InternalContainer);
					// A missing layer falls back to layer "0", which is looked up once, registered
					// and cached in StandardLayer. The entity's reference is then pointed at it.
					// If there is no layer "0", drawing is allowed without a layer.
					if(myLayerRef == null)
					{
						if(StandardLayer == null)
						{
							StandardLayer = ((cadDataModelContainerSimple)drawContext.InternalContainer).GlobalLayerCollection.GetLayerByName("0");
							if(StandardLayer == null)
							{
								return allowDrawing;
							}
							drawContext.InternalContainer.CallObjectRegistration(StandardLayer);
						}

						layerRefID.InternalID = StandardLayer.objectID.InternalID;
						myLayerRef = StandardLayer;

					}

					if(myLayerRef is cadDataLayerDefinition)
					{
						currentLayer = (cadDataLayerDefinition)myLayerRef;
						// The usage counter rises on every call, so each draw counts as one more
						// use.
						currentLayer.IncreaseUsageCounter();

						if(currentLayer.IsVisible == false)
						{
							allowDrawing = false;
						}
					}
				}
			}
			return allowDrawing;
		}

		public void ResetEntityDrawingData(cadDataModelContainerDrawContext drawContext)
		{
		}



		#endregion

		#region garvotor_interface_transformable Members

		/// <summary>
		/// Both transform entry points call the same virtual, so subclasses override only
		/// transformCadObject.
		/// </summary>
		public void Transform(transformationDefinitionBase transform)
		{
			transformCadObject(transform);
		}

		public void TransformProject(transformationDefinitionBase transform)
		{
			transformCadObject(transform);
		}

		public virtual void transformCadObject(transformationDefinitionBase transform)
		{
		}

		#endregion

		/// <summary>
		/// Returns null unless a subclass supplies property data.
		/// </summary>
		public virtual graphicInteractivePropertyDataBase GetCadPropertyData()
		{
			return null;
		}

		private bool isVisible()
		{
			var result = true;
			return result;
		}


	}


	/// <summary>
	/// Marked as deprecated. It only adds a name, which is stored before the base entity data.
	/// </summary>
	[OrphanedAttribute(OrphanedAttribute.TypeStatus.Deprecated)]
	public class cadDataNamedEntityBase : cadDataEntityBase
	{
		string internalName = string.Empty;

		public cadDataNamedEntityBase()
		{
		}

		public string InternalName
		{
			set { internalName = value; }
			get { return internalName; }
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			cb.AddString(ref internalName);

			base.DefineSerializationData(cb);
		}
	}


	/// <summary>
	/// Adds no data of its own, only a version 1 step before the base entity data, and the 2D curve
	/// base below does the same.
	/// </summary>
	public class cadDataCurveBase : cadDataEntityBase
	{

		public cadDataCurveBase()
		{
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			base.DefineSerializationData(cb);
		}
	}


	public class cadDataCurveBase2D : cadDataCurveBase
	{
		public cadDataCurveBase2D()
		{
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			base.DefineSerializationData(cb);
		}
	}



}
