/*
 * Handles the connector edit form's closing logic and the events of its controls and vertex grid,
 * and hands work on to the WeldeLin singleton, child dialogs and the export tool. Closing goes
 * through an interactive-context check, testOpenChildForm and a save prompt, and cancelData
 * restores or drops state when the user declines to save. Several handlers return early while
 * fireEvents is false, and setActVertex keeps actVertex in step with the focused grid row, which
 * gridView1_CellValueChanged depends on. Edits to LocConnEdit are usually followed by drawProfil
 * and refreshPolyListBox so the profile view and point list match the data.
 */
using WeldeLin.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using telnoVex;
using solvino;
using lorlaZa;
using fennoNor;
using fenreNo;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

namespace WeldeLin;

public sealed partial class xFrmEditConnector : XtraForm
{
	/// <summary>
	/// Returns true when openChildFormCounter is zero or less. With child forms open, a parent
	/// close asks the user and returns false only on No, so Yes lets closing continue; any other
	/// caller gets a damage warning and always false, which is how butCalc is blocked while a child
	/// form is open.
	/// </summary>
	private bool testOpenChildForm(bool isCloseParent)
	{
		if (openChildFormCounter > 0)
		{
			if (isCloseParent)
			{
				if (garvotorMessageBox.ShowMessage(Resources.TXT_CLOSE_PARENT_FORM_WITH_OPEN_CHILD_FORM, null) == DialogResult.No)
				{
					return false;
				}
			}
			else
			{
				DialogResult dialogResult = garvotorMessageBox.ShowMessage(Resources.TXT_CLOSE_PARENT_FORM_WITH_OPEN_CHILD_FORM_DAMAGE, Resources.STR_Error, null);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The order matters: a busy interactive context or a refused child-form prompt cancels the
	/// close before anything is changed, and the context is cancelled and the form setting stored
	/// only after both checks pass.
	/// </summary>
	private void xFrmEditConnector_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (kanalModuleInterface._Instance.hasRunningInteractiveContext(Resources.STR_INTERACT_BUSY_EDIT_HOUSE_CONNECTION))
		{
			e.Cancel = true;
			return;
		}
		if (!testOpenChildForm(isCloseParent: true))
		{
			e.Cancel = true;
			return;
		}
		kanalModuleInterface._Instance.cancelInteactiveContext();
		WeldeLin.Get().SetFormStck = checkEditSetFormSt.Checked;
		// The save prompt appears only for unsaved data whose pipe axis has at least one point.
		// Yes tries testAndSave, and if that fails the user may still keep the form open with No;
		// No discards through cancelData; Cancel keeps the form open.
		if (!isSaved && LocConnEdit.PipeAxis3D.hasAnyPoint())
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage(Resources.TXT_WARN_WANT_SAVE + Environment.NewLine + Resources.INQ_WANT_SAVE, Resources.STR_Question, new DialogResult[3]
			{
				DialogResult.Yes,
				DialogResult.No,
				DialogResult.Cancel
			}, IconTypes.Frage, null);
			if (dialogResult == DialogResult.Yes)
			{
				if (!testAndSave() && garvotorMessageBox.ShowMessage(Resources.TXT_EMPTY_CONNECTOR + Resources.INQ_CLOSE_ANYMAY, Resources.STR_Question, null) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}
			else if (dialogResult == DialogResult.No)
			{
				cancelData();
			}
			else if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
		}
		// Reached only when closing goes ahead, because every cancel path returns earlier, so the
		// original connector leaves edit mode only on a real close.
		if (connOriginal != null)
		{
			connOriginal.isEditMode = false;
		}
	}

	/// <summary>
	/// A new connector that was never saved is removed from the user interface instance, and an
	/// existing one gets its station back from _backUpStation; a new connector that was saved is
	/// left untouched.
	/// </summary>
	private void cancelData()
	{
		if (isNew)
		{
			if (!isSaved)
			{
				kanalUserInterface._Instance.LocConn = null;
			}
		}
		else
		{
			LocConnEdit.Station = _backUpStation;
		}
	}

	private void xFrmEditConnector_FormClosed(object sender, FormClosedEventArgs e)
	{
		localForm = null;
	}

	/// <summary>
	/// Checking the box when an end point already exists asks whether to reset it, and answering No
	/// unchecks it, which runs this handler again with Checked false. With the box checked, option
	/// 3 is disabled and option 2 enabled; unchecked, option 2 is disabled. A selection on a now
	/// disabled option falls back to index 0.
	/// </summary>
	private void checkEditEndPoint_CheckedChanged(object sender, EventArgs e)
	{
		if (checkEditEndPoint.Checked && LocConnEdit.PipeAxis3D.hasEndPoint() && garvotorMessageBox.ShowMessage(Resources.INQ_RESET_PIPE_END_POINT, null) == DialogResult.No)
		{
			checkEditEndPoint.Checked = false;
		}
		if (checkEditEndPoint.Checked)
		{
			radioGroupConstrOptions.Properties.Items[3].Enabled = false;
			radioGroupConstrOptions.Properties.Items[2].Enabled = true;
			if (radioGroupConstrOptions.SelectedIndex == 3)
			{
				radioGroupConstrOptions.SelectedIndex = 0;
			}
		}
		else
		{
			radioGroupConstrOptions.Properties.Items[2].Enabled = false;
			if (radioGroupConstrOptions.SelectedIndex == 2)
			{
				radioGroupConstrOptions.SelectedIndex = 0;
			}
		}
	}

	/// <summary>
	/// The station grid is hidden on page 0 and shown on every other page; page 2 also redraws the
	/// profile.
	/// </summary>
	private void tabPaneBasic_SelectedPageIndexChanged(object sender, EventArgs e)
	{
		if (tabPanelBasic.SelectedPageIndex == 0)
		{
			layoutControlItemGridStations.Visibility = LayoutVisibility.Never;
		}
		else
		{
			layoutControlItemGridStations.Visibility = LayoutVisibility.Always;
		}
		if (tabPanelBasic.SelectedPageIndex == 2)
		{
			drawProfil(true);
		}
	}

	private void sBZoom_Click(object sender, EventArgs e)
	{
		graphicSource.ZoomAll();
	}

	/// <summary>
	/// Without a start point the user is only told to add points by hand. When a Haltung is set and
	/// no ParentConnector exists, the height step is skipped. Otherwise the connecting point's Z
	/// comes from the height text box, and a disabled box shows a message and returns before the
	/// start point is refreshed or redrawn.
	/// </summary>
	private void layoutControlGroupAnschlusspunkt_CustomButtonClick(object sender, BaseButtonEventArgs e)
	{
		if (!LocConnEdit.PipeAxis3D.hasStartPoint())
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage(Resources.INQ_ADD_NECESSERY_POINTS_MANUALLY, Resources.STR_InformationHeadLine, null);
		}
		else
		{
			if (LocConnEdit.Haltung == null || LocConnEdit.ParentConnector != null)
			{
				if (textBoxHeight.Enabled)
				{
					_pipeZstart = getTextBoxZ();
					LocConnEdit.PipeAxis3D.ConnectingPoint.Z = _pipeZstart;
					refreshPolyListBox();
				}
				else
				{
					garvotorMessageBox.ShowMessage(Resources.TXT_START_HEIGHT_NOT_EDITABLE, Resources.STR_InformationHeadLine, null);
					return;
				}
			}
			RefreshStartPoint();
			WeldeLin.Get().drawConnctorUnderConstruction(LocConnEdit);
		}
	}

	private void textBoxMaterial_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		SelectMaterial();
	}

	/// <summary>
	/// Page 0 checks the end point box when the axis has no end point, which runs
	/// checkEditEndPoint_CheckedChanged, and enables the box. Any other page disables option 3 and
	/// clears the box.
	/// </summary>
	private void xtraTabControlNextPoints_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
	{
		if (xtraTabControlNextPoints.SelectedTabPageIndex == 0)
		{
			if (!LocConnEdit.PipeAxis3D.hasEndPoint())
			{
				checkEditEndPoint.Checked = true;
			}
			checkEditEndPoint.Enabled = true;
		}
		else
		{
			radioGroupConstrOptions.Properties.Items[3].Enabled = false;
			checkEditEndPoint.Checked = false;
		}
	}

	/// <summary>
	/// Under the standard the pit width field is read-only and emptied; otherwise it is editable
	/// and shows LocConnEdit.HaGrabenbreite.
	/// </summary>
	private void SwitchTextBoxState(bool accordingToStandard)
	{
		textBoxPitWidth.ReadOnly = accordingToStandard;
		if (accordingToStandard)
		{
			textBoxPitWidth.EditValue = null;
			textBoxPitWidth.Text = "";
		}
		else
		{
			textBoxPitWidth.EditValue = LocConnEdit.HaGrabenbreite;
		}
	}

	private void UpdateTextCombo()
	{
		if (checkBoxEN.Checked)
		{
			checkBoxEN.Text = Resources.INP_ACCORDING_2_0 + WeldeLin.Get().PitWidthDef.GetDescription();
		}
		else
		{
			checkBoxEN.Text = Resources.INP_ACCORDING_2_1;
		}
	}

	/// <summary>
	/// The state is switched before the caption is updated, and focus moves to the pit width field
	/// only when it has just become editable.
	/// </summary>
	private void checkBoxEN_CheckedChanged(object sender, EventArgs e)
	{
		SwitchTextBoxState(checkBoxEN.Checked);
		UpdateTextCombo();
		if (!checkBoxEN.Checked)
		{
			textBoxPitWidth.Focus();
		}
	}

	private void textBoxBottom_EditValueChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Header button 0 checked selects the distance and offset inputs; unchecked selects angle, 2D
	/// length and hour. The angle mode forces the end point box on and locks it, while the distance
	/// mode only unlocks it and keeps its current value.
	/// </summary>
	private void setPointConstructionVisibility()
	{
		if (groupControlPointConstruction.CustomHeaderButtons[0].IsChecked.Value)
		{
			layoutControlItemDist.Visibility = LayoutVisibility.Always;
			layoutControlItemOffset.Visibility = LayoutVisibility.Always;
			layoutControlItemCreateByOffset.Visibility = LayoutVisibility.Always;
			layoutControlItemAngle.Visibility = LayoutVisibility.Never;
			layoutControlItemLegnth2D.Visibility = LayoutVisibility.Never;
			layoutControlItemHour.Visibility = LayoutVisibility.Never;
			layoutControlItemCreateByHour.Visibility = LayoutVisibility.Never;
			textBoxDist.Focus();
			checkEditEndPoint.Enabled = true;
		}
		else
		{
			layoutControlItemDist.Visibility = LayoutVisibility.Never;
			layoutControlItemOffset.Visibility = LayoutVisibility.Never;
			layoutControlItemCreateByOffset.Visibility = LayoutVisibility.Never;
			layoutControlItemAngle.Visibility = LayoutVisibility.Always;
			layoutControlItemLegnth2D.Visibility = LayoutVisibility.Always;
			layoutControlItemHour.Visibility = LayoutVisibility.Always;
			layoutControlItemCreateByHour.Visibility = LayoutVisibility.Always;
			textBoxLength2D.Focus();
			checkEditEndPoint.Checked = true;
			checkEditEndPoint.Enabled = false;
		}
	}

	private void groupControlPointConstruction_CustomButtonChecked(object sender, BaseButtonEventArgs e)
	{
		setPointConstructionVisibility();
	}

	private void simpleButtonPickStation_Click(object sender, EventArgs e)
	{
		if (testHeightValue())
		{
			pickStatPoint();
		}
	}

	/// <summary>
	/// The check applies only with height option 4 and an enabled height box. A parse writes into
	/// _pipeZstart as a side effect, and a failed parse leaves it at 0. For example, option 4 with
	/// text "abc" sets the error text and returns false, so pickStatPoint is not called.
	/// </summary>
	private bool testHeightValue()
	{
		if (cBConnHeight.SelectedIndex == 4 && textBoxHeight.Enabled && !double.TryParse(textBoxHeight.Text, out _pipeZstart))
		{
			textBoxHeight.ErrorText = Resources.INQ_NUMBER_EXPECTED;
			return false;
		}
		textBoxHeight.ErrorText = "";
		return true;
	}

	private void textBoxHeight_EditValueChanged(object sender, EventArgs e)
	{
		testHeightValue();
	}

	private void simpleButtonPickFolgepunkt_Click(object sender, EventArgs e)
	{
		pickEndOrMiddlePoint();
	}

	/// <summary>
	/// Column 6 holds each row's connVertex object. Nothing happens while fireEvents is false, and
	/// a null cell leaves the text boxes as they were.
	/// </summary>
	private void setActVertex()
	{
		if (fireEvents)
		{
			GridColumn column = gridView1.Columns[6];
			actVertex = (connVertex)gridView1.GetRowCellValue(gridView1.FocusedRowHandle, column);
			if (actVertex != null)
			{
				setTextBoxes(actVertex);
			}
		}
	}

	private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		setActVertex();
	}

	private void textBoxStation_EditValueChanged(object sender, EventArgs e)
	{
		if (fireEvents)
		{
			RefreshStartPoint();
		}
	}

	/// <summary>
	/// Editing is allowed for any vertex whose 2D type is non-zero, for any vertex when there is no
	/// Haltung, or when the manhole box is checked or height option 4 is chosen. A type-0 vertex on
	/// a Haltung with another height option is therefore locked.
	/// </summary>
	private bool isEditColumnVal()
	{
		bool result = false;
		if (actVertex.vertexType2D != 0)
		{
			result = true;
		}
		else if (LocConnEdit.Haltung == null)
		{
			result = true;
		}
		else if (checkBoxAtManhole.Checked || cBConnHeight.SelectedIndex == 4)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// A missing actVertex or a locked vertex shows an error and reverts the row. Otherwise
	/// actualisePoint2D runs first, then the focused column decides: clmGround stores the ground
	/// height as text, except on Anschluss vertices, and clmRohr parses the pipe height.
	/// </summary>
	private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		if (!fireEvents)
		{
			return;
		}
		if (actVertex == null)
		{
			garvotorMessageBox.ShowMessage(Resources.TXT_READ_WRITE_ERROR, Resources.STR_Error, null);
			gridView1.CancelUpdateCurrentRow();
		}
		else if (isEditColumnVal())
		{
			LocConnEdit.actualisePoint2D(actVertex);
			if (gridView1.FocusedColumn.Name == "clmGround")
			{
				if (actVertex.vertexType2D == (int)connVertex.pointType2D.Anschluss)
				{
					DialogResult dialogResult = garvotorMessageBox.ShowMessage(Resources.INQ_CANT_CHANGE_PIPE_VERTEX, Resources.STR_Error, null);
					gridView1.CancelUpdateCurrentRow();
				}
				else
				{
					actVertex.GelaendeHoehe = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn).ToString();
				}
			}
			else if (gridView1.FocusedColumn.Name == "clmRohr")
			{
				double z;
				// If parsing fails, the edit is rejected and the vertex keeps its height.
				bool isParsed = garvotorFormat.TryParse(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.FocusedColumn).ToString(), out z);
				if (!isParsed)
				{
					garvotorMessageBox.ShowMessage(Resources.INQ_NUMBER_EXPECTED, Resources.STR_Error, null);
					gridView1.CancelUpdateCurrentRow();
					return;
				}
				actVertex.Z = z;
				// When the end vertex carries a manhole, the manhole centre follows the new
				// height, and its parts list, 3D symbol and quantity objects are rebuilt to match.
				if (actVertex.vertexType2D == (int)connVertex.pointType2D.Endpunkt && LocConnEdit.endManhole != null)
				{
					LocConnEdit.endManhole.Schachtmitte.Z = z;
					LocConnEdit.endManhole.refreshBauteilliste(true, false);
					LocConnEdit.endManhole.CreateSymbolic3D();
					LocConnEdit.endManhole.Clear3DQuantityObjects();
				}
				drawProfil(true);
				refreshPolyListBox();
			}
		}
		else
		{
			DialogResult dr = garvotorMessageBox.ShowMessage(Resources.INQ_CANT_ACTUALISE_POINT, Resources.STR_Error, null);
			gridView1.CancelUpdateCurrentRow();
		}
	}

	/// <summary>
	/// The top soil flag is set before the main pipe heights are recalculated at the current
	/// station, because that calculation reads it.
	/// </summary>
	private void checkEditTopSoilState_CheckedChanged(object sender, EventArgs e)
	{
		LocConnEdit.IsTopSoilNew = checkEditTopSoilState.Checked;
		setMainPipeHights(true, false, LocConnEdit.Station);
	}

	private void butDelete_Click(object sender, EventArgs e)
	{
		deleteStation();
	}

	/// <summary>
	/// The checks run in order: no open child forms, both start and end points present, and a
	/// connecting point Z no higher than the end point's soil height. With more than two points the
	/// user must agree to delete the inner points before the slope dialog opens. A kink is added
	/// only if the dialog was not cancelled and its station exceeds 0.0001, so a zero station adds
	/// nothing.
	/// </summary>
	private void butCalc_Click(object sender, EventArgs e)
	{
		if (!testOpenChildForm(isCloseParent: false))
		{
			return;
		}
		if (!LocConnEdit.PipeAxis3D.hasEndAndStartPoint())
		{
			garvotorMessageBox.ShowMessage(Resources.TXT_NO_START_OR_END_POINT, Resources.STR_InformationHeadLine, null);
			return;
		}
		double endPointSoilHeight = LocConnEdit.PipeAxis3D.EndPointSoilHeight;
		if (LocConnEdit.PipeAxis3D.ConnectingPoint.Z > endPointSoilHeight)
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage(Resources.TXT_RANGE_ERROR_BELOW + Resources.INQ_TRY_AGAIN, Resources.STR_Information, null);
			return;
		}
		if (LocConnEdit.PipeAxis3D.pointCounter > 2)
		{
			if (garvotorMessageBox.ShowMessage(Resources.INQ_WOULD_LIKE_DELETE_FOLLOW_POINTS, null) == DialogResult.No)
			{
				return;
			}
			LocConnEdit.PipeAxis3D.deleteInnerPoints();
		}
		xCtrlCalcPipeSlope xCtrlCalcPipeSlope = new xCtrlCalcPipeSlope(LocConnEdit.PipeAxis3D.ConnectingPoint.Z, endPointSoilHeight, LocConnEdit.length2D);
		garvotorForm garvotorForm = new garvotorForm(Resources.STR_AddPoints, false, true);
		garvotorForm.AddControl(xCtrlCalcPipeSlope);
		DialogResult dialogResult2 = garvotorForm.ShowDialog();
		if (xCtrlCalcPipeSlope.myResult != DialogResult.Cancel && xCtrlCalcPipeSlope.kinkStat > 0.0001)
		{
			LocConnEdit.addElevation(xCtrlCalcPipeSlope.kinkStat, xCtrlCalcPipeSlope.kinkElev, true);
			drawProfil(true);
			refreshPolyListBox();
		}
	}

	/// <summary>
	/// Only a new connector is redrawn as under construction after its text is dragged.
	/// </summary>
	private void butDragText_Click(object sender, EventArgs e)
	{
		WeldeLin.Get().dragConnectorText(LocConnEdit);
		if (isNew)
		{
			WeldeLin.Get().DrawConnctorUnderConstruction(LocConnEdit, true, true);
		}
	}

	/// <summary>
	/// Resets the label offset to 0,0 and redraws the whole net so the label shows in its default
	/// place.
	/// </summary>
	private void butTextStandard_Click(object sender, EventArgs e)
	{
		LocConnEdit.Beschriftung.X = 0.0;
		LocConnEdit.Beschriftung.Y = 0.0;
		WeldeLin.Get().DrawNet();
	}

	private void butRefreshGrafic_Click(object sender, EventArgs e)
	{
		drawProfil(true);
	}

	/// <summary>
	/// Columns 2 and 3 keep their normal look, and every other column is shaded dark grey.
	/// </summary>
	private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
	{
		if (sender is GridView gridView && e.Column != gridView.Columns[2] && e.Column != gridView.Columns[3])
		{
			e.Appearance.BackColor = Color.DarkGray;
		}
	}

	/// <summary>
	/// The manhole control is shown modeless with Show, so this form stays usable while it is open.
	/// </summary>
	private void butManhole_Click(object sender, EventArgs e)
	{
		if (LocConnEdit.PipeAxis3D.EndPoint == null)
		{
			garvotorMessageBox.ShowMessage("IsletQ", Resources.STR_Error, null);
			return;
		}
		garvotorForm garvotorForm = new garvotorForm(Resources.STR_MANHOLE_AT_HC, false, true);
		garvotorForm.AddControl(new xCtrlManholeAtConn(LocConnEdit));
		garvotorForm.Show();
	}

	/// <summary>
	/// The end manhole is removed only after confirmation, then the temporary connector is redrawn
	/// without it.
	/// </summary>
	private void ButDelManhole_Click(object sender, EventArgs e)
	{
		if (garvotorMessageBox.ShowMessage(Resources.INQ_WOUD_DELETE_MANHOLE_AT_CONN, null) == DialogResult.No)
		{
			return;
		}
		LocConnEdit.endManhole = null;
		WeldeLin.Get().drawTempConnector(LocConnEdit, true);
	}

	/// <summary>
	/// The export database is built, and the profile's display list added, only when the export
	/// dialog sets PerformExport.
	/// </summary>
	private void butDXF_Click(object sender, EventArgs e)
	{
		IF iF = IF.Get();
		iF.CallDialogModeless(false, false);
		ToolExport exportTool = iF.GetExportTool();
		exportTool.CallDialog(true);
		if (exportTool.PerformExport)
		{
			exportTool.CreateDatabase();
			exportTool.AddDisplayList(graphicSource.GL, "DXF-Export", true);
			exportTool.ShowDatabase();
		}
	}

	/// <summary>
	/// Offers to copy the main material only when the stub material box is enabled and empty.
	/// </summary>
	private void textBoxMaterial_EditValueChanged(object sender, EventArgs e)
	{
		if (textBoxStutzenMat.Enabled && textBoxStutzenMat.Text == string.Empty && garvotorMessageBox.ShowMessage(Resources.INQ_COPY_HA_MATERIAL_FROM_MAIN, null) == DialogResult.Yes)
		{
			textBoxStutzenMat.Text = textBoxMaterial.Text;
		}
	}

	/// <summary>
	/// The caption follows the slope option: the slope caption when it is checked, the height
	/// caption otherwise.
	/// </summary>
	private void checkEditElevOptionsAbsolut_CheckedChanged(object sender, EventArgs e)
	{
		if (checkEditElevOptionsGefälle.Checked)
		{
			lciHeightsOptions.Text = Resources.CAP_BASIC_PIPE_SLOPE;
		}
		else
		{
			lciHeightsOptions.Text = Resources.CAP_BASIC_PIPE_HIGHT;
		}
	}

	/// <summary>
	/// The link visualization stays only while the info box is open and is cleared once it returns.
	/// </summary>
	private void butInfo_Click(object sender, EventArgs e)
	{
		WeldeLin.Get().VisualizeConnectorLinks(LocConnEdit);
		DialogResult dialogResult = garvotorMessageBox.ShowMessage(LocConnEdit.GetConnectorInfo(), Resources.STR_Information, null);
		WeldeLin.Get().VisualizeClear();
	}

	/// <summary>
	/// Relinking is possible only for a connector that has a ParentConnector. A cancelled selection
	/// or an object that is not a GarvotorHausanschluss changes nothing, and a link to itself is
	/// refused by comparing object IDs. The Haltung is copied from the new parent and the manhole
	/// link is checked again.
	/// </summary>
	private void butChangeLink_Click(object sender, EventArgs e)
	{
		if (LocConnEdit.ParentConnector == null)
		{
			garvotorMessageBox.ShowMessage(Resources.INQ_GSK_IS_NOT_A_HC, Resources.STR_InformationHeadLine, null);
			return;
		}
		weldelinObjekt weldelinObjekt = WeldeLin.Get().SelectSingleObject(false, SewerObjetsFilterTypes.connectors);
		if (weldelinObjekt == null)
		{
			return;
		}
		if (weldelinObjekt is GarvotorHausanschluss garvotorHausanschluss)
		{
			if (garvotorHausanschluss._ObjectID.Equals(LocConnEdit._ObjectID))
			{
				DialogResult dialogResult2 = garvotorMessageBox.ShowMessage(Resources.TXT_CONNECTOR_CANT_LINK_TO_ITSELF, Resources.STR_InformationHeadLine, null);
				return;
			}
			LocConnEdit.ParentConnector = garvotorHausanschluss;
			LocConnEdit.Haltung = garvotorHausanschluss.Haltung;
			LocConnEdit.TestAndSetManholeLink();
			WeldeLin.Get().VisualizeConnectorLinks(LocConnEdit);
			DialogResult dialogResult = garvotorMessageBox.ShowMessage(string.Format(Resources.INQ_CHANGE_LINKAGE_DONE, weldelinObjekt), Resources.STR_Information, null);
			WeldeLin.Get().VisualizeClear();
		}
	}

	/// <summary>
	/// Disposes the designer components only on an explicit dispose, then the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
