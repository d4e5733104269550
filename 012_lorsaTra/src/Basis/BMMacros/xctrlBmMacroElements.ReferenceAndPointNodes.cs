using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Events;
using bridaVik.DataStructures;
using GeometrieManager;
using zendaZa;
using solvino.zalroRia.BMMacros;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors.CollectionEditor;
using fennoNor.garvotor_common;
using zalroRia;

namespace lorsaTra.Basis.BMMacros
{
	public partial class xctrlBmMacroElements : DevExpress.XtraEditors.XtraUserControl
	{
		#region Components

		#region Other Classes

		#region Base classes

		private sealed partial class BmMacroAxisReferenceLines
			: Element
		{
			#region IElement Members

			/// <summary>
			///    Gibt das Cell-Edit zurueck, one nichts passendes gefunden wird null.
			/// </summary>
			/// <param name="ctrl">   Das anfragende Control </param>
			/// <param name="column"> Die Spalte auf die es sich bezieht </param>
			/// <returns> Das Repository-Element oder <see langword="null" /> </returns>
			public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
			{
				// The Main column is read-only text and the Value column carries the add-axis
				// button. For any other column, null is returned and no custom editor is supplied.
				switch (column)
				{
					case Columns.Main:
						return ctrl.repositoryItemTextEditReadOnly;
					case Columns.Value:
						return ctrl.repositoryItemButtonEditAddAxisRef;
				}

				return null;
			}

			#endregion
		}

		/// <summary>
		/// Tree element for one linked axis polyline under the axis reference group. It mirrors the
		/// polyline and offers a button to remove the link.
		/// </summary>
		private sealed class BmMacroAxisReferenceLine
			: Element
		{
			public BmMacroAxisReferenceLine(xctrlBmMacroElements owner, BmMacroAxisReferenceLines parent,
				GeoObjectPolyline3D poly)
			{
				// Parent must be set before CreateNode, since the node is placed under
				// parent.Node.
				Parent = parent;
				Polyline = poly;
				var x = CreateNode(owner, parent.Node);
			}

			#region IElement Members

			/// <summary>
			///    Die Achsen-Polylinie.
			/// </summary>
			[Browsable(false)]
			public GeoObjectPolyline3D Polyline { get; }

			/// <summary>
			///    Die übergeordnete Gruppe.
			/// </summary>
			[Browsable(false)]
			public BmMacroAxisReferenceLines Parent { get; }

			/// <summary>
			///    Gibt das Root-Element
			///    (<see cref="BmMacroLineElement" />) für dieses Element zurück.
			/// </summary>
			public override BmMacroLineElement LineRootElement => Parent.LineRootElement;

			/// <summary>
			///    Der Name, der angezeigt wird.
			/// </summary>
			public override string Name
			{
				// The label is built from the number of entries in Polyline.PL each time it is
				// read. Assigned names are ignored.
				get => $"Achse mit {Polyline.PL.Count}m gelinked";
				set
				{
				}
			}

			/// <summary>
			///    Der anzuzeigende Wert.
			/// </summary>
			[Browsable(false)]
			public override Object Value
			{
				// Shows no value; the Value column only carries the remove button.
				get => null;
				set
				{
				}
			}

			/// <summary>
			///    Das verbundene Objekt.
			/// </summary>
			[Browsable(false)]
			public override object ConnectedObject => Polyline;

			/// <summary>
			///    Gibt das Cell-Edit zurueck, one nichts passendes gefunden wird null.
			/// </summary>
			/// <param name="ctrl">   Das anfragende Control </param>
			/// <param name="column"> Die Spalte auf die es sich bezieht </param>
			/// <returns> Das Repository-Element oder <see langword="null" /> </returns>
			public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
			{
				switch (column)
				{
					case Columns.Main:
						return ctrl.repositoryItemTextEditReadOnly;
					case Columns.Value:
						// The Value cell of a linked axis carries the remove editor, while the
						// group node uses the add editor for the same column.
						return ctrl.repositoryItemButtonEditRemoveAxisRef;
				}

				return null;
			}

			#endregion
		}

		/// <summary>
		///    Element zur Darstellung eines Stationswechsels
		///    einer <see cref="BmMacroLine" />. <br />
		///    Es kann in der Liste der Node sortiert werden.
		/// </summary>
		private sealed class BmMacroLineStationChange
			: Element
			, BmMacroLine.IStationChange
		{
			/// <summary>
			///    Einmalig aufzurufender Konstruktor.
			/// </summary>
			/// <param name="stationChange"> Der zu verwaltende Stationswechsel. </param>
			/// <param name="parent"> Der übergeordnete Knoten </param>
			/// <param name="owner">  Das zugehoerige <see cref="xctrlBmMacroElements" /> Control </param>
			public BmMacroLineStationChange(xctrlBmMacroElements owner,
				BmMacroLine.StationChangeIntersection stationChange, BmMacroLineStationChanges parent)
			{
				// StationChange and Parent are assigned before CreateNode, so the node is created
				// under the parent's node.
				StationChange = stationChange;
				Parent = parent;
				Node = CreateNode(owner, parent.Node);
			}

			#region IElement Members

			/// <summary>
			///    Die GUID des Elements. Wichtig für Referenz-Objekte.
			/// </summary>
			[Browsable(false)]
			public Guid Guid => StationChange.Guid;

			/// <summary>
			///    Der dieses Element beinhaltende Stationswechsel.
			/// </summary>
			[Browsable(false)]
			public BmMacroLine.StationChangeIntersection StationChange { get; }

			/// <summary>
			///    Die übergeordnete Verwaltung.
			/// </summary>
			[Browsable(false)]
			public BmMacroLineStationChanges Parent { get; }

			/// <summary>
			///    Gibt das Root-Element
			///    (<see cref="BmMacroLineElement" />) für dieses
			///    Element zurück.
			/// </summary>
			public override BmMacroLineElement LineRootElement => Parent.LineRootElement;

			/// <summary>
			///    Die Linie des Root-Elements.
			/// </summary>
			[Browsable(false)]
			public BmMacroLine Line => LineRootElement.Line;

			/// <summary>
			///    Der "Title" dieses Punktes.
			/// </summary>
			[ReadOnly(false), Editable(true)]
			public override string Name
			{
				// Unlike line points, a station change has an editable name stored on the
				// underlying StationChange.
				get => StationChange.Name;
				set => StationChange.Name = value;
			}

			/// <summary>
			///    Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn
			///    dieser erzwungen wird.
			/// </summary>
			[DisplayName("Orientierung")]
			[Description(
				"Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn dieser erzwungen wird.")]
			[Category("Konstruktion")]
			public BmMacroLine.UpReferenceModeChanges UpReferenceMode
			{
				get => StationChange.UpReferenceMode;
				set => StationChange.UpReferenceMode = value;
			}

			/// <summary>
			///    Der anzuzeigende Wert.
			/// </summary>
			[Browsable(false)]
			public override Object Value
			{
				// No value is shown in the tree cell; the properties are edited through the button
				// editor returned for the Value column.
				get => null;
				set { }
			}

			/// <summary>
			///    Das verbundene Objekt.
			/// </summary>
			public override object ConnectedObject => StationChange;

			#endregion

			/// <summary>
			///    Die Station, die auf der "vorderen" Seite dieses Punktes verwendet werden soll.
			///    Wenn leer, wird die aktuell gesetzte verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[DisplayName("Station"), Description(
				 "Die Station, die auf der \"vorderen\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet")]
			[Category("Davor")]
			public BmMacro.IStation StationPrev
			{
				get => StationChange.StationPrev;
				set => StationChange.StationPrev = value;
			}

			/// <summary>
			///    Die Station, die auf der "hinteren" Seite dieses Punktes verwendet werden soll.
			///    Wenn leer, wird die aktuell gesetzte verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[Description(
				 "Die Station, die auf der \"hinteren\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet"),
			 Category("Danach")]
			[DisplayName("Station")]
			public BmMacro.IStation StationNext
			{
				get => StationChange.StationNext;
				set => StationChange.StationNext = value;
			}

			/// <summary>
			///    Die Station, die nach der "hinteren" Seite dieses Punktes als Standard gesetzt
			///    werden soll.
			///    <br />
			///    Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte
			///    verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[DisplayName("Neue Standardstation"), Description(
				 "Die Station, die nach der \"hinteren\" Seite dieses Punktes als Standard gesetzt werden soll. Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte verwendet.")]
			public BmMacro.IStation StationNewDefault
			{
				get => StationChange.StationNewDefault;
				set => StationChange.StationNewDefault = value;
			}

			/// <summary>
			///    Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet.
			/// </summary>
			[Description(
				 "Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet"),
			 DisplayName("Folgeänderung"), TypeConverter(typeof(PropertyGridNested))]
			public BmMacroLine.FollowUpStationChange FollowUpStation
			{
				get => StationChange.FollowUpStation;
				set => StationChange.FollowUpStation = value;
			}

			/// <summary>
			///    Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor
			///    Referenz-Modus)
			/// </summary>
			[Category("Konstruktion"), Description(
				 "Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor Referenz-Modus)"),
			 DisplayName("Up-Vektor erzwingen")]
			public BmMacroLine.ForcedUpVectorModeChanges ForcedUpVector
			{
				get => StationChange.ForcedUpVector;
				set => StationChange.ForcedUpVector = value;
			}

			/// <summary>
			///    Ergänzende Variablenbelegung direkt am Startpunkt auf der "vorderen" bzw. linken Seite.
			///    <br />
			///    Die Werte dieser Variablen überschreiben in den Strukturen
			///    die in der Linie festgelegten Werte.
			/// </summary>
			[DisplayName("Funktionsänderung"), Category("Davor"), Description(
				 "Variablenüberschreibung, die auf der \"vorderen\" Seite dieses Punktes angewendet werden sollen")]
			public BmMacro.ExpressionOverrides OverridesPrev => StationChange.OverridesPrev;

			/// <summary>
			///    Ergänzende Variablenbelegung direkt am Startpunkt auf der "hinteren" bzw. rechten
			///    Seite.
			///    <br />
			///    Die Werte dieser Variablen überschreiben in den Strukturen
			///    die in der Linie festgelegten Werte.
			/// </summary>
			[Description(
				 "Variablenüberschreibung, die auf der \"hinteren\" Seite dieses Punktes angewendet werden sollen"),
			 DisplayName("Funktionsänderung"), Category("Danach")]
			public BmMacro.ExpressionOverrides OverridesNext => StationChange.OverridesNext;

			/// <summary>
			///    Gibt das Cell-Edit zurueck, one nichts passendes gefunden wird null.
			/// </summary>
			/// <param name="ctrl">   Das anfragende Control </param>
			/// <param name="column"> Die Spalte auf die es sich bezieht </param>
			/// <returns> Das Repository-Element oder <see langword="null" /> </returns>
			public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
			{
				// Only the Value column gets a custom editor. The Main column returns null, so no
				// read-only text editor is assigned to it here.
				switch (column)
				{
					case Columns.Value:
						return ctrl.repositoryItemButtonEditEditStationChange;
				}

				return null;
			}
		}

		/// <summary>
		///    Element zur Darstellung eines Stations-Punktes (LinePoint)
		///    einer <see cref="BmMacroLine" />. <br />
		///    Es kann in der Liste der Node sortiert werden.
		/// </summary>
		private sealed class BmMacroLinePoint
			: Element
			, BmMacroLine.IStationChange
		{
			/// <summary>
			///    Einmalig aufzurufender Konstruktor.
			/// </summary>
			/// <param name="point"> Der zu verwaltende Punkt. </param>
			/// <param name="parent"> Der übergeordnete Knoten </param>
			/// <param name="owner">  Das zugehoerige <see cref="xctrlBmMacroElements" /> Control </param>
			public BmMacroLinePoint(xctrlBmMacroElements owner, BmMacroLine.LinePoint point, BmMacroLinePoints parent)
			{
				// The point and parent must be set before CreateNode, since the node is built
				// under the parent's node.
				LinePoint = point;
				Parent = parent;
				CreateNode(owner, parent.Node);
			}

			#region IElement Members

			/// <summary>
			///    Der dieses Element beinhaltende Stations-Punkt.
			/// </summary>
			[Browsable(false)]
			public BmMacroLine.LinePoint LinePoint { get; set; }

			/// <summary>
			///    Die übergeordnete Verwaltung.
			/// </summary>
			[Browsable(false)]
			public BmMacroLinePoints Parent { get; }

			/// <summary>
			///    Macht diesen Punkt zum fokussierten Knoten, so dass Eigenschaften und Hervorhebung ihn zeigen.
			/// </summary>
			public void Apply()
			{
				Node.TreeList.FocusedNode = Node;
			}

			/// <summary>
			///    Gibt das Root-Element
			///    (<see cref="BmMacroLineElement" />) für dieses Element zurück.
			/// </summary>
			public override BmMacroLineElement LineRootElement => Parent.LineRootElement;

			/// <summary>
			///    Die Linie des Stations-Punktes.
			/// </summary>
			[Browsable(false)]
			public BmMacroLine Line => LinePoint.Line;

			/// <summary>
			///    Der "Title" dieses Punktes. ReadOnly
			/// </summary>
			public override string Name
			{
				// The title is fixed and the setter discards input, so renaming in the tree has no
				// effect.
				get => "<Stationswechsel>";
				set { }
			}

			/// <summary>
			///    Der anzuzeigende Wert.
			/// </summary>
			[Browsable(false)]
			public override Object Value
			{
				get => LinePoint;
				// The value is the LinePoint itself, so assigning it replaces which point this
				// element edits. The cast throws for any other type.
				set => LinePoint = (BmMacroLine.LinePoint)value;
			}

			/// <summary>
			///    Das verbundene Objekt.
			/// </summary>
			[Browsable(false)]
			public override object ConnectedObject => LinePoint;

			/// <summary>
			///    Der X-Wert des Punktes.
			/// </summary>
			[DisplayName("X"), Category("Punkt")]
			public Double X
			{
				// X, Y and Z write straight into the point's coordinates, so edits in the property
				// grid change the line geometry directly.
				get => LinePoint.Point.X;
				set => LinePoint.Point.X = value;
			}

			/// <summary>
			///    Der Y-Wert des Punktes.
			/// </summary>
			[DisplayName("Y"), Category("Punkt")]
			public Double Y
			{
				get => LinePoint.Point.Y;
				set => LinePoint.Point.Y = value;
			}

			/// <summary>
			///    Der Z-Wert des Punktes.
			/// </summary>
			[DisplayName("Z"), Category("Punkt")]
			public Double Z
			{
				get => LinePoint.Point.Z;
				set => LinePoint.Point.Z = value;
			}

			/// <summary>
			///    Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn
			///    dieser erzwungen wird.
			/// </summary>
			[DisplayName("Orientierung")]
			[Description(
				 "Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn dieser erzwungen wird.")]
			[Category("Konstruktion")]
			public BmMacroLine.UpReferenceModeChanges UpReferenceMode
			{
				get => LinePoint.UpReferenceMode;
				set => LinePoint.UpReferenceMode = value;
			}

			/// <summary>
			///    Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor
			///    Referenz-Modus)
			/// </summary>
			[Category("Konstruktion")]
			[Description(
				 "Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor Referenz-Modus)")]
			[DisplayName("Up-Vektor erzwingen")]
			public BmMacroLine.ForcedUpVectorModeChanges ForcedUpVector
			{
				get => LinePoint.ForcedUpVector;
				set => LinePoint.ForcedUpVector = value;
			}

			/// <summary>
			///    Die Station, die auf der "vorderen" Seite dieses Punktes verwendet werden soll.
			///    Wenn leer, wird die aktuell gesetzte verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[DisplayName("Station"), Description(
				 "Die Station, die auf der \"vorderen\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet")]
			[Category("Davor")]
			public BmMacro.IStation StationPrev
			{
				get => LinePoint.StationPrev;
				set => LinePoint.StationPrev = value;
			}

			/// <summary>
			///    Die Station, die auf der "hinteren" Seite dieses Punktes verwendet werden soll.
			///    Wenn leer, wird die aktuell gesetzte verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[Description(
				 "Die Station, die auf der \"hinteren\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet"),
			 Category("Danach"), DisplayName("Station")]
			public BmMacro.IStation StationNext
			{
				get => LinePoint.StationNext;
				set => LinePoint.StationNext = value;
			}

			/// <summary>
			///    Die Station, die nach der "hinteren" Seite dieses Punktes als Standard gesetzt
			///    werden soll.
			///    Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte
			///    verwendet <see cref="BmMacro.ActiveStation" />.
			/// </summary>
			[DisplayName("Neue Standardstation"), Description(
				 "Die Station, die nach der \"hinteren\" Seite dieses Punktes als Standard gesetzt werden soll. Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte verwendet.")]
			public BmMacro.IStation StationNewDefault
			{
				get => LinePoint.StationNewDefault;
				set => LinePoint.StationNewDefault = value;
			}

			/// <summary>
			///    Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet.
			/// </summary>
			[Description(
				 "Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet"),
			 TypeConverter(typeof(PropertyGridNested)), DisplayName("Folgeänderung")]
			public BmMacroLine.FollowUpStationChange FollowUpStation
			{
				get => LinePoint.FollowUpStation;
				set => LinePoint.FollowUpStation = value;
			}

			/// <summary>
			///    Der Guid des Punktes
			/// </summary>
			[Browsable(false)]
			public Guid Guid => LinePoint.Guid;

			/// <summary>
			///    Ergänzende Variablenbelegung direkt am Startpunkt auf der "vorderen" bzw. linken Seite.
			///    <br />
			///    Die Werte dieser Variablen überschreiben in den Strukturen
			///    die in der Linie festgelegten Werte.
			/// </summary>
			[DisplayName("Funktionsänderungen"), Category("Davor"), Description(
				 "Variablenüberschreibung, die auf der \"vorderen\" Seite dieses Punktes angewendet werden sollen")]
			public BmMacro.ExpressionOverrides OverridesPrev => LinePoint.OverridesPrev;

			/// <summary>
			///    Ergänzende Variablenbelegung direkt am Startpunkt auf der "hinteren" bzw. rechten
			///    Seite.
			///    <br />
			///    Die Werte dieser Variablen überschreiben in den Strukturen
			///    die in der Linie festgelegten Werte.
			/// </summary>
			[Description(
				 "Variablenüberschreibung, die auf der \"hinteren\" Seite dieses Punktes angewendet werden sollen"),
			 Category("Danach"), DisplayName("Funktionsänderungen")]
			public BmMacro.ExpressionOverrides OverridesNext => LinePoint.OverridesNext;

			/// <summary>
			///    Gibt das Cell-Edit zurueck, one nichts passendes gefunden wird null.
			/// </summary>
			/// <param name="ctrl">   Das anfragende Control </param>
			/// <param name="column"> Die Spalte auf die es sich bezieht </param>
			/// <returns> Das Repository-Element oder <see langword="null" /> </returns>
			public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
			{
				switch (column)
				{
					case Columns.Main:
						return ctrl.repositoryItemTextEditReadOnly;
					case Columns.Value:
						return ctrl.repositoryItemButtonEditLinePoint;
				}

				return null;
			}

			#endregion
		}

		/// <summary>
		/// Tree element for the start station of a line. It holds no data of its own and reads and
		/// writes through to Parent.Line.
		/// </summary>
		private sealed class BmMacroLineBorderStation
			: Element
		{
			/// <summary>
			///    Einmalig aufzurufender Konstruktor.
			/// </summary>
			/// <param name="owner"> Das zugehoerige <see cref="xctrlBmMacroElements" /> Control </param>
			/// <param name="parent"> Der übergeordnete Knoten </param>
			public BmMacroLineBorderStation(xctrlBmMacroElements owner, BmMacroLineElement parent)
			{
				Parent = parent;
				var x = CreateNode(owner, parent.Node);
			}

			#region IElement Members

			/// <summary>
			///    Der übergeordnete Knoten.
			/// </summary>
			[Browsable(false)]
			public BmMacroLineElement Parent { get; }

			/// <summary>
			///    Die im übergeordneten Objekt aufgeführte Station.
			/// </summary>
			[Browsable(false)]
			public BmMacro.Station Station => Parent.Line.StartStation;

			/// <summary>
			///    Gibt das Root-Element
			///    (<see cref="BmMacroLineElement" />) für dieses Element zurück.
			/// </summary>
			public override BmMacroLineElement LineRootElement => Parent.LineRootElement;

			/// <summary>
			///    Der Titel der Station.
			/// </summary>
			public override string Name
			{
				get => "<Station>";
				set { }
			}


			/// <summary>
			///    Der bearbeitbare/anzuzeigende Wert.
			/// </summary>
			[Browsable(false)]
			public override Object Value
			{
				get => Station;
				// Setting the value replaces the start station of the parent line, and the getter
				// reads the same property. The cast throws if anything other than a
				// BmMacro.Station is passed in.
				set => Parent.Line.StartStation = (BmMacro.Station)value;
			}

			/// <summary>
			///    Gibt das Cell-Edit zurueck, one nichts passendes gefunden wird null.
			/// </summary>
			/// <param name="ctrl">   Das anfragende Control </param>
			/// <param name="column"> Die Spalte auf die es sich bezieht </param>
			/// <returns> Das Repository-Element oder <see langword="null" /> </returns>
			public override RepositoryItem GetNodeCellEdit(xctrlBmMacroElements ctrl, Columns column)
			{
				switch (column)
				{
					// The name column is read-only; only the Value column allows choosing a
					// station.
					case Columns.Main:
						return ctrl.repositoryItemTextEditReadOnly;
					case Columns.Value:
						// The station list is refilled from the line's macro every time this
						// editor is requested, so stations added or renamed since the last request
						// show up in the combo box.
						ctrl.UpdateStationCombobox(Parent.Line.Macro);
						return ctrl.repositoryItemComboBoxStations;
				}

				return null;
			}

			#endregion
		}

		#endregion

		private sealed partial class PostEffectCollectionEditor
			: CollectionEditorForm
		{
			/// <summary>
			/// The control and the effects collection are kept so that editors and handlers can
			/// reach the macro data after construction.
			/// </summary>
			private readonly xctrlBmMacroElements                             _control;
			private readonly BmMacroLine.PostTriangulationEffects             _effectsCollection;
			private readonly RepositoryItemButtonEdit                         _repositoryItemTriangulation;
			private readonly RepositoryItemButtonEdit                         _repositoryItemLine;
			private readonly RepositoryItemButtonEdit                         _repositoryItemApplicables;
			private readonly RepositoryItemComboBox                           _repositoryItemApplicable;

			/// <summary>
			///    Erstellt den Editor für die Nachbearbeitungs-Effekte der Triangulation.
			/// </summary>
			public PostEffectCollectionEditor(xctrlBmMacroElements control,
				BmMacroLine.PostTriangulationEffects effectsCollection)
				: base(effectsCollection, effectsCollection.Effects, null)
			{
				_control           = control;
				_effectsCollection = effectsCollection;

				// With the text editor disabled, the value can only be changed through the button
				// handler; typing into the cell is not possible.
				_repositoryItemTriangulation = new RepositoryItemButtonEdit()
				{
					TextEditStyle = TextEditStyles.DisableTextEditor
				};
				// The default buttons are removed first, so the Plus button added next is the only
				// one shown.
				_repositoryItemTriangulation.Buttons.Clear();
				var gridButtonSelectTriangulation = _repositoryItemTriangulation.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
				_repositoryItemTriangulation.ButtonClick += RepositoryItemTriangulation_ButtonClick;

				_repositoryItemLine = new RepositoryItemButtonEdit()
				{
					TextEditStyle = TextEditStyles.DisableTextEditor
				};
				_repositoryItemLine.Buttons.Clear();
				var gridButtonSelectLine = _repositoryItemLine.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
				_repositoryItemLine.ButtonClick += OnCutOutSourceButtonPressed;

				_repositoryItemApplicables = new RepositoryItemButtonEdit()
				{
					TextEditStyle = TextEditStyles.DisableTextEditor
				};
				_repositoryItemApplicables.Buttons.Clear();
				var gridButtonSelectApplicables = _repositoryItemApplicables.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
				// The display text is computed per cell, so the count follows edits without the
				// item being rebuilt.
				_repositoryItemApplicables.CustomDisplayText += delegate(object s, CustomDisplayTextEventArgs e)
				{
					// The cell shows the number of referenced targets instead of the list's own
					// text, for example "3" for three targets. The value is cast to IList, so this
					// editor only fits list-valued fields.
					e.DisplayText = ((System.Collections.IList)e.Value).Count.ToString();
				};
				_repositoryItemApplicables.ButtonClick += OnApplicableVolumesButtonPressed;

				// One combo box instance is shared by all embankment rows; its items are replaced
				// each time a row asks for it.
				_repositoryItemApplicable = new RepositoryItemComboBox
				{
					TextEditStyle = TextEditStyles.DisableTextEditor
				};
			}

			/// <summary>
			/// Adding is always allowed; what gets created is decided in InstantiateObject.
			/// </summary>
			protected override bool EnableAdd => true;

			protected override Object InstantiateObject()
			{
				// These instances serve both as the choices shown to the user and as the result:
				// the selected object itself is returned as the new effect. Guid.Empty is the
				// identifier they start with.
				BmMacroLine.IPostTriangulationEffect[] types =
				{
					new BmMacroLine.PostTriangulationIntersection(_effectsCollection, "Intersection", Guid.Empty),
					new BmMacroLine.PostTriangulationCutOut(_effectsCollection, "Cut Out", Guid.Empty)
				};
				// Only the TypeName column is shown, so the user picks by effect kind alone.
				// Cancelling returns null instead of a new object.
				if (!ReusableSelectionGrid.TrySelectSingle(types, "Triangulationsart auswählen", out var selected, this,
					    c => c.Visible = c.FieldName == "TypeName"))
					return null;
				return selected;
			}

			protected override void propertyGridControl1_CustomRecordCellEdit(object sender,
				GetCustomRowCellEditEventArgs e)
			{
				// The editor is chosen by the effect that owns the row, not by the row itself. The
				// same field name, such as "SourceGuid", gets a different picker depending on
				// whether the parent is an intersection or a cut-out.
				var t = e.Row.ParentRow.Properties.Value;
				switch (t)
				{
					case BmMacroLine.PostTriangulationIntersection:
						switch (e.Row.Properties.FieldName)
						{
							case "SourceGuid":
								e.RepositoryItem = _repositoryItemTriangulation;
								break;
							case "TargetGuid":
								e.RepositoryItem = _repositoryItemApplicables;
								break;
						}
						break;
					case BmMacroLine.PostTriangulationCutOut:
						switch (e.Row.Properties.FieldName)
						{
							case "SourceGuid":
								e.RepositoryItem = _repositoryItemLine;
								break;
							case "TargetGuid":
								e.RepositoryItem = _repositoryItemApplicables;
								break;
						}
						break;
					case BmMacroLine.PostTriangulationEmbankment postTriangulationEmbankment:
						switch (e.Row.Properties.FieldName)
						{
							case "GuidApplicables":
								// Items are cleared and refilled inside BeginInit/EndInit, so the
								// combo box is rebuilt once with the macro's current volumes
								// instead of once per added item.
								_repositoryItemApplicable.BeginInit();
								_repositoryItemApplicable.Items.Clear();
								// The list is taken from the macro of the line that owns this
								// embankment, so only volumes of that macro can be chosen.
								_repositoryItemApplicable.Items.AddRange(postTriangulationEmbankment.Parent.Line.Macro.Volumes
									.Values.ToList());
								_repositoryItemApplicable.EndInit();
								e.RepositoryItem = _repositoryItemApplicable;
								break;
						}
						break;
					default:
						// Every effect type that can appear in the grid must have a case here; any
						// other parent value throws whenever a cell editor is requested.
						throw new InvalidOperationException();
				}
			}

			private void RepositoryItemTriangulation_ButtonClick(object s, ButtonPressedEventArgs e)
			{
				var fr     = propertyGridControl1.FocusedRow;
				var parent = fr.ParentRow;
				var t      = parent.Properties.Value;
				// The triangulation button is only attached to "SourceGuid" rows of intersections,
				// so the focused row's parent is expected to be a PostTriangulationIntersection;
				// anything else throws.
				if (!(t is BmMacroLine.PostTriangulationIntersection intergeo))
					throw new InvalidOperationException();

				// Volumes are fetched from the default storage on every click rather than cached,
				// so newly created bodies are included.
				var instance  = VolumeObjectStorage.Default;
				var volumes   = instance.FetchItemsOfAllTypes();
				var volumeModels = volumes.Select(x => new Model(x, x.Name, x.Guid, "Volumenkörper (Kanal/Trasse)"));

				// Layers are taken from the running surface module instance each time the button
				// is clicked, so the list reflects the layers loaded at that moment.
				var planLayerViewModels = bridaVik.dgmModuleInterface._Instance.GetHorizonList().Select(x => new Model(x, x.GetIdentificationName(), x.GetID().GetGUID(), "Fläche (Schicht)"));

				// Volumes come first in the list and surface layers after them. Both are mapped to
				// the same Model shape so that one selection grid can offer both kinds of source.
				var models = volumeModels.Concat(planLayerViewModels);
				// If the selection is cancelled, the method returns before anything is assigned,
				// and the effect keeps its previous source.
				if (!ReusableSelectionGrid.TrySelectSingle(models, "Schnitt erzeugen mit", out var selected, this,
					    c => c.Width = 30))
					return;
				// Only the source reference is stored, as a Guid; the volume or layer object
				// itself is not kept. RefreshAllProperties makes the grid show the new value at
				// once.
				intergeo.SourceGuid = selected.Guid;
				propertyGridControl1.RefreshAllProperties();
			}
		}

		#endregion


		#endregion
	}
}
