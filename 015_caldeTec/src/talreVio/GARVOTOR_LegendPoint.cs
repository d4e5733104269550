/*
 * Draws a point style's legend entry from a catalogue symbol named by the style's backslash path.
 * When no reference can be built, it draws a unit-radius circle inside the 2-by-2 box instead.
 * SetSymbolReference resolves the path against the legend's symbol list; for CAD symbols it also
 * creates a CAD block bound to the legend's model container. drawSymbol calls SetSymbolReference
 * whenever the cached reference is null. The resolved reference is also written to and read from
 * the serialization stream.
 */
using System;
using fennoNor;
using GeometrieManager;
using lorlaZa;
using solsaBex;
using torvaRel;
using System.Drawing;
using ObreDex;
using telsaLor;
using caldero;

namespace talreVio
{
    public class GARVOTOR_LegendPoint : GARVOTOR_LegendSymbol
	{
		/// <summary>
		/// Stays null after a failed resolution, so drawSymbol retries on each draw and falls back
		/// to the circle in the meantime.
		/// </summary>
		private CommonDataSymbolReference _symbolReference;
		public GARVOTOR_LegendPoint()
		{
		}

		public GARVOTORStylePoint PointStyle
		{
			get 
			{
				GARVOTORStylePoint ret = Style as GARVOTORStylePoint;
				if (ret != null)
				{
					return ret;
				}
				return null;
			}
			set 
			{
				Style = value;
			}
		}
		
		public override string ToString()
		{
			return "Punktsymbol" + getNameConversion();
		}

		public override string GetText()
		{
			if (_textType == Styletext.Stilname)
			{
				return PointStyle.ToString();
			}
			else
			{
				return PointStyle.Kommentar;
			}			
		}

		public override void SetSymbolReference(talreVio.GARVOTOR_Legend currentLegend)
		{
			try
			{
				_symbolReference = CommonDataSymbolCatalogSelectionTool._Instance.CreateReferenceByGlobalSymbolPath(PointStyle.Symbol, currentLegend.SymboleList);

                if (_symbolReference.ReferencedSymbol is CommonDataSymbolCadDataObject)
				{
					garvotor_interface_cadDataModelContainerSimple container = currentLegend.GetSimpleModel();
					CommonDataSymbolCatalogSelection catalog = new CommonDataSymbolCatalogSelection();
					CommonDataSymbolSelection symbol = new CommonDataSymbolSelection();

					// Only a path with exactly two parts replaces the default empty selections:
					// the first part names the catalogue, the second the symbol.
					string[] pathParts = PointStyle.Symbol.Split('\\');

					if (pathParts.Length == 2)
					{
						catalog = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(pathParts[0], true);
						symbol = new CommonDataSymbolSelection(pathParts[1]);
					}
					
					garvotor_interface_cadDataEntityBase symbolUser = InterfaceModuleCAD.Instance.IF_CreateSymbolWithContainerConnection(container, catalog, symbol);
					if (symbolUser != null)
					{
						_symbolReference.InternalCadReference = (isl_interface_cadDataBlockReference2D)symbolUser;
					}
				}
			}
			catch
			{
				// Any exception during resolution discards the reference, so drawing falls back to
				// the circle.
				_symbolReference = null;
			}
		}

		protected override void drawSymbol(localDisplayList GL, bool isTemp)
		{
			GeoObjectPolygon gePolygon = new GeoObjectPolygon();
			// A chord of length 2 with radius 1 is a semicircle. The arc from (x, y+1) to (x+2,
			// y+1) and the arc back close into a circle centred at (x+1, y+1).
			bool created = gePolygon.AddArc(_startPoint.X, _startPoint.Y + 1.0, _startPoint.X + 2.0, _startPoint.Y + 1.0, 1.0, false, 5.0);
			gePolygon.AddArc(_startPoint.X + 2.0, _startPoint.Y + 1.0, _startPoint.X, _startPoint.Y + 1.0, 1.0, false, 5.0);

			GL.AddBorderFillModes(true, false);

			if (!isTemp)
			{
				GL.AddColorDef(Color.Black);
			}
			else
			{
				GL.AddColorDef(Color.Magenta);
				GL.StartHighlightMode(false);
			}

			if (_symbolReference == null)
            {
				SetSymbolReference(_parentLegend);
			}

			if (_symbolReference != null)
			{
				if(_symbolReference.InternalCadReference != null)
				{
					// A CAD reference without a parent container is attached to the legend's model
					// before it is drawn.
					if(_symbolReference.InternalCadReference.IF_GetParentContainer() == null)
					{
						_symbolReference.InternalCadReference.IF_SetParentContainer((isl_interface_cadDataModelContainerBase)_parentLegend.GetSimpleModel());
					}
				}
				_symbolReference.drawObject(GL);
				GL.SetConnectedObject(_symbolReference);
			}
			else
			{
				GL.AddPolyline2D(gePolygon, Options._Instance.TableLineWidth);
				GL.SetConnectedObject(gePolygon);
			}

			if (isTemp)
			{
				GL.StopHighlightMode();
			}
		}
		#region GARVOTOR_Implementation

		public override void DefineSerializationData(SerializationCallback cb)
		{
			base.DefineSerializationData(cb);
			// Streams below version 2 carry no symbol reference; the field is then left untouched
			// and drawSymbol resolves it on demand.
			if (cb.SerializationVersion >= 2)
			{
				cb.HandleVersion(1);
				_symbolReference = cb.AddObjectNullable<CommonDataSymbolReference>(_symbolReference);
			}
		}

		#endregion

		public override bool drawObject(localDisplayList GL)
		{
			return (drawMe(GL, false));
		}
	}
}
