/*
 * Validates and runs the stake-point calculation of this control. checkValidInput marks every
 * missing input through the error provider, and the calculate button then hands distance, station
 * range, interval and point numbering to the axis manager before giving each generated point a
 * height. The height comes from calculatePointHeight in one of three modes, chosen by the height
 * combo box, whose selection also switches which layout group is shown. calculatePointHeight reads
 * the field currentPointDistanceToAxis, so the calculate loop sets that field before each call.
 * Further handlers pick stations interactively, fill the EasyRQ horizon and 3D line combo boxes,
 * and pass the result points to a PDF, point groups or a line group.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using static AchsManager.Data;
using torvaRel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using quaveNia;
using briraVik;
using System.IO;
using WelvaNix;


namespace lorsaTra
{
    public partial class xctrlEasyAMAbsteckpunkte : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A slope error returns false before any field is checked. Otherwise every missing field
        /// gets its own marker, and the result is false if any marker is set, so the user sees all
        /// gaps at once.
        /// </summary>
        private bool checkValidInput()
        {
            if (hasSlopeError)
            {
                garvotorMessageBox.ShowMessage("Berechnungen dürfen nicht zur Nachlängsneigungen am unmittelbaren Ende der letzten Bauklasse " +
                "führen","Info");
                return false;

            }
			// Clearing first keeps markers from an earlier check out of the HasErrors test at the
			// end.
			dxErrorProviderAbsteckpunkte.ClearErrors();
			if (xctrlPunktwerteAuswahl1.GetCurrentPointgroup() == null)
				dxErrorProviderAbsteckpunkte.SetError(textEditAbstand, " Es muss eine Punktgruppe für die Absteckpunkte ausgewählt werden. ");
			// Only the two named distance kinds are accepted; any other text, including an empty
			// one, is marked as a missing choice.
			if (comboBoxEditAbstandsart.Text == "Abstand zur Sollachse")
			{
				if (textEditAbstand.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(textEditAbstand, " Wenn Sie die Berechnungsart 'Abstand zur Sollachse' verwenden, dann muss hier ein numerischer Wert eingegeben werden " +
						"der den Abstand der Absteckpunkte zur Sollachse angibt");
			}
			else if(comboBoxEditAbstandsart.Text== "Abstand zum Fahrtwegrand")
			{
				if(comboBoxEditSpurbreiten.Text.Trim()=="")
				{
					dxErrorProviderAbsteckpunkte.SetError(comboBoxEditSpurbreiten," Wenn Sie die Berechnungsart 'Abstand zum Fahrtwegrand' verwenden, dann muss hier ein Eintrag " +
						"vorgenommen werden, der die von den Absteckpunkten zu berücksichtigende Fahrtwegbreite angibt");
				}
			}
			else
			{
				dxErrorProviderAbsteckpunkte.SetError(comboBoxEditAbstandsart,"Die Angabe, welche Art der Abstandsberechnung verwendet werden soll, fehlt");
			}
			// Only emptiness is checked here; non-numeric text passes and reaches double.Parse in
			// the calculate handler.
			if (textEditVonStation.Text.Trim() == "")
				dxErrorProviderAbsteckpunkte.SetError(textEditVonStation, "Die Angabe, bei welcher Station die Berechnung beginnen soll, fehlt");
			if (textEditBisStation.Text.Trim() == "")
				dxErrorProviderAbsteckpunkte.SetError(textEditBisStation, "Die Angabe, bei welcher Station die Berechnung enden soll, fehlt");
			if (textEditIntervall.Text.Trim() == "")
				dxErrorProviderAbsteckpunkte.SetError(textEditIntervall, "Die Angabe des Stationsintervalls bei dem die Absteckpunkte erzeugt werden soll, fehlt");

			// The chosen method's text is compared, as calculatePointHeight compares SelectedItem.
			if (comboBoxEditBerechnungsartHöhe.Text == "EasyRQ")
			{
				if (lookUpEditRQSelect.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(lookUpEditRQSelect, "Wenn Sie die Berechnungsart 'EasyRQ Abfrage der Höhe' verwenden dann muss hier der Eintrag " +
						"zur Auswahl des Bezugsobjektes gemacht werden.");
				if (comboBoxEditRQHorizonte.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(comboBoxEditRQHorizonte, "Wenn Sie die Berechnungsart 'EasyRQ Abfrage der Höhe' verwenden dann muss hier der Eintrag " +
						"zur Auswahl des Entwurfshorizontes von EasyRQ gemacht werden.");
				if (textEditRQElevationValue.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(textEditRQElevationValue, "Wenn Sie die Berechnungsart 'EasyRQ Abfrage der Höhe' verwenden dann muss hier der Eintrag " +
						"zur Festlegung des Offsetwertes für alle Absteckpunkte gemacht werden.");
			}

			if (comboBoxEditBerechnungsartHöhe.Text == "Höhen-Gradienten")
			{
				if (lookUpEditGradienten.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(lookUpEditGradienten, "Wenn Sie die Berechnungsart 'Höhen-Gradienten' verwenden dann muss hier der Eintrag " +
						"zur Auswahl des Gradienten gemacht werden.");
				if (textEditGradientElevationOffset.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(textEditGradientElevationOffset, "Wenn Sie die Berechnungsart 'Höhen-Gradienten' verwenden dann muss hier der Eintrag " +
						"zur Festlegung des Offsetwertes für die Berechnung der Elevationswerte gemacht werden.");

			}

			if (comboBoxEditBerechnungsartHöhe.Text == "3D Linien-Entfernung")
			{
				if (comboBoxEdit3DLinie.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(comboBoxEdit3DLinie, "Wenn Sie die Berechnungsart '3D Linie' verwenden dann muss hier der Eintrag " +
						"zur Auswahl der Linie gemacht werden.");
				if (textEdit3DLinieHoehenunterschied.Text.Trim() == "")
					dxErrorProviderAbsteckpunkte.SetError(textEdit3DLinieHoehenunterschied, "Wenn Sie die Berechnungsart '3D Linie' verwenden dann muss hier der Eintrag " +
						"zur Festlegung des Offsetwertes für die Berechnung der Elevationswerte gemacht werden.");

			}

			if (dxErrorProviderAbsteckpunkte.HasErrors)
				return false;
			return true;
		}

		public CommonDataNamedPointGroupInternal MainPointGroup()
		{
			return xctrlPunktwerteAuswahl1.GetCurrentPointgroup();
		}

		public CommonDataNamedPointGroupInternal SecondaryPointGroup()
		{
			return xctrlPunktwerteAuswahl2.GetCurrentPointgroup();
		}


		/// <summary>
		/// Empty text counts as 0. Any other text goes through double.Parse, so non-numeric input
		/// throws a FormatException rather than falling back to 0.
		/// </summary>
		public double SecondaryPointDistance()
		{
			if(textEditLotrechtVerlängern.Text !="")
				return double.Parse(textEditLotrechtVerlängern.Text);
			return 0;
		}
		/// <summary>
		/// Same rule as SecondaryPointDistance: empty means 0, and anything else must parse as a
		/// number.
		/// </summary>
		public double SecondaryPointHeight()
		{
			if (textEditLotrechtDeltaZ.Text != "")
				return double.Parse(textEditLotrechtDeltaZ.Text);
			return 0;
		}

		private void simpleButtonSelectStation_Click(object sender, EventArgs e)
		{
            // A NaN result returns early and leaves the start station field as it was.
            double retVal = AchsManager.Fachkonzept._Instance.SelectStationFree(currentAxisObject,
                    AchsManager.Resources.Language.getString(279));
			if (double.IsNaN(retVal))
				return;
			textEditVonStation.EditValue = retVal;
			return;
		}

		private void simpleButtonSelectBisStation_Click(object sender, EventArgs e)
		{
           

            // Same pattern as the start station, for the end station field, with its own prompt
            // text.
            double retVal = AchsManager.Fachkonzept._Instance.SelectStationFree(currentAxisObject,
                    AchsManager.Resources.Language.getString(280));
			if (double.IsNaN(retVal))
				return;
			textEditBisStation.EditValue = retVal;
			return;
		}

		private void lookUpEditRQSelect_EditValueChanged(object sender, EventArgs e)
		{
           // The EasyRQ project is looked up in the project's DAT folder, in a subfolder named
           // from the selected axis ID and the chosen entry joined by an underscore. If no
           // Projekt.xml exists there, nothing happens.
           if(File.Exists(Projekt._Instance._Projektpfad + "\\DAT\\" +  AchsManager.Data._Instance.selectedAxisObject.AxisID + "_" + lookUpEditRQSelect.Text.Trim() + "\\Projekt.xml"))
			{
				bool whoCares = easyRQInterface.GetCallbackIF().OpenProjectWithoudShow(Projekt._Instance._Projektpfad + "\\DAT\\" +
				AchsManager.Data._Instance.selectedAxisObject.AxisID + "_" + lookUpEditRQSelect.Text.Trim() + "\\Projekt.xml", AchsManager.Data._Instance.selectedAxisObject);

				// A NaN first station ends the handler after the message, so horizons are only
				// listed when the loaded project yields a start station.
				if (double.IsNaN( easyRQInterface.GetCallbackIF().getFirstAm3DStation()))
                {
                    DialogResult result = MessageBox.Show(AchsManager.Resources.Language.getString(281));
                    return;
                }

				// Horizons are read at that first station and appended to the combo box items;
				// this handler does not remove existing entries.
				var horizons = easyRQInterface.GetCallbackIF().getCurrentRQHorizons(easyRQInterface.GetCallbackIF().getFirstAm3DStation());
				comboBoxEditRQHorizonte.Properties.Items.AddRange(horizons.ToArray());

			}
		}
		/// <summary>
		/// Sets and returns currentPoint.Z for the selected height mode. When no mode matches, or
		/// the mode's source field is empty, it returns 0 and leaves Z untouched. The method reads
		/// currentPointDistanceToAxis, which must already hold this point's distance.
		/// </summary>
		public double calculatePointHeight(StakePoint currentPoint)
		{
			double selectedGradientEleation = 0;
			double deltaZ = 0;
			double expectedHeight = 0;
			double curSideSlope = 0;

			if (comboBoxEditBerechnungsartHöhe.SelectedItem as string == "EasyRQ")
			{
				// The lateral offset sent to EasyRQ is the text of textEditAbstand. Only the first
				// two characters of the chosen horizon text are passed, and the user's elevation
				// offset is added to the returned height.
				currentPoint.Z = easyRQInterface.GetCallbackIF().GetPointElevation(currentPoint.PointStation,
					double.Parse(textEditAbstand.Text.Trim()), comboBoxEditRQHorizonte.Text.Substring(0, 2), out selectedGradientEleation) + double.Parse(textEditRQElevationValue.Text.Trim());

				return currentPoint.Z;
			}
			else if (comboBoxEditBerechnungsartHöhe.SelectedItem as string == "Höhen-Gradienten")
			{
				if (lookUpEditGradienten.Text.Trim() != "")
				{
					AxisGradient selectedGradient = this.currentAxisObject.getAxisGradiantByGUID((Guid)lookUpEditGradienten.EditValue);


					deltaZ = 0;
					// The boolean result is not checked; only the height written to deltaZ is
					// used.
					bool retOk = selectedGradient.getHeightAtStation(currentPoint.PointStation, out deltaZ);

					currentPoint.Z = deltaZ + double.Parse(textEditGradientElevationOffset.Text.Trim());
					if(checkEditQuerneigung.Checked)
					{
						curSideSlope = 0;

						// A negative distance picks the left side slope ("L"); zero or a positive
						// distance picks the right one ("R").
						if (this.currentPointDistanceToAxis < 0)
							this.currentAxisObject.getSideSlopeValueAtStation(currentPoint.PointStation, out curSideSlope, "L");
						else
							this.currentAxisObject.getSideSlopeValueAtStation(currentPoint.PointStation, out curSideSlope, "R");

						expectedHeight = currentPoint.Z;
						var absDist = Math.Abs(this.currentPointDistanceToAxis);
						var xx = Math.Tan(curSideSlope);
						// Adds the distance times the tangent of the side slope value. Example: a
						// distance of -3 with a slope value of 0.02 gives tan ≈ 0.02, so Z drops
						// by about 0.06; at +3 it rises by the same amount.
						currentPoint.Z = currentPoint.Z + ((this.currentPointDistanceToAxis) * (Math.Tan(curSideSlope)));
					}

					return currentPoint.Z;
				}
			}
			else if (comboBoxEditBerechnungsartHöhe.SelectedItem as string == "3D Linien-Entfernung")
			{
				if (comboBoxEdit3DLinie.Text.Trim() != "")
				{
					double distance = 0;
					double height = 0;
					// Only the height output is used; the distance output and the return flag are
					// ignored. The cast matches the line objects that
					// comboBoxEdit3DLinieGruppe_SelectedValueChanged adds as items.
					bool retOk = currentAxisObject.get3DDistanceHeightAtStation((CommonDataNamedLine)comboBoxEdit3DLinie.SelectedItem, currentPoint.PointStation,
						out distance, out height);

					currentPoint.Z = height + double.Parse(textEdit3DLinieHoehenunterschied.Text.Trim());
					return currentPoint.Z;
				}
			}

			return 0;
		}
		/// <summary>
		/// The steps run in this order: validate, build the parameters, let the axis manager create
		/// the stake points, assign heights, refresh the views, then set the follow-up buttons.
		/// </summary>
		private void barButtonItemAbsteckPunkteRechnen_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!checkValidInput())
				return;
			double distance = 0;
			AxisTrackWidth trackWidth = null;
			if (comboBoxEditAbstandsart.Text == "Abstand zur Sollachse")
			{
				distance = double.Parse(textEditAbstand.Text.Trim());
			}
			else
			{
				// In the edge-distance mode, distance is passed as -1 together with the selected
				// track width object.
				distance = -1;
				trackWidth = comboBoxEditSpurbreiten.SelectedItem as AxisTrackWidth;
			}
			// This is set before calculateStakePoints, so the axis manager's current main axis is
			// this control's axis during the calculation.
			AchsManager.Fachkonzept._Instance.currentMainAxis = this.currentAxisObject;
			
			// The four call variants differ in the secondary-point flag and numbering. With
			// secondary points, both lotrecht fields are passed and must parse. Without them, 0, 0
			// and an empty second code are passed. An empty main point number becomes start number
			// 1.
			if (this.checkButtonSekundärerPunkt.Checked)
			{
				if (xctrlPunktwerteAuswahl1.GetCurrentPointnumber() != "")
				{
					int pointnumber1 = int.Parse(xctrlPunktwerteAuswahl1.GetCurrentPointnumber());
					// The secondary start number is parsed without the emptiness check that guards
					// the main number.
					int pointnumber2 = int.Parse(xctrlPunktwerteAuswahl2.GetCurrentPointnumber());

					AchsManager.Fachkonzept._Instance.calculateStakePoints(currentAxisObject, distance, trackWidth, 
						double.Parse(textEditIntervall.Text.Trim()), double.Parse(textEditVonStation.Text.Trim()), 
						double.Parse(textEditBisStation.Text.Trim()),
						this.checkButtonAbstandAchsstationen.Checked, checkEditBerechnungsstationen.Checked, true,
						double.Parse(textEditLotrechtVerlängern.Text), double.Parse(textEditLotrechtDeltaZ.Text),
						pointnumber1, xctrlPunktwerteAuswahl1.GetCurrentPointcode(),
						pointnumber2, xctrlPunktwerteAuswahl2.GetCurrentPointcode());
				}
				else
				{
					AchsManager.Fachkonzept._Instance.calculateStakePoints(currentAxisObject, distance, trackWidth,
						double.Parse(textEditIntervall.Text.Trim()), double.Parse(textEditVonStation.Text.Trim()),
						double.Parse(textEditBisStation.Text.Trim()),
						this.checkButtonAbstandAchsstationen.Checked, checkEditBerechnungsstationen.Checked, true,
						double.Parse(textEditLotrechtVerlängern.Text), double.Parse(textEditLotrechtDeltaZ.Text),
						1, xctrlPunktwerteAuswahl1.GetCurrentPointcode(),
						int.Parse(xctrlPunktwerteAuswahl2.GetCurrentPointnumber()), xctrlPunktwerteAuswahl2.GetCurrentPointcode());
				}
			}
			else
			{
				if (xctrlPunktwerteAuswahl1.GetCurrentPointnumber() != "")
				{
					AchsManager.Fachkonzept._Instance.calculateStakePoints(currentAxisObject, distance, trackWidth,
						double.Parse(textEditIntervall.Text.Trim()), double.Parse(textEditVonStation.Text.Trim()),
						double.Parse(textEditBisStation.Text.Trim()),
						this.checkButtonAbstandAchsstationen.Checked, checkEditBerechnungsstationen.Checked, false,
						0, 0,
						int.Parse(xctrlPunktwerteAuswahl1.GetCurrentPointnumber()), xctrlPunktwerteAuswahl1.GetCurrentPointcode(),
						1, "");
				}
				else
				{
					AchsManager.Fachkonzept._Instance.calculateStakePoints(currentAxisObject, distance, trackWidth,
						double.Parse(textEditIntervall.Text.Trim()), double.Parse(textEditVonStation.Text.Trim()),
						double.Parse(textEditBisStation.Text.Trim()),
						this.checkButtonAbstandAchsstationen.Checked, checkEditBerechnungsstationen.Checked, false,
						0, 0,
						1, "",
						1, "");
				}
			}
			double currentStation = 0;
			double height = 0;
			// This loop depends on list order. Each secondary point takes its height from the most
			// recent primary point, and one whose station differs from that primary's keeps its Z.
			foreach (StakePoint cur in currentAxisObject.axisStakePoints)
			{
				if (cur.IsSecondaryPoint == false)
				{
					// The field is set before calculatePointHeight because that method reads it to
					// pick the slope side and to scale the cross-slope term.
					currentPointDistanceToAxis = cur.Distance;
					currentStation = cur.PointStation;
					height = calculatePointHeight(cur);
					cur.Z = height;
				}
				else
				{
					if (cur.PointStation == currentStation)
						cur.Z = height + double.Parse(this.textEditLotrechtDeltaZ.Text);

				}
			}

			torvaRel.PointImportTool._Instance.RefreshNodeData();
            
            AchsManager.amModuleInterface._Instance.RefreshCompleteGraphic();
            AchsManager.amModuleInterface._Instance.RefreshCompleteNodes();
			AchsManager.Graphics._Instance.drawAxisStakePointsGraphicsTGL();
			// The PDF, layer and line buttons are enabled only when at least one stake point
			// exists.
			if (currentAxisObject.axisStakePoints.Count == 0)
			{
				barButtonItemAbsteckPunktePDF.Enabled = false;
				barButtonItemAbsteckpunkteLayer.Enabled = false;
				barButtonItemAbsteckpunkteLinie.Enabled = false;
			}
			else
			{
				barButtonItemAbsteckPunktePDF.Enabled = true;
				barButtonItemAbsteckpunkteLayer.Enabled = true;
				barButtonItemAbsteckpunkteLinie.Enabled = true;
			}
		}




		private void barButtonItemAbsteckPunktePDF_ItemClick(object sender, ItemClickEventArgs e)
		{
			// With no stake points, the message is shown and no PDF is made. Resource text 282
			// serves both as this message and as the PDF title.
			if (currentAxisObject.axisStakePoints.Count == 0)
			{
				DialogResult res = MessageBox.Show(AchsManager.Resources.Language.getString(282));
				return;
			}
			RalleVia.pdfTools.ViewPDF(new AchsManager.PDFPrint(AchsManager.Resources.Language.getString(282), Projekt._Instance._Projektinformationen._Projektbezeichnung, "",
				 currentAxisObject));
		}

		private void barButtonItemAbsteckpunkteLayer_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passes the trimmed group names of both selection controls. The button is then
			// disabled until the next calculation enables it again.
			AchsManager.Graphics._Instance.addStakePointsToPointGroup(null, this.xctrlPunktwerteAuswahl1.GetCurrentPointgroup().GroupName.Trim(), this.xctrlPunktwerteAuswahl2.GetCurrentPointgroup().GroupName.Trim());
			barButtonItemAbsteckpunkteLayer.Enabled = false;
		}

		private void barButtonItemAbsteckpunkteLinie_ItemClick(object sender, ItemClickEventArgs e)
		{


            // A null group changes nothing and leaves the button enabled.
            CommonDataLineGroupInternal grp = getLineGroup();
			if (grp != null)
			{
                AchsManager.Graphics._Instance.addStakePointsToLineGroup
					(grp, !checkButtonSekundärerPunkt.Checked);
				xctrlLinienspeicher._Instance.SelectRow();
				barButtonItemAbsteckpunkteLinie.Enabled = false;
			}
		}

        /// <summary>
        /// Shows a modal line-group picker. The dialog result is not evaluated; the group is read
        /// from the picker control once the dialog closes.
        /// </summary>
        private CommonDataLineGroupInternal getLineGroup()
        {
            var LGCtrl = new easyDGM.xctrleasyDGMLiniengruppeWaehlen(false);
            LGCtrl.SetCheckEditHullVisibility(false);

            var frm = new garvotorForm(AchsManager.Resources.Language.getString(283), false, true);
            frm.AddControl(LGCtrl);

            frm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            frm.StartPosition = FormStartPosition.CenterScreen;

            var r = frm.ShowDialog();

            return LGCtrl._Group;
        }


		private void barButtonItemCloseCalcPoints_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainForm._Instance.clearControlsDockPanel(false);
		}

		private void comboBoxEditBerechnungsartHöhe_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selString = "";
			// SelectedText takes precedence, and the selected item is used only when that text is
			// empty.
			if (!string.IsNullOrEmpty(this.comboBoxEditBerechnungsartHöhe.SelectedText))
				selString = comboBoxEditBerechnungsartHöhe.SelectedText;
			else if (comboBoxEditBerechnungsartHöhe.SelectedItem as string != null)
				selString = comboBoxEditBerechnungsartHöhe.SelectedItem as string;
			// Each known mode shows, enables and expands its own group and hides the other two. An
			// empty string hides all three, and any other string leaves the layout as it was.
			switch (selString)
			{
				case "Höhen-Gradienten":
					layoutControlGroupHöhenGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					this.layoutControlGroupHöhenGradiente.Enabled = true;
					this.layoutControlGroupHöhenGradiente.Expanded = true;
					this.layoutControlGroupGetElevationFromRQ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupGetElevationFromRQ.Enabled = false;
					this.layoutControlGroupGetElevationFromRQ.Expanded = false;
					this.layoutControlGroupHoeheAus3DLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHoeheAus3DLinie.Enabled = false;
					this.layoutControlGroupHoeheAus3DLinie.Expanded = false;


					break;
				case "EasyRQ":
					layoutControlGroupGetElevationFromRQ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					this.layoutControlGroupGetElevationFromRQ.Enabled = true;
					this.layoutControlGroupGetElevationFromRQ.Expanded = true;
					this.layoutControlGroupHoeheAus3DLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHoeheAus3DLinie.Enabled = false;
					this.layoutControlGroupHoeheAus3DLinie.Expanded = false;

					this.layoutControlGroupHöhenGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHöhenGradiente.Enabled = false;
					this.layoutControlGroupHöhenGradiente.Expanded = false;
					break;

				case "3D Linien-Entfernung":
					this.layoutControlGroupHoeheAus3DLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					this.layoutControlGroupHoeheAus3DLinie.Enabled = true;
					this.layoutControlGroupHoeheAus3DLinie.Expanded = true;
					this.layoutControlGroupHöhenGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHöhenGradiente.Enabled = false;
					this.layoutControlGroupHöhenGradiente.Expanded = false;

					layoutControlGroupGetElevationFromRQ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupGetElevationFromRQ.Enabled = false;
					this.layoutControlGroupGetElevationFromRQ.Expanded = false;
					break;
				case "":
					this.layoutControlGroupHoeheAus3DLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHoeheAus3DLinie.Enabled = false;
					this.layoutControlGroupHoeheAus3DLinie.Expanded = false;
					this.layoutControlGroupHöhenGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupHöhenGradiente.Enabled = false;
					this.layoutControlGroupHöhenGradiente.Expanded = false;
					this.layoutControlGroupGetElevationFromRQ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					this.layoutControlGroupGetElevationFromRQ.Enabled = false;
					this.layoutControlGroupGetElevationFromRQ.Expanded = false;
					break;
			}
		}
		/// <summary>
		/// Nach Auswahl einer Liniengruppe werden deren Linien in die Combobox 
		/// zur Auswahl der 3D-Linie für das aktuelle Achsobjekt geladen.
		/// </summary>
		private void comboBoxEdit3DLinieGruppe_SelectedValueChanged(object sender, EventArgs e)
		{
			// An empty selection returns before the cast and leaves the current line list
			// unchanged.
			if (comboBoxEdit3DLinieGruppe.Text == "")
				return;
			CommonDataLineGroupInternal LineGroup =
				(CommonDataLineGroupInternal)comboBoxEdit3DLinieGruppe.SelectedItem;


			((CollectionBase)comboBoxEdit3DLinie.Properties.Items).Clear();

			// The item list was cleared just before, so only lines of the selected group remain.
			// Each line object itself is added as an item, which calculatePointHeight later casts
			// back to CommonDataNamedLine.
			foreach (var cur in LineGroup.LineList)
			{
				int ind = comboBoxEdit3DLinie.Properties.Items.Add(cur);
			}

		}



	}
}
