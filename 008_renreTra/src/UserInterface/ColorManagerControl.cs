/*
 * Edits a color table, which is a list of value ranges that each carry start and end colors, a
 * step count and generated step entries. The table is shown as a tree list of ranges with child
 * step nodes, and as a vertical color strip painted with SkiaSharp. Editor fields are read into
 * the inp* fields by LoadInputValues, then copied into selectedRange or a new range, recalculated,
 * sorted and redisplayed through UpdateTreeList. UpdateUI copies the table and the selected range
 * back into the fields. InitData must run after construction; it creates the strip and fills the
 * table list from .COLTAB files in the application's color table directory.
 */
using DevExpress.XtraEditors;
using solvino;
using renreTra.Functions;
using renreTra.DataStructures;
using fennoNor.garvotor_fileManager;
using renreTra.TEST;
using SkiaSharp.Views.Desktop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Drawing;
using SkiaSharp;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;

namespace renreTra.UserInterface
{
	public class ColorManagerControl : XtraUserControl, HistogramControl.HistogramRangeTarget
	{
		/// <summary>
		/// Used only to prompt for, and pick, a point in the cloud when a min or max value is taken
		/// from the cloud.
		/// </summary>
		private ToolBaseClass pcInteraction = new ToolBaseClass();
		private IContainer components;

		private SKControl colorMap;

		/// <summary>
		/// Mirrors colorTable.ColorTableType and decides which point attribute GetPointCloudValue
		/// reads.
		/// </summary>
		private ColorTableDefinition.ColorTableTypeDef selColorTableType;

		/// <summary>
		/// Target of the range editor; it is replaced by tree focus, by Add range, and set to null
		/// by Remove all ranges. It starts as a fresh range that is not in the table.
		/// </summary>
		private ColorTableDefinition.ColorRange selectedRange = new ColorTableDefinition.ColorRange();

		/// <summary>
		/// Loading a file reads into this same instance; only New table replaces the object.
		/// </summary>
		private ColorTableDefinition colorTable = new ColorTableDefinition();

		/// <summary>
		/// An empty value means the table has no file yet, so Save opens a dialog; it also picks
		/// the combo entry to select in InitTablesComboBox.
		/// </summary>
		private string openedFilePath = string.Empty;

		/// <summary>
		/// The inp* fields hold the last values parsed by LoadInputValues; a field that failed to
		/// parse keeps its earlier value.
		/// </summary>
		private double inpRangeMin;

		private Color inpColorStart;

		private double inpRangeMax;

		private Color inpColorEnd;

		private int inpColorSteps;

		private string inpTable = "";

		private string inpName = "";

		private ComboBoxEdit cbxVisualProperty;

		private LabelControl lblCloudVariable;

		private LabelControl lblRangeName;

		private LabelControl lblRangeVisualisation;

		private TextEdit txtTableMinValue;

		private TextEdit txtTableMaxValue;

		private TextEdit txtMaxValue;

		private TextEdit txtMinValue;

		private LabelControl lblVisualValueMax;

		private LabelControl lblVisualValueMin;

		private TreeList treeList;

		private SimpleButton btnFromFile1;

		private SimpleButton btnFromFile2;

		private ColorPickEdit cpeStart;

		private ColorPickEdit cpeEnd;

		private SimpleButton btnUpdateRange;

		private TextEdit txtSteps;

		private LabelControl lblNumOfSteps;

		private TextEdit txtName;

		private LabelControl lblName;

		private SimpleButton btnHistogram;

		private SimpleButton btnRemove;

		private Panel pnlColorMap;

		private SimpleButton simpleButton3;

		private SimpleButton simpleButton2;

		private SimpleButton simpleButton1;

		private LabelControl lblTableName;

		private TextEdit txtTableName;

		private SimpleButton simpleButton4;

		private SimpleButton simpleButton5;

		private SimpleButton simpleButton6;

		private SimpleButton simpleButton7;

		private ComboBoxEdit cbxTables;

		private SimpleButton simpleButton8;

		public ColorManagerControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Callback from the histogram window set up in btnHistogram_Click; it only fills the text
		/// boxes, so a range changes only after Add range or Update range.
		/// </summary>
		public void HistogramSetRange(double min, double max)
		{
			txtMinValue.Text = min.ToString();
			txtMaxValue.Text = max.ToString();
		}

		public void InitData(Form parent)
		{
			// Setting SelectedIndex below can run OnCBVisualPropertyChange before colorMap exists;
			// UpdateTreeList's ?. call on colorMap tolerates that.
			FileSystemTool.CreateDirectory(PointCloudApplication.Instance.GetColorTableDirectoryPath());
			cbxVisualProperty.Properties.Items.AddRange(Enum.GetValues(typeof(ColorTableDefinition.ColorTableTypeDef)));
			cbxVisualProperty.SelectedIndex = 0;
			CreateTreeListColumns(treeList);
			colorMap = new SKControl();
			colorMap.Dock = DockStyle.Fill;
			colorMap.Visible = true;
			colorMap.PaintSurface += OnPaintSurface;
			pnlColorMap.Controls.Clear();
			pnlColorMap.Controls.Add(colorMap);
			InitTablesComboBox();
		}

		/// <summary>
		/// Rebuilds the list of .COLTAB files and selects the one matching openedFilePath, or the
		/// first entry if none matches. When the index changes, SelectedIndexChanged runs
		/// OnTableFocused, which loads that file into colorTable.
		/// </summary>
		public void InitTablesComboBox()
		{
			cbxTables.Properties.Items.Clear();
			int idx = 0;
			int n = 0;
			List<FileSystemTool.FileEntry> lstFiles = FileSystemTool.GetFileEntryListByExtension(PointCloudApplication.Instance.GetColorTableDirectoryPath(), "COLTAB");

			foreach (FileSystemTool.FileEntry entry in lstFiles)
			{
				int i = cbxTables.Properties.Items.Add(entry);

				if (entry.CompleteFilePath == openedFilePath)
				{
					idx = n;
				}

				n++;
			}

			if (cbxTables.Properties.Items.Count > 0)
			{
				cbxTables.SelectedIndex = idx;
			}
		}

		/// <summary>
		/// Builds unbound columns whose Name strings are matched literally by
		/// treeList_CustomDrawNodeCell and treelist_CellValueChanged, so renaming a column here
		/// breaks drawing and editing. The two color columns declare Color as their data type
		/// because the edit handler casts e.Value to Color.
		/// </summary>
		public static void CreateTreeListColumns(TreeList treelist)
		{
			TreeListColumn clmVar = new TreeListColumn();
			clmVar.Caption = "Range";
			clmVar.Width = 50;
			clmVar.Name = "Range";
			clmVar.Visible = true;
			clmVar.VisibleIndex = 1;

			TreeListColumn clmMin = new TreeListColumn();
			clmMin.Caption = "Min";
			clmMin.Width = 30;
			clmMin.Name = "Min";
			clmMin.Visible = true;
			clmMin.VisibleIndex = 2;

			TreeListColumn clmMax = new TreeListColumn();
			clmMax.Caption = "Max";
			clmMax.Width = 30;
			clmMax.Name = "Max";
			clmMax.Visible = true;
			clmMax.VisibleIndex = 3;

			TreeListColumn clmSteps = new TreeListColumn();
			clmSteps.Caption = "Steps";
			clmSteps.Width = 30;
			clmSteps.Name = "Steps";
			clmSteps.Visible = true;
			clmSteps.VisibleIndex = 4;

			TreeListColumn clmColorStart = new TreeListColumn();
			clmColorStart.Caption = "Start";
			clmColorStart.Width = 30;
			clmColorStart.Name = "ColorStart";
			clmColorStart.Visible = true;
			clmColorStart.VisibleIndex = 5;
			clmColorStart.UnboundDataType = typeof(Color);

			TreeListColumn clmColorEnd = new TreeListColumn();
			clmColorEnd.Caption = "End";
			clmColorEnd.Width = 30;
			clmColorEnd.Name = "ColorEnd";
			clmColorEnd.Visible = true;
			clmColorEnd.VisibleIndex = 6;
			clmColorEnd.UnboundDataType = typeof(Color);

			TreeListColumn clmColorStep = new TreeListColumn();
			clmColorStep.Caption = "C";
			clmColorStep.Width = 30;
			clmColorStep.Name = "ColorStep";
			clmColorStep.Visible = true;
			clmColorStep.VisibleIndex = 7;

			TreeListColumn clmValueStep = new TreeListColumn();
			clmValueStep.Caption = "Value";
			clmValueStep.Width = 50;
			clmValueStep.Name = "ValueStep";
			clmValueStep.Visible = true;
			clmValueStep.VisibleIndex = 8;

			treelist.Columns.Clear();
			int i1 = treelist.Columns.Add(clmVar);
			int i3 = treelist.Columns.Add(clmMin);
			int i4 = treelist.Columns.Add(clmMax);
			int i5 = treelist.Columns.Add(clmSteps);
			int i6 = treelist.Columns.Add(clmColorStart);
			int i7 = treelist.Columns.Add(clmColorEnd);
			int i8 = treelist.Columns.Add(clmColorStep);
			int i9 = treelist.Columns.Add(clmValueStep);
		}

		/// <summary>
		/// Switching the cloud variable resets the table's value span to a default for that type:
		/// 0..100 for Height_Z, 0..65536 for Intensity, 0..255 for every other type. It then
		/// redraws the tree and the fields.
		/// </summary>
		private void OnCBVisualPropertyChange(object sender, EventArgs e)
		{
			selColorTableType = (ColorTableDefinition.ColorTableTypeDef)cbxVisualProperty.EditValue;
			colorTable.ColorTableType = selColorTableType;

			if (selColorTableType == ColorTableDefinition.ColorTableTypeDef.Height_Z)
			{
				colorTable.RangeMinValue = 0;
				colorTable.RangeMaxValue = 100;
			}
			else if (selColorTableType == ColorTableDefinition.ColorTableTypeDef.Intensity)
			{
				colorTable.RangeMinValue = 0;
				colorTable.RangeMaxValue = 65536;
			}
			else
			{
				colorTable.RangeMinValue = 0;
				colorTable.RangeMaxValue = 255;
			}

			UpdateTreeList();
			UpdateUI();
		}

		private void btnSelectMinFromCloud_Click(object sender, EventArgs e)
		{
			double val;

			if (GetPointCloudValue(out val))
			{
				txtMinValue.Text = val.ToString();
			}
		}

		private void btnSelectMaxFromCloud_Click(object sender, EventArgs e)
		{
			double val;

			if (GetPointCloudValue(out val))
			{
				txtMaxValue.Text = val.ToString();
			}
		}

		/// <summary>
		/// Asks the user to pick a cloud point and reads the attribute named by selColorTableType.
		/// It returns false when no point is picked or the type has no branch here.
		/// </summary>
		public bool GetPointCloudValue(out double value)
		{
			value = 0;
			pcInteraction.DisplayMessage("Select cloud point to get value from...");
			ICloudPoint sPt = pcInteraction.SelectCloudPoint();

			if (sPt != null)
			{
				if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Color_RGB_R)
				{
					value = sPt.ColorR;
					return true;
				}
				else if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Color_RGB_G)
				{
					value = sPt.ColorG;
					return true;
				}
				else if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Color_RGB_B)
				{
					value = sPt.ColorB;
					return true;
				}
				else if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Color_RGB_L)
				{
					// Luminance is a weighted sum; for example R=200, G=100, B=50 gives 60 + 59 +
					// 5.5 = 124.5.
					value = 0.30 * sPt.ColorR + 0.59 * sPt.ColorG + 0.11 * sPt.ColorB;
					return true;
				}
				else if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Intensity)
				{
					value = sPt.Intensity;
					return true;
				}
				else if (this.selColorTableType == ColorTableDefinition.ColorTableTypeDef.Height_Z)
				{
					value = sPt.Z;
					return true;
				}
			}

			return false;
		}

		private void cpeStart_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void cpeEnd_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void btnHistogram_Click(object sender, EventArgs e)
		{
			FormHistogram frm = new FormHistogram();
			// Registers this control as the receiver, so the range chosen in the histogram arrives
			// through HistogramSetRange.
			frm.FilterRangeTarget = this;
			frm.Show();
		}

		/// <summary>
		/// A node's Tag is either a ColorRange (top level) or a ColorRangeStep (child). Ranges show
		/// name, limits and step count as text and paint their start and end colors. Steps paint
		/// their color into the Value column.
		/// </summary>
		private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			string displayValue = "";
			ColorTableDefinition.ColorRange range = e.Node.Tag as ColorTableDefinition.ColorRange;

			if (range != null)
			{
				if (e.Column.Name == "Range")
				{
					displayValue = range.Name;
				}
				else if (e.Column.Name == "Min")
				{
					displayValue = range.RangeMinValue.ToString();
				}
				else if (e.Column.Name == "Max")
				{
					displayValue = range.RangeMaxValue.ToString();
				}
				else if (e.Column.Name == "Steps")
				{
					displayValue = range.ColorStepCount.ToString();
				}
				else if (e.Column.Name == "ColorStart")
				{
					e.Cache.FillRectangle(e.Cache.GetSolidBrush(range.ColorStart.GetColor()), e.Bounds);
				}
				else if (e.Column.Name == "ColorEnd")
				{
					e.Cache.FillRectangle(e.Cache.GetSolidBrush(range.ColorEnd.GetColor()), e.Bounds);
				}
			}
			else
			{
				ColorTableDefinition.ColorRangeStep step = e.Node.Tag as ColorTableDefinition.ColorRangeStep;

				if (step != null)
				{
					if (e.Column.Name == "ValueStep")
					{
						e.Cache.FillRectangle(e.Cache.GetSolidBrush(step.ColorStep.GetColor()), e.Bounds);
					}
				}
			}

			if (displayValue.Length>0)
			{
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Far;
				format.LineAlignment = StringAlignment.Center;
				// Text is right-aligned inside a box 10 pixels narrower than the cell, plus a
				// trailing space, which keeps numbers off the cell edge.
				Rectangle rect = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Size.Width - 10, e.Bounds.Size.Height));
				e.Cache.DrawString(displayValue + " ", e.Appearance.Font, Brushes.Black, rect, format);
			}

			// Set for every cell, even empty ones, so the tree list's default cell drawing never
			// runs.
			e.Handled = true;
		}

		/// <summary>
		/// Focusing a step node selects its parent range, so the editor always shows a whole range.
		/// </summary>
		private void treeList_AfterFocusNode(object sender, NodeEventArgs e)
		{
			ColorTableDefinition.ColorRange range = e.Node.Tag as ColorTableDefinition.ColorRange;

			if (range != null)
			{
				selectedRange = range;
				UpdateUI();
			}
			else
			{
				if (e.Node.Tag is ColorTableDefinition.ColorRangeStep)
				{
					ColorTableDefinition.ColorRange rangeParent = e.Node.ParentNode.Tag as ColorTableDefinition.ColorRange;

					if (rangeParent != null)
					{
						selectedRange = rangeParent;
						UpdateUI();
					}
				}
			}
		}

		private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
		{
		}


		private void TreeList_GetCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			e.Appearance.ForeColor = Color.Black;
			e.Appearance.BackColor = Color.White;
		}

		/// <summary>
		/// Each accepted edit recalculates the range's steps, then rebuilds the tree so the child
		/// step nodes match the new values.
		/// </summary>
		private void treelist_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			bool update = false;
			ColorTableDefinition.ColorRange range = e.Node.Tag as ColorTableDefinition.ColorRange;

			if (range != null)
			{
				if (e.Column.Name == "Range")
				{
					range.Name = e.Value.ToString();
					update = true;
				}
				else if (e.Column.Name == "Min")
				{
					// Min, Max and Steps accept only integer text. For example, "12.5" fails
					// int.TryParse and the edit is dropped without a message.
					if (int.TryParse(e.Value.ToString(), out int result))
					{
						range.RangeMinValue = result;
						range.CalculateSteps();
						update = true;
					}
				}
				else if (e.Column.Name == "Max")
				{
					if (int.TryParse(e.Value.ToString(), out int result))
					{
						range.RangeMaxValue = result;
						range.CalculateSteps();
						update = true;
					}
				}
				else if (e.Column.Name == "Steps")
				{
					if (int.TryParse(e.Value.ToString(), out int result))
					{
						range.ColorStepCount = result;
						range.CalculateSteps();
						update = true;
					}
				}
				else if (e.Column.Name == "ColorStart")
				{
					Color c = (Color)e.Value;
					range.ColorStart.SetColor(c);
					range.CalculateSteps();
					update = true;
				}
				else if (e.Column.Name == "ColorEnd")
				{
					Color c = (Color)e.Value;
					range.ColorEnd.SetColor(c);
					range.CalculateSteps();
					update = true;
				}
			}

			if (update)
			{
				UpdateTreeList();
				UpdateUI();
			}
		}

		/// <summary>
		/// Only range rows can be edited in place; step rows are generated and always cancel the
		/// editor.
		/// </summary>
		private void treelist_ShowingEditor(object sender, CancelEventArgs e)
		{
			if (treeList.FocusedNode.Tag is ColorTableDefinition.ColorRange)
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Draws one horizontal line per pixel row. Row i asks the table for the color of value i
		/// within the bounds 0 and height, so the strip spans the control's height whatever the
		/// table's own value range.
		/// </summary>
		private void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
		{
			int width = this.colorMap.Width;
			int height = this.colorMap.Height;
			e.Surface.Canvas.Clear(SKColors.Black);
			SKPaint paint = new SKPaint();
			paint.StrokeWidth = 1;
			paint.IsAntialias = false;
			paint.FilterQuality = SKFilterQuality.None;

			for (int i = 0; i < height; i++)
			{
				Color c = colorTable.GetColorByValueInRange(i, 0, height);
				// The alpha channel of the table color is not used; SKColor built from three bytes
				// is opaque.
				paint.Color = new SKColor(c.R, c.G, c.B);
				e.Surface.Canvas.DrawLine(0, i, width, i, paint);
			}
		}

		/// <summary>
		/// Wired to "Min to Max": copies the current min value and start color into the max and end
		/// fields and clears the name. The load result is ignored, so a failed parse copies the
		/// previous inpRangeMin.
		/// </summary>
		private void btnUseVisualMin_Click(object sender, EventArgs e)
		{
			bool success = LoadInputValues();
			txtName.Text = "";
			txtMaxValue.Text = inpRangeMin.ToString();
			cpeEnd.Color = inpColorStart;
		}

		/// <summary>
		/// Wired to "Max to Min": copies the max value and end color into the min and start fields.
		/// </summary>
		private void btnUseVisualMax_Click(object sender, EventArgs e)
		{
			bool success = LoadInputValues();
			txtName.Text = "";
			txtMinValue.Text = inpRangeMax.ToString();
			cpeStart.Color = inpColorEnd;
		}

		/// <summary>
		/// Wired to the Close button; it closes the form that hosts this control.
		/// </summary>
		private void simpleButton3_Click(object sender, EventArgs e)
		{
			this.ParentForm.Close();
		}

		/// <summary>
		/// Wired to the Save button. Only the table name is taken from the fields; range edits must
		/// already be applied. The first save of an unsaved table asks for a path and remembers it.
		/// </summary>
		private void simpleButton2_Click(object sender, EventArgs e)
		{
			bool success = LoadInputValues();
			colorTable.TableName = inpTable;
			colorTable.ColorTableType = this.selColorTableType;

			if (this.openedFilePath.Length == 0)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Save File";
				saveFileDialog.Filter = "Color Table (*.COLTAB)|*.COLTAB";
				saveFileDialog.CheckFileExists = false;
				saveFileDialog.InitialDirectory = PointCloudApplication.Instance.GetColorTableDirectoryPath(); ;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.openedFilePath = saveFileDialog.FileName;
					colorTable.WriteToSerializationFile(this.openedFilePath);
				}
			}
			else
			{
				colorTable.WriteToSerializationFile(this.openedFilePath);
			}
		}

		private void simpleButton4_Click(object sender, EventArgs e)
		{
			// The in-memory table is replaced only after a file is chosen, so cancelling keeps
			// the current table.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Save File";
			saveFileDialog.Filter = "Color Table (*.COLTAB)|*.COLTAB";
			saveFileDialog.CheckFileExists = false;
			saveFileDialog.InitialDirectory = PointCloudApplication.Instance.GetColorTableDirectoryPath(); ;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.openedFilePath = saveFileDialog.FileName;
				colorTable = new ColorTableDefinition();
				colorTable.TableName = Path.GetFileNameWithoutExtension(openedFilePath);
				colorTable.WriteToSerializationFile(this.openedFilePath);
				InitTablesComboBox();
				UpdateUI();
			}
		}

		/// <summary>
		/// Wired to "Open table...". A file outside the tables directory is copied in without
		/// overwriting, and the copy's path is used from then on. The directory comparison is a
		/// plain string match.
		/// </summary>
		private void simpleButton5_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Open File";
			openFileDialog.Filter = "LAS Table (*.COLTAB)|*.COLTAB";
			openFileDialog.CheckFileExists = false;
			openFileDialog.InitialDirectory = PointCloudApplication.Instance.GetColorTableDirectoryPath(); ;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string sfp = openFileDialog.FileName;
				string tablesDir = PointCloudApplication.Instance.GetColorTableDirectoryPath();
				string selDir = Path.GetDirectoryName(sfp);

				if (tablesDir != selDir)
				{
					bool flag = FileSystemTool.CopyFileToDirectory(sfp, tablesDir, false);
					sfp = Path.Combine(tablesDir, Path.GetFileName(sfp));
				}

				this.openedFilePath = sfp;
				// Reselecting in the combo can already load the file through OnTableFocused; the
				// explicit read below loads it regardless.
				InitTablesComboBox();
				colorTable.ReadFromSerializationFile(sfp);
				UpdateTreeList(true);
				UpdateUI();
			}
		}

		/// <summary>
		/// Wired to "Add range". The new range becomes selectedRange, so a following Update range
		/// edits it.
		/// </summary>
		private void txtAddRange_Click(object sender, EventArgs e)
		{
			if (LoadInputValues())
			{
				this.selectedRange = new ColorTableDefinition.ColorRange();
				this.selectedRange.Name = this.inpName;
				this.selectedRange.RangeMinValue = this.inpRangeMin;
				this.selectedRange.RangeMaxValue = this.inpRangeMax;
				this.selectedRange.ColorStart.SetColor(this.inpColorStart);
				this.selectedRange.ColorEnd.SetColor(this.inpColorEnd);
				this.selectedRange.ColorStepCount = this.inpColorSteps;
				this.selectedRange.CalculateSteps();
				this.colorTable.AddColorRange(this.selectedRange);
				colorTable.SortColorRanges();
				UpdateTreeList();
			}
		}

		/// <summary>
		/// Edits selectedRange in place; because it is the object held by colorTable, no re-adding
		/// is needed. Sorting afterwards keeps ranges ordered after a changed minimum.
		/// </summary>
		private void btnUpdateRange_Click(object sender, EventArgs e)
		{
			if (selectedRange == null)
			{
				return;
			}

			if (LoadInputValues())
			{
				this.selectedRange.Name = this.inpName;
				this.selectedRange.RangeMinValue = this.inpRangeMin;
				this.selectedRange.RangeMaxValue = this.inpRangeMax;
				this.selectedRange.ColorStart.SetColor(this.inpColorStart);
				this.selectedRange.ColorEnd.SetColor(this.inpColorEnd);
				this.selectedRange.ColorStepCount = this.inpColorSteps;
				this.selectedRange.CalculateSteps();
				colorTable.SortColorRanges();
				UpdateTreeList();
			}
		}

		/// <summary>
		/// Redraws only when the table reports that it removed the range.
		/// </summary>
		private void btnRemoveRange_Click(object sender, EventArgs e)
		{
			if (selectedRange == null)
			{
				return;
			}

			if (colorTable.RemoveRange(selectedRange))
			{
				UpdateTreeList();
			}
		}

		private void btnRemoveAllRanges_Click(object sender, EventArgs e)
		{
			if (colorTable.RemoveAllRanges())
			{
				selectedRange = null;
				UpdateTreeList();
			}
		}

		/// <summary>
		/// Copies the name fields and both colors every time and parses min, max and steps with the
		/// current culture. Values that parse are stored even when another fails. It returns true
		/// only if all three parse.
		/// </summary>
		public bool LoadInputValues()
		{
			int error = 0;
			this.inpTable = this.txtTableName.Text;
			this.inpName = this.txtName.Text;

			if (double.TryParse(this.txtMinValue.Text, out double result))
			{
				this.inpRangeMin = result;
			}
			else
			{
				error++;
			}

			this.inpColorStart = cpeStart.Color;

			if (double.TryParse(this.txtMaxValue.Text, out result))
			{
				this.inpRangeMax = result;
			}
			else
			{
				error++;
			}

			this.inpColorEnd = cpeEnd.Color;

			if (int.TryParse(this.txtSteps.Text, out int iresult))
			{
				this.inpColorSteps = iresult;
			}
			else
			{
				error++;
			}

			return error == 0;
		}

		private void cbxTables_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
		}

		/// <summary>
		/// Pushes table and range state into the fields; range fields are left as they are when
		/// selectedRange is null.
		/// </summary>
		public void UpdateUI()
		{
			this.txtTableName.Text = this.colorTable.TableName;
			this.selColorTableType = this.colorTable.ColorTableType;
			// The handler is detached while EditValue is set, because OnCBVisualPropertyChange
			// would reset the table's min and max to type defaults and call back into UpdateUI.
			this.cbxVisualProperty.SelectedIndexChanged -= this.OnCBVisualPropertyChange;
			this.cbxVisualProperty.EditValue = this.colorTable.ColorTableType;
			this.cbxVisualProperty.SelectedIndexChanged += this.OnCBVisualPropertyChange;
			this.txtTableMinValue.Text = this.colorTable.RangeMinValue.ToString();
			this.txtTableMaxValue.Text = this.colorTable.RangeMaxValue.ToString();

			if (selectedRange != null)
			{
				this.txtName.Text = selectedRange.Name;
				this.txtMinValue.Text = selectedRange.RangeMinValue.ToString();
				this.txtMaxValue.Text = selectedRange.RangeMaxValue.ToString();
				this.txtSteps.Text = selectedRange.ColorStepCount.ToString();
				this.cpeStart.Color = selectedRange.ColorStart.GetColor();
				this.cpeEnd.Color = selectedRange.ColorEnd.GetColor();
			}
		}

		/// <summary>
		/// Rebuilds every node from colorTable, so any earlier node references are no longer valid.
		/// With setnode set, it focuses the first range, which runs treeList_AfterFocusNode and
		/// makes that range selectedRange.
		/// </summary>
		public void UpdateTreeList(bool setnode=false)
		{
			treeList.BeginUnboundLoad();
			treeList.Nodes.Clear();

			foreach (ColorTableDefinition.ColorRange range in colorTable.ColorRanges)
			{
				TreeListNode nodeRange = new TreeListNode();
				nodeRange.Tag = range;
				this.treeList.Nodes.Add(nodeRange);

				foreach (ColorTableDefinition.ColorRangeStep step in range.ColorRangeSteps)
				{
					TreeListNode nodeStep = new TreeListNode();
					nodeStep.Tag = step;
					nodeRange.Nodes.Add(nodeStep);
				}
			}

			treeList.EndUnboundLoad();
			treeList.ExpandAll();

			if (setnode)
			{
				if (treeList.Nodes.Count > 0)
				{
					int i = treeList.SetFocusedNode(treeList.Nodes[0]);
				}
			}

			// Repaints the color strip; colorMap is null until InitData runs.
			this.colorMap?.Invalidate();
		}

		/// <summary>
		/// Runs on combo selection. It loads the chosen file into colorTable, then focuses its
		/// first range and fills the fields.
		/// </summary>
		private void OnTableFocused(object sender, EventArgs e)
		{
			FileSystemTool.FileEntry fe = (FileSystemTool.FileEntry)this.cbxTables.EditValue;
			this.openedFilePath = fe.CompleteFilePath;
			colorTable.ReadFromSerializationFile(this.openedFilePath);
			UpdateTreeList(true);
			UpdateUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires events. Several handler names differ from their buttons:
		/// simpleButton5 "Save" calls simpleButton2_Click, simpleButton6 "New table" calls
		/// simpleButton4_Click, simpleButton7 "Open table..." calls simpleButton5_Click, and
		/// simpleButton4 "Close" calls simpleButton3_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbxVisualProperty = new ComboBoxEdit();
			this.lblCloudVariable = new LabelControl();
			this.lblRangeName = new LabelControl();
			this.lblRangeVisualisation = new LabelControl();
			this.txtTableMinValue = new TextEdit();
			this.txtTableMaxValue = new TextEdit();
			this.txtMaxValue = new TextEdit();
			this.txtMinValue = new TextEdit();
			this.lblVisualValueMax = new LabelControl();
			this.lblVisualValueMin = new LabelControl();
			this.treeList = new TreeList();
			this.btnFromFile1 = new SimpleButton();
			this.btnFromFile2 = new SimpleButton();
			this.cpeStart = new ColorPickEdit();
			this.cpeEnd = new ColorPickEdit();
			this.btnUpdateRange = new SimpleButton();
			this.txtSteps = new TextEdit();
			this.lblNumOfSteps = new LabelControl();
			this.txtName = new TextEdit();
			this.lblName = new LabelControl();
			this.btnHistogram = new SimpleButton();
			this.btnRemove = new SimpleButton();
			this.pnlColorMap = new Panel();
			this.simpleButton3 = new SimpleButton();
			this.simpleButton2 = new SimpleButton();
			this.simpleButton1 = new SimpleButton();
			this.lblTableName = new LabelControl();
			this.txtTableName = new TextEdit();
			this.simpleButton4 = new SimpleButton();
			this.simpleButton5 = new SimpleButton();
			this.simpleButton6 = new SimpleButton();
			this.simpleButton7 = new SimpleButton();
			this.cbxTables = new ComboBoxEdit();
			this.simpleButton8 = new SimpleButton();
			((ISupportInitialize)(this.cbxVisualProperty.Properties)).BeginInit();
			((ISupportInitialize)(this.txtTableMinValue.Properties)).BeginInit();
			((ISupportInitialize)(this.txtTableMaxValue.Properties)).BeginInit();
			((ISupportInitialize)(this.txtMaxValue.Properties)).BeginInit();
			((ISupportInitialize)(this.txtMinValue.Properties)).BeginInit();
			((ISupportInitialize)(this.treeList)).BeginInit();
			((ISupportInitialize)(this.cpeStart.Properties)).BeginInit();
			((ISupportInitialize)(this.cpeEnd.Properties)).BeginInit();
			((ISupportInitialize)(this.txtSteps.Properties)).BeginInit();
			((ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((ISupportInitialize)(this.txtTableName.Properties)).BeginInit();
			((ISupportInitialize)(this.cbxTables.Properties)).BeginInit();
			this.SuspendLayout();

			this.cbxVisualProperty.Location = new Point(211, 100);
			this.cbxVisualProperty.Margin = new Padding(3, 2, 3, 2);
			this.cbxVisualProperty.Name = "cbxVisualProperty";
			this.cbxVisualProperty.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cbxVisualProperty.Properties.Appearance.Options.UseFont = true;
			this.cbxVisualProperty.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cbxVisualProperty.Size = new Size(170, 28);
			this.cbxVisualProperty.TabIndex = 0;
			this.cbxVisualProperty.SelectedIndexChanged += new EventHandler(this.OnCBVisualPropertyChange);
			this.cbxVisualProperty.CustomDisplayText += new CustomDisplayTextEventHandler(this.cbxTables_CustomDisplayText);

			this.lblCloudVariable.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCloudVariable.Appearance.Options.UseFont = true;
			this.lblCloudVariable.Location = new Point(44, 103);
			this.lblCloudVariable.Margin = new Padding(3, 2, 3, 2);
			this.lblCloudVariable.Name = "lblCloudVariable";
			this.lblCloudVariable.Size = new Size(143, 21);
			this.lblCloudVariable.TabIndex = 1;
			this.lblCloudVariable.Text = "Cloud variable:";

			this.lblRangeName.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblRangeName.Appearance.Options.UseFont = true;
			this.lblRangeName.Location = new Point(477, 57);
			this.lblRangeName.Margin = new Padding(3, 2, 3, 2);
			this.lblRangeName.Name = "lblRangeName";
			this.lblRangeName.Size = new Size(176, 21);
			this.lblRangeName.TabIndex = 2;
			this.lblRangeName.Text = "Table min. value:";

			this.lblRangeVisualisation.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblRangeVisualisation.Appearance.Options.UseFont = true;
			this.lblRangeVisualisation.Location = new Point(477, 103);
			this.lblRangeVisualisation.Margin = new Padding(3, 2, 3, 2);
			this.lblRangeVisualisation.Name = "lblRangeVisualisation";
			this.lblRangeVisualisation.Size = new Size(169, 21);
			this.lblRangeVisualisation.TabIndex = 3;
			this.lblRangeVisualisation.Text = "Table max. value:";

			this.txtTableMinValue.Location = new Point(699, 54);
			this.txtTableMinValue.Margin = new Padding(3, 2, 3, 2);
			this.txtTableMinValue.Name = "txtTableMinValue";
			this.txtTableMinValue.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtTableMinValue.Properties.Appearance.Options.UseFont = true;
			this.txtTableMinValue.Size = new Size(170, 28);
			this.txtTableMinValue.TabIndex = 4;

			this.txtTableMaxValue.Location = new Point(699, 100);
			this.txtTableMaxValue.Margin = new Padding(3, 2, 3, 2);
			this.txtTableMaxValue.Name = "txtTableMaxValue";
			this.txtTableMaxValue.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtTableMaxValue.Properties.Appearance.Options.UseFont = true;
			this.txtTableMaxValue.Size = new Size(170, 28);
			this.txtTableMaxValue.TabIndex = 5;

			this.txtMaxValue.Location = new Point(192, 465);
			this.txtMaxValue.Margin = new Padding(3, 2, 3, 2);
			this.txtMaxValue.Name = "txtMaxValue";
			this.txtMaxValue.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtMaxValue.Properties.Appearance.Options.UseFont = true;
			this.txtMaxValue.Size = new Size(170, 28);
			this.txtMaxValue.TabIndex = 9;

			this.txtMinValue.Location = new Point(192, 347);
			this.txtMinValue.Margin = new Padding(3, 2, 3, 2);
			this.txtMinValue.Name = "txtMinValue";
			this.txtMinValue.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtMinValue.Properties.Appearance.Options.UseFont = true;
			this.txtMinValue.Size = new Size(170, 28);
			this.txtMinValue.TabIndex = 8;

			this.lblVisualValueMax.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblVisualValueMax.Appearance.Options.UseFont = true;
			this.lblVisualValueMax.Location = new Point(44, 468);
			this.lblVisualValueMax.Margin = new Padding(3, 2, 3, 2);
			this.lblVisualValueMax.Name = "lblVisualValueMax";
			this.lblVisualValueMax.Size = new Size(105, 21);
			this.lblVisualValueMax.TabIndex = 7;
			this.lblVisualValueMax.Text = "Max. value:";

			this.lblVisualValueMin.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblVisualValueMin.Appearance.Options.UseFont = true;
			this.lblVisualValueMin.Location = new Point(44, 354);
			this.lblVisualValueMin.Margin = new Padding(3, 2, 3, 2);
			this.lblVisualValueMin.Name = "lblVisualValueMin";
			this.lblVisualValueMin.Size = new Size(112, 21);
			this.lblVisualValueMin.TabIndex = 6;
			this.lblVisualValueMin.Text = "Min. value:";

			this.treeList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.treeList.Location = new Point(408, 148);
			this.treeList.Margin = new Padding(3, 2, 3, 2);
			this.treeList.Name = "treeList";
			this.treeList.Size = new Size(1148, 908);
			this.treeList.TabIndex = 10;
			this.treeList.TreeLevelWidth = 17;
			this.treeList.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.TreeList_GetCustomNodeCellStyle);
			this.treeList.AfterFocusNode += new NodeEventHandler(this.treeList_AfterFocusNode);
			this.treeList.AfterCheckNode += new NodeEventHandler(this.treeList_AfterCheckNode);
			this.treeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
			this.treeList.CellValueChanged += new CellValueChangedEventHandler(this.treelist_CellValueChanged);
			this.treeList.ShowingEditor += new CancelEventHandler(this.treelist_ShowingEditor);

			this.btnFromFile1.Location = new Point(192, 385);
			this.btnFromFile1.Margin = new Padding(3, 2, 3, 2);
			this.btnFromFile1.Name = "btnFromFile1";
			this.btnFromFile1.Size = new Size(170, 30);
			this.btnFromFile1.TabIndex = 11;
			this.btnFromFile1.Text = "From cloud";
			this.btnFromFile1.Click += new EventHandler(this.btnSelectMinFromCloud_Click);

			this.btnFromFile2.Location = new Point(192, 498);
			this.btnFromFile2.Margin = new Padding(3, 2, 3, 2);
			this.btnFromFile2.Name = "btnFromFile2";
			this.btnFromFile2.Size = new Size(170, 30);
			this.btnFromFile2.TabIndex = 12;
			this.btnFromFile2.Text = "From cloud";
			this.btnFromFile2.Click += new EventHandler(this.btnSelectMaxFromCloud_Click);

			this.cpeStart.EditValue = Color.Empty;
			this.cpeStart.Location = new Point(192, 420);
			this.cpeStart.Margin = new Padding(3, 2, 3, 2);
			this.cpeStart.Name = "cpeStart";
			this.cpeStart.Properties.AutomaticColor = Color.Black;
			this.cpeStart.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cpeStart.Size = new Size(170, 22);
			this.cpeStart.TabIndex = 13;
			this.cpeStart.EditValueChanged += new EventHandler(this.cpeStart_EditValueChanged);

			this.cpeEnd.EditValue = Color.Empty;
			this.cpeEnd.Location = new Point(192, 534);
			this.cpeEnd.Margin = new Padding(3, 2, 3, 2);
			this.cpeEnd.Name = "cpeEnd";
			this.cpeEnd.Properties.AutomaticColor = Color.Black;
			this.cpeEnd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cpeEnd.Size = new Size(170, 22);
			this.cpeEnd.TabIndex = 14;
			this.cpeEnd.EditValueChanged += new EventHandler(this.cpeEnd_EditValueChanged);

			this.btnUpdateRange.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnUpdateRange.Location = new Point(44, 965);
			this.btnUpdateRange.Margin = new Padding(3, 2, 3, 2);
			this.btnUpdateRange.Name = "btnUpdateRange";
			this.btnUpdateRange.Size = new Size(318, 30);
			this.btnUpdateRange.TabIndex = 16;
			this.btnUpdateRange.Text = "Update range";
			this.btnUpdateRange.Click += new EventHandler(this.btnUpdateRange_Click);

			this.txtSteps.Location = new Point(192, 620);
			this.txtSteps.Margin = new Padding(3, 2, 3, 2);
			this.txtSteps.Name = "txtSteps";
			this.txtSteps.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtSteps.Properties.Appearance.Options.UseFont = true;
			this.txtSteps.Size = new Size(170, 28);
			this.txtSteps.TabIndex = 17;

			this.lblNumOfSteps.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblNumOfSteps.Appearance.Options.UseFont = true;
			this.lblNumOfSteps.Location = new Point(44, 623);
			this.lblNumOfSteps.Margin = new Padding(3, 2, 3, 2);
			this.lblNumOfSteps.Name = "lblNumOfSteps";
			this.lblNumOfSteps.Size = new Size(141, 21);
			this.lblNumOfSteps.TabIndex = 18;
			this.lblNumOfSteps.Text = "Color steps:";

			this.txtName.Location = new Point(192, 226);
			this.txtName.Margin = new Padding(3, 2, 3, 2);
			this.txtName.Name = "txtName";
			this.txtName.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtName.Properties.Appearance.Options.UseFont = true;
			this.txtName.Size = new Size(170, 28);
			this.txtName.TabIndex = 20;

			this.lblName.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblName.Appearance.Options.UseFont = true;
			this.lblName.Location = new Point(44, 229);
			this.lblName.Margin = new Padding(3, 2, 3, 2);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(125, 21);
			this.lblName.TabIndex = 19;
			this.lblName.Text = "Range name:";

			this.btnHistogram.Location = new Point(44, 574);
			this.btnHistogram.Margin = new Padding(3, 2, 3, 2);
			this.btnHistogram.Name = "btnHistogram";
			this.btnHistogram.Size = new Size(318, 30);
			this.btnHistogram.TabIndex = 21;
			this.btnHistogram.Text = "Histogram...";
			this.btnHistogram.Click += new EventHandler(this.btnHistogram_Click);

			this.btnRemove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnRemove.Location = new Point(44, 999);
			this.btnRemove.Margin = new Padding(3, 2, 3, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(318, 30);
			this.btnRemove.TabIndex = 22;
			this.btnRemove.Text = "Remove range";
			this.btnRemove.Click += new EventHandler(this.btnRemoveRange_Click);

			this.pnlColorMap.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
			this.pnlColorMap.Location = new Point(1585, 57);
			this.pnlColorMap.Margin = new Padding(3, 2, 3, 2);
			this.pnlColorMap.Name = "pnlColorMap";
			this.pnlColorMap.Size = new Size(318, 999);
			this.pnlColorMap.TabIndex = 23;

			this.simpleButton3.Appearance.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.simpleButton3.Appearance.Options.UseBackColor = true;
			this.simpleButton3.Location = new Point(192, 303);
			this.simpleButton3.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new Size(170, 30);
			this.simpleButton3.TabIndex = 24;
			this.simpleButton3.Text = "Min to Max";
			this.simpleButton3.Click += new EventHandler(this.btnUseVisualMin_Click);

			this.simpleButton2.Appearance.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.simpleButton2.Appearance.Options.UseBackColor = true;
			this.simpleButton2.Location = new Point(192, 665);
			this.simpleButton2.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new Size(170, 30);
			this.simpleButton2.TabIndex = 25;
			this.simpleButton2.Text = "Max to Min";
			this.simpleButton2.Click += new EventHandler(this.btnUseVisualMax_Click);

			this.simpleButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.simpleButton1.Location = new Point(44, 930);
			this.simpleButton1.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new Size(318, 30);
			this.simpleButton1.TabIndex = 15;
			this.simpleButton1.Text = "Add range";
			this.simpleButton1.Click += new EventHandler(this.txtAddRange_Click);

			this.lblTableName.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTableName.Appearance.Options.UseFont = true;
			this.lblTableName.Location = new Point(44, 57);
			this.lblTableName.Margin = new Padding(3, 2, 3, 2);
			this.lblTableName.Name = "lblTableName";
			this.lblTableName.Size = new Size(161, 21);
			this.lblTableName.TabIndex = 26;
			this.lblTableName.Text = "Table name:";

			this.txtTableName.Location = new Point(211, 54);
			this.txtTableName.Margin = new Padding(3, 2, 3, 2);
			this.txtTableName.Name = "txtTableName";
			this.txtTableName.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtTableName.Properties.Appearance.Options.UseFont = true;
			this.txtTableName.Size = new Size(248, 28);
			this.txtTableName.TabIndex = 27;

			this.simpleButton4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.simpleButton4.Location = new Point(1662, 1077);
			this.simpleButton4.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton4.Name = "simpleButton4";
			this.simpleButton4.Size = new Size(241, 30);
			this.simpleButton4.TabIndex = 28;
			this.simpleButton4.Text = "Close";
			this.simpleButton4.Click += new EventHandler(this.simpleButton3_Click);

			this.simpleButton5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.simpleButton5.Location = new Point(1395, 1077);
			this.simpleButton5.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton5.Name = "simpleButton5";
			this.simpleButton5.Size = new Size(241, 30);
			this.simpleButton5.TabIndex = 29;
			this.simpleButton5.Text = "Save";
			this.simpleButton5.Click += new EventHandler(this.simpleButton2_Click);

			this.simpleButton6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.simpleButton6.Location = new Point(1126, 1077);
			this.simpleButton6.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton6.Name = "simpleButton6";
			this.simpleButton6.Size = new Size(241, 30);
			this.simpleButton6.TabIndex = 30;
			this.simpleButton6.Text = "New table";
			this.simpleButton6.Click += new EventHandler(this.simpleButton4_Click);

			this.simpleButton7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.simpleButton7.Location = new Point(864, 1077);
			this.simpleButton7.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton7.Name = "simpleButton7";
			this.simpleButton7.Size = new Size(241, 30);
			this.simpleButton7.TabIndex = 31;
			this.simpleButton7.Text = "Open table...";
			this.simpleButton7.Click += new EventHandler(this.simpleButton5_Click);

			this.cbxTables.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cbxTables.Location = new Point(408, 1078);
			this.cbxTables.Margin = new Padding(3, 2, 3, 2);
			this.cbxTables.Name = "cbxTables";
			this.cbxTables.Properties.Appearance.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cbxTables.Properties.Appearance.Options.UseFont = true;
			this.cbxTables.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cbxTables.Size = new Size(414, 28);
			this.cbxTables.TabIndex = 32;
			this.cbxTables.SelectedIndexChanged += new EventHandler(this.OnTableFocused);

			this.simpleButton8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.simpleButton8.Location = new Point(44, 1034);
			this.simpleButton8.Margin = new Padding(3, 2, 3, 2);
			this.simpleButton8.Name = "simpleButton8";
			this.simpleButton8.Size = new Size(318, 30);
			this.simpleButton8.TabIndex = 33;
			this.simpleButton8.Text = "Remove all ranges";
			this.simpleButton8.Click += new EventHandler(this.btnRemoveAllRanges_Click);

			this.AutoScaleDimensions = new SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.simpleButton8);
			this.Controls.Add(this.cbxTables);
			this.Controls.Add(this.simpleButton7);
			this.Controls.Add(this.simpleButton6);
			this.Controls.Add(this.simpleButton5);
			this.Controls.Add(this.simpleButton4);
			this.Controls.Add(this.txtTableName);
			this.Controls.Add(this.lblTableName);
			this.Controls.Add(this.simpleButton2);
			this.Controls.Add(this.simpleButton3);
			this.Controls.Add(this.pnlColorMap);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnHistogram);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblNumOfSteps);
			this.Controls.Add(this.txtSteps);
			this.Controls.Add(this.btnUpdateRange);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.cpeEnd);
			this.Controls.Add(this.cpeStart);
			this.Controls.Add(this.btnFromFile2);
			this.Controls.Add(this.btnFromFile1);
			this.Controls.Add(this.treeList);
			this.Controls.Add(this.txtMaxValue);
			this.Controls.Add(this.txtMinValue);
			this.Controls.Add(this.lblVisualValueMax);
			this.Controls.Add(this.lblVisualValueMin);
			this.Controls.Add(this.txtTableMaxValue);
			this.Controls.Add(this.txtTableMinValue);
			this.Controls.Add(this.lblRangeVisualisation);
			this.Controls.Add(this.lblRangeName);
			this.Controls.Add(this.lblCloudVariable);
			this.Controls.Add(this.cbxVisualProperty);
			this.Margin = new Padding(3, 2, 3, 2);
			this.Name = "ColorManagerControl";
			this.Size = new Size(1942, 1125);
			((ISupportInitialize)(this.cbxVisualProperty.Properties)).EndInit();
			((ISupportInitialize)(this.txtTableMinValue.Properties)).EndInit();
			((ISupportInitialize)(this.txtTableMaxValue.Properties)).EndInit();
			((ISupportInitialize)(this.txtMaxValue.Properties)).EndInit();
			((ISupportInitialize)(this.txtMinValue.Properties)).EndInit();
			((ISupportInitialize)(this.treeList)).EndInit();
			((ISupportInitialize)(this.cpeStart.Properties)).EndInit();
			((ISupportInitialize)(this.cpeEnd.Properties)).EndInit();
			((ISupportInitialize)(this.txtSteps.Properties)).EndInit();
			((ISupportInitialize)(this.txtName.Properties)).EndInit();
			((ISupportInitialize)(this.txtTableName.Properties)).EndInit();
			((ISupportInitialize)(this.cbxTables.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
