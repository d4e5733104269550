/*
 * Shows a read-only grid that compares the quantities computed from a set of quantity containers
 * with the planned quantities of every position in the global position list. The constructor sums
 * each container's per-position values by OZ and joins them with the position list, giving one
 * PositionBalance row per position. Positions with no quantity go in a separate list that the
 * "show unused" check item can add to the grid. Percentage columns get a coloured progress bar or
 * a background colour from the grid's draw and edit events. Ribbon buttons export the grid to
 * several file formats and save or load reference quantities; a loaded set is written into the
 * rows and shown in extra columns.
 */
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using callator;
using sytaTec;
using caldero;
using fennoNor.garvotor_Extensions.Generic;
using System;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyBAP.NegativeCut
{
    public class xctrlBalanceSheet : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// One grid row per position. Every value except RefQty is fixed at construction, and the
		/// derived columns are recomputed on each read. RefQty is marked non-browsable so the bound
		/// grid shows only its derived values, not the object itself.
		/// </summary>
		private sealed class PositionBalance
		{
			private RefQty _refQty;

			[global::System.ComponentModel.Browsable(false)]
			public RefQty RefQty
			{
				get
				{
					return _refQty;
				}
				// Null clears the reference. A non-null value must carry this row's OZ, otherwise
				// an ArgumentException is thrown, so a reference quantity can never be attached to
				// the wrong position.
				set
				{
					if(value is null)
					{
						_refQty = null;
						return;
					}

					if(value.OZ != OZ)
						throw new ArgumentException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(747205));

					_refQty = value;
				}
			}

			[Display(Name = "Position")]
			public string OZ { get; }
			[Display(Name = "Einheit")]
			public string Unit { get; }
			[Display(Name = "LV-Menge")]
			public double PredictedQty { get; }
			[Display(Name = "Kurztext")]
			public string ShortText { get; }
			[Display(Name = "Einzelpreis")]
			public double SinglePrice { get; }
			[Display(Name = "Stückzahl", Order = 10)]
			public int Count { get; }
			[Display(Name = "Modellmenge")]
			public double CurrentQty { get; }
			[Display(Name = "%LV-Menge aus Modell")]
			public double? CompletedPercent
			{
				// Planned 200 and model 50 gives 25. With a planned quantity of 0, a non-zero
				// model quantity gives +Infinity and a zero model quantity gives null, so nothing
				// is ever divided by zero.
				get
				{
					return PredictedQty != 0 ?
							CurrentQty / PredictedQty * 100 :
							CurrentQty != 0 ?
								(double?) double.PositiveInfinity :
								null;
				}
			}
			[Display(Name = "Modellpreis")]
			public double CurrentPrice => CurrentQty * SinglePrice;
			[Display(Name = "Restmodellmenge")]
			public double QtyLeft => PredictedQty - CurrentQty;
			[Display(Name = "Referenzmenge")]
			public double? RefQtyValue
			{
                get
                {
                    switch(RefQty)
                    {
                        case null:
                            return null;
                        default:
                            return RefQty.Qty;
                    }
                }
			}
			[Display(Name = "Referenzpreis")]
			public double? RefQtyPrice => RefQtyValue * SinglePrice;
			[Display(Name = "%LV-Menge aus Referenz")]
			public double? RefCompletedPercent => RefQtyValue is null ?
				null :
				PredictedQty == 0 ?
					RefQty.Qty == 0 ? 100 : double.PositiveInfinity :
					RefQty.Qty / PredictedQty * 100;
			[Display(Name = "%Referenz aus Modell")]
			public double? CurrentToRefPercent => RefQtyValue is null ?
				null :
				RefQty.Qty == 0 ?
					CurrentQty == 0 ? 100 : double.PositiveInfinity :
					CurrentQty / RefQty.Qty * 100;

			/// <summary>
			/// Copies the planned data from the position, while the model quantity and the count
			/// come from the caller's aggregation.
			/// </summary>
			public PositionBalance(PositionStufe pos, double value, int count)
			{
				this.OZ = pos.NormalizedValueOZ;
				this.CurrentQty = value;
				this.Count = count;
				this.Unit = pos.Einheit._GARVOTOR_Einheit.ToString();
				this.PredictedQty = pos.Menge;
				this.SinglePrice = pos.Einzelpreis;
				this.ShortText = pos.Kurztext;
			}
		}

		/// <summary>
		/// The list currently bound to the grid. The reference export reads it, so the export
		/// follows the "show unused" setting.
		/// </summary>
		private IReadOnlyList<PositionBalance> _currentDataSource;
		/// <summary>
		/// Positions that had at least one container entry. This list and the next are fixed after
		/// the constructor, and ApplyRefQty writes into the rows of both.
		/// </summary>
		private readonly IReadOnlyList<PositionBalance> _existingPositionEntries;
		private readonly IReadOnlyList<PositionBalance> _nonExistingPositionEntries;
		/// <summary>
		/// Reference columns, hidden until a reference file is applied.
		/// </summary>
		private readonly IReadOnlyList<GridColumn> _refColumns;
		
		private static readonly Color _startColor = Color.Yellow;
		private static readonly Color _endColor = Color.Green;
		private static readonly Color _tooMuchColor = Color.Tomato;
		private static readonly Color _unsetColor = Color.LightBlue;

        private static readonly ISet<string> _pricePercentFields;
		public const string EXTENSION = ".qtyref";

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBarDefault;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditDefault;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditEuro;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportExcel;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportRefQty;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRefQtyImport;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRefQty;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
		private DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEvents;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportPdf;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportDocx;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportRTF;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportHtml;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportCsv;
		private DevExpress.XtraBars.BarCheckItem barCheckItemShowUnused;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSettings;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextProgressEmpty;

		/// <summary>
		/// Displays a datatable with quantities in a breackdown.
		/// </summary>
		/// <param name="qty">Quantity objects to use as data source.</param>
		public xctrlBalanceSheet(IEnumerable<mengenObj> qty)
		{
			// InitializeComponent must run first, because every grid, editor and column lookup
			// below uses the fields it creates.
			InitializeComponent();
			// Build own datasource
			Dictionary<string, (int Count, double Sum)> dict = new Dictionary<string, (int Count, double Sum)>();
			foreach(var container in qty)
			{
				// Each position's posSumValue is zeroed before writeResult is called, so the
				// values read in the loop below start from zero for this container.
				container.LvPosListDirect.ForEach(p => p.posSumValue = 0);
				var written = container.writeResult();
				foreach(var p in container.LvPosListDirect)
				{
					// Entries are merged by OZ across all containers. Two entries with 4.5 and 3
					// give (Count 2, Sum 7.5).
					if(dict.TryGetValue(p.oz, out var value))
					{
						dict[p.oz] = (value.Count + 1, value.Sum + p.posSumValue);
					}
					else
					{
						dict[p.oz] = (1, p.posSumValue);
					}
				}
			}

			// Build datasource by adding LV-Data
			var allPositions = Leistungsverzeichnis.Instance
				.GetAllPositions()
				.ToDictionary(p => p.NormalizedValueOZ);

			var existingPositions = new List<PositionBalance>();
			var nonExistingPositions = new List<PositionBalance>();

			var remainingPositions = new HashSet<string>(allPositions.Keys);
			foreach(var (oz, (count, sum)) in dict)
			{
				// Every aggregated OZ must exist among the normalized OZ keys of the position
				// list; otherwise construction fails with an InvalidOperationException. The
				// ToDictionary above also throws if two positions share a normalized OZ.
				if(!allPositions.TryGetValue(oz, out var containedPos))
					throw new InvalidOperationException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524795));
				
				remainingPositions.Remove(oz);
				existingPositions.Add(new PositionBalance(containedPos, sum, count));
			}

			// Whatever is left was never seen in any container, so it gets quantity 0 and count 0.
			foreach(var oz in remainingPositions)
			{
				nonExistingPositions.Add(new PositionBalance(allPositions[oz], 0, 0));
			}
			
			_existingPositionEntries = existingPositions.AsReadOnly();
			_nonExistingPositionEntries = nonExistingPositions.AsReadOnly();
			// The initial source keeps the dictionary's enumeration order. Only the "show unused"
			// toggle sorts the rows by OZ.
			_currentDataSource = _existingPositionEntries;
			gridControl.DataSource = _currentDataSource;

			repositoryItemProgressBarDefault.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

			// These column lookups by field name rely on the columns the grid builds for the bound
			// PositionBalance list, so they follow the DataSource assignment.
			_refColumns = Array.AsReadOnly(new GridColumn[]
			{
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524830)],
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524853)],
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524876)],
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524915)],
			});
			_refColumns.ForEach(c =>
			{
				c.Visible = false;
			});

			gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524954)].ColumnEdit = repositoryItemTextEditDefault;
			gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524975)].ColumnEdit = repositoryItemTextEditDefault;
			gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524830)].ColumnEdit = repositoryItemTextEditDefault;
			gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524990)].ColumnEdit = repositoryItemTextEditEuro;

			// Where one column's value equals 0, another column is drawn white on tomato.
			gridView.FormatRules.AddValueRule(
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(525013)],
				new AppearanceDefault(Color.White, Color.Tomato),
				DevExpress.XtraEditors.FormatCondition.Equal, 0).ColumnApplyTo = gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(27900)];

			// Both columns get the euro editor and a Sum summary, which shows in the footer that
			// InitializeComponent turns on. The second column is also one of the reference
			// columns.
			foreach(GridColumn column in new GridColumn[]
			{
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(525024)],
				gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524853)]
			})
			{
				column.ColumnEdit = repositoryItemTextEditEuro;
				GridSummaryItem summaryItem = column.SummaryItem.Collection.Add();
				summaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
				summaryItem.DisplayFormat = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(525049);
			}
			// Every column is made read-only; rows can change only through ApplyRefQty.
			gridView.Columns.ForEach(c => c.OptionsColumn.AllowEdit = false);
			gridView.BestFitColumns();
		}

        static xctrlBalanceSheet()
        {
            // Field names that get the progress-bar editor and the percentage colours. Two of them
            // are also reference columns.
            var value = new HashSet<string>()
            {
                { A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(525080) },
                { A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524876) },
                { A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524915) },
            };
            _pricePercentFields = value;
        }

        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			// Only the percentage fields are handled; every other column keeps the editor assigned
			// in the constructor.
			if(!_pricePercentFields.Contains(e.Column.FieldName))
				return;
			switch(e.CellValue)
			{
				case null:
				// Null, zero, negative and above-100 values, including +Infinity, get the plain
				// read-only text editor instead of a bar.
				case double d when d <= 0 || d > 100:
					e.RepositoryItem = repositoryItemTextProgressEmpty;
					break;
				default:
					// The value becomes a fraction of the bar's range. With range 0..100, a value
					// of 25 gives (0 − 25) / (0 − 100) = 0.25, which weights the blend between the
					// end and start colours. The bar editor is a single shared item, so its
					// colours are set again for each cell just before the item is assigned.
					double pos = (repositoryItemProgressBarDefault.Minimum - (double)e.CellValue) /
						(repositoryItemProgressBarDefault.Minimum - repositoryItemProgressBarDefault.Maximum);
					var color = _endColor.Blend(_startColor, pos);
					repositoryItemProgressBarDefault.StartColor = color;
					repositoryItemProgressBarDefault.EndColor = color;
					e.RepositoryItem = repositoryItemProgressBarDefault;
					break;
			}
		}

		private void repositoryItemProgressBarDefault_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// Shared by the bar editor and the empty editor: 37.5 shows as "37.50 %", and a
			// non-double value shows a fixed text.
			e.DisplayText = e.Value is double d ? $"{d:n2} %" : A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(23593);
		}

		private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if(!_pricePercentFields.Contains(e.Column.FieldName))
				return;
			// Values in (0, 100] keep the default background and show the bar. Null, 0 and
			// out-of-range values, including +Infinity, get their own background colour.
			switch(e.CellValue)
			{
				case null:
					e.Appearance.BackColor = _unsetColor;
					break;
				case double d when d == 0:
					e.Appearance.BackColor = _startColor;
					break;
				case double d when d > 100 || d < 0:
					e.Appearance.BackColor = _tooMuchColor;
					break;
			}
		}

		/// <summary>
		/// Exports data of grid view into an Excel sheet.
		/// </summary>
		private void barButtonItemExportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Cancelling the dialog does nothing. Export errors are shown with the exception
			// message in a message box and are not rethrown. The other export handlers follow the
			// same pattern.
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522397) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					var options = new DevExpress.XtraPrinting.XlsxExportOptions();
					try
					{
						this.gridControl.ExportToXlsx(dialog.FileName, options);
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// Exports data of grid view into an Portable Document Format.
		/// </summary>
		private void barButtonItemExportPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522502) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						this.gridControl.ExportToPdf(dialog.FileName);
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// Exports data of grid view into an Microsoft Word sheet.
		/// </summary>
		private void barButtonItemExportDocx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522521) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						this.gridControl.ExportToDocx(dialog.FileName, new DevExpress.XtraPrinting.DocxExportOptions());
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// Exports data of grid view into an Rich Text Format.
		/// </summary>
		private void barButtonItemExportRTF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522544) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						this.gridControl.ExportToRtf(dialog.FileName, new DevExpress.XtraPrinting.RtfExportOptions());
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// Exports data of the grid view into a Web Page.
		/// </summary>
		private void barButtonItemExportHtml_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522563) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						this.gridControl.ExportToHtml(dialog.FileName, new DevExpress.XtraPrinting.HtmlExportOptions());
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// Exports data of the grid view into a Comma-Separated Values format.
		/// </summary>
		private void barButtonItemExportCsv_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522586) })
			{
				if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						this.gridControl.ExportToCsv(dialog.FileName, new DevExpress.XtraPrinting.CsvExportOptions());
					}
					catch(Exception ex)
					{
						var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522432) + ex.Message + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522499), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
					}
				}
			}
		}

		/// <summary>
		/// The OZ and quantity of one position, as stored in a reference file.
		/// </summary>
		private sealed class RefQty : SerializationInterface
		{
			public string OZ { get; private set; }
			public double Qty { get; private set; }

			private RefQty()
			{
			}

			public RefQty(string oz, double qty)
			{
				this.OZ = oz ?? throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(656395));
				this.Qty = qty;
			}

			/// <summary>
			/// One method both writes and reads. Each Add call receives the current value and its
			/// result is assigned back, after the version is handled first.
			/// </summary>
			public void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(1);
				this.OZ = cb.AddString(this.OZ);
				this.Qty = cb.AddDouble(this.Qty);
			}
		}

		/// <summary>
		/// A read-only list of reference quantities. The constructor copies its input with ToList,
		/// so later changes to the source do not affect the collection.
		/// </summary>
		private sealed class RefQtyCollection : SerializationInterface, IReadOnlyList<RefQty>
		{
			private readonly List<RefQty> _refQtys;

			public RefQtyCollection()
			{
				this._refQtys = new List<RefQty>();
			}

			public RefQtyCollection(IEnumerable<RefQty> qty)
			{
				this._refQtys = qty.ToList();
			}

			public int Count => _refQtys.Count;

			public RefQty this[int index] => _refQtys[index];

			public IEnumerator<RefQty> GetEnumerator() => _refQtys.GetEnumerator();
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((System.Collections.IEnumerable)_refQtys).GetEnumerator();

			public void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(1);
				cb.AddGenericObjectList(this._refQtys);
			}
		}

		/// <summary>
		/// Exports user defined reference quantities.
		/// </summary>
		private void barButtonItemExportRefQty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Nothing is written when the dialog is cancelled.
			string targetFile = null;
			using(SaveFileDialog dialog = new SaveFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522605) })
			{
				if(dialog.ShowDialog() != DialogResult.OK)
					return;
				targetFile = dialog.FileName;
			}

			// The model quantities of the rows now bound to the grid become the reference values,
			// so hidden unused rows are left out unless "show unused" is checked.
			var refQtys = new RefQtyCollection(
				_currentDataSource.Select(p => new RefQty(p.OZ, p.CurrentQty))
			);

			var container = new caldero.SerializationContainer();
			container.AddObject(refQtys);
			bool success = container.WriteToFile(targetFile);
		}

		/// <summary>
		/// Import user defined reference quantities from file
		/// that has been previously exported with <see cref="barButtonItemExportRefQty_ItemClick"/>.
		/// </summary>
		private void barButtonItemRefQtyImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string sourceFile = null;
			using(OpenFileDialog dialog = new OpenFileDialog { Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522605) })
			{
				if(dialog.ShowDialog() != DialogResult.OK)
					return;
				sourceFile = dialog.FileName;
			}

			var container = new caldero.SerializationContainer();
			try
			{
				container.ReadFromFile(sourceFile);
			}
			catch
			{
				// Any failure while reading the file ends the import with a message, leaving the
				// rows unchanged.
				garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522650), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
				return;
			}

			// Only a RefQtyCollection stored as the container's first object is accepted.
			if(container.GetObject(0) is not RefQtyCollection refQtys)
			{
				var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522735), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125), this);
				return;
			}

			if(refQtys.Count == 0)
			{
                var result = garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522850), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(51791), this);
				return;
			}

			ApplyRefQty(refQtys);
		}

		private void ApplyRefQty(RefQtyCollection collection)
		{
			if(collection.Count == 0)
				return;

			_refColumns.Reverse().ForEach(c => c.Visible = true);

			// Keyed by OZ, so a file with the same OZ twice makes ToDictionary throw. Entries
			// whose OZ matches no row are ignored.
			var dict = collection.ToDictionary(q => q.OZ);

			gridControl.BeginUpdate();
			// Both lists are updated, so rows hidden by the toggle also carry the reference
			// values. A row missing from the file loses any earlier reference, so an import
			// replaces the previous one rather than merging with it.
			foreach(var lvpos in _existingPositionEntries.Concat(_nonExistingPositionEntries))
			{
				if(dict.TryGetValue(lvpos.OZ, out var qty))
				{
					lvpos.RefQty = qty;
				}
				else
				{
					lvpos.RefQty = null;
				}
			}
			gridControl.EndUpdate();

			// The summary collections are touched and the total summary is recomputed so the
			// footer sums pick up the new reference values.
			foreach(var column in gridView.Columns.AsEnumerable())
			{
				column.SummaryItem.Collection.BeginUpdate();
				column.SummaryItem.Collection.EndUpdate();
			}
			gridView.UpdateTotalSummary();

			gridView.BestFitColumns();
		}
		
		private void disabledCellEvents_ProcessingCell(object sender, ProcessCellEventArgs e)
		{
			// The value is read by list-source record id. Null and infinite values are drawn as
			// disabled with the ButtonFace background set up in InitializeComponent. For example,
			// planned 0 and model 5 gives +Infinity, so that cell is disabled.
			var cellValue = gridView.GetListSourceRowCellValue(e.RecordId, e.FieldName);
			e.Disabled = cellValue is null ||
				(cellValue is double d && double.IsInfinity(d));
		}

		private void barCheckItemShowUnused_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			int i = gridView.TopRowIndex;
			// Both choices are sorted by OZ. The PositionBalance objects are the same ones, so
			// applied reference values survive toggling.
			_currentDataSource = !barCheckItemShowUnused.Checked ?
				_existingPositionEntries.OrderBy(p => p.OZ).ToList().AsReadOnly() :
				_existingPositionEntries.Concat(_nonExistingPositionEntries).OrderBy(p => p.OZ).ToList().AsReadOnly();
			gridControl.BeginUpdate();
			gridControl.DataSource = _currentDataSource;
			// The top row index is restored after rebinding, keeping the scroll position.
			gridView.TopRowIndex = i;
			gridControl.EndUpdate();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the grid with its four editors, the ribbon with its export, reference and
		/// settings groups, and the disabled-cell behaviour. It also wires the click, draw, edit
		/// and display-text handlers; both the bar and the empty editor use the same display-text
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.AppearanceObject appearanceDisabledCell = new DevExpress.Utils.AppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlBalanceSheet));
			DevExpress.Utils.SuperToolTip superToolTipShowUnused = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemShowUnused = new DevExpress.Utils.ToolTipItem();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemProgressBarDefault = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.repositoryItemTextEditDefault = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextEditEuro = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemTextProgressEmpty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItemExportExcel = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportRefQty = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRefQtyImport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportPdf = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportDocx = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportRTF = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportHtml = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportCsv = new DevExpress.XtraBars.BarButtonItem();
			this.barCheckItemShowUnused = new DevExpress.XtraBars.BarCheckItem();
			this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroupRefQty = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroupSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
			this.disabledCellEvents = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBarDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditEuro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextProgressEmpty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.Location = new System.Drawing.Point(0, 150);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522895);
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemProgressBarDefault,
				this.repositoryItemTextEditDefault,
				this.repositoryItemTextEditEuro,
				this.repositoryItemTextProgressEmpty});
			this.gridControl.Size = new System.Drawing.Size(1188, 380);
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView});
			// 
			// gridView
			// 
			appearanceDisabledCell.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearanceDisabledCell.Options.UseBackColor = true;
			this.behaviorManager.SetBehaviors(this.gridView, new DevExpress.Utils.Behaviors.Behavior[] {
				DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.GridViewDisabledCellSource), "", appearanceDisabledCell, this.disabledCellEvents)});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(267619);
			this.gridView.OptionsMenu.ShowConditionalFormattingItem = true;
			this.gridView.OptionsMenu.ShowFooterItem = true;
			this.gridView.OptionsMenu.ShowSummaryItemMode = DevExpress.Utils.DefaultBoolean.True;
			this.gridView.OptionsView.ShowFooter = true;
			this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
			this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
			// 
			// repositoryItemProgressBarDefault
			// 
			this.repositoryItemProgressBarDefault.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemProgressBarDefault.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemProgressBarDefault.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemProgressBarDefault.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemProgressBarDefault.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemProgressBarDefault.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522918);
			this.repositoryItemProgressBarDefault.PercentView = false;
			this.repositoryItemProgressBarDefault.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
			this.repositoryItemProgressBarDefault.ReadOnly = true;
			this.repositoryItemProgressBarDefault.ShowTitle = true;
			this.repositoryItemProgressBarDefault.Step = 1;
			this.repositoryItemProgressBarDefault.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemProgressBarDefault_CustomDisplayText);
			// 
			// repositoryItemTextEditDefault
			// 
			this.repositoryItemTextEditDefault.AutoHeight = false;
			this.repositoryItemTextEditDefault.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(522983);
			this.repositoryItemTextEditDefault.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditDefault.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523000);
			// 
			// repositoryItemTextEditEuro
			// 
			this.repositoryItemTextEditEuro.AutoHeight = false;
			this.repositoryItemTextEditEuro.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523059);
			this.repositoryItemTextEditEuro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEditEuro.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523078);
			// 
			// repositoryItemTextProgressEmpty
			// 
			this.repositoryItemTextProgressEmpty.AppearanceReadOnly.Options.UseTextOptions = true;
			this.repositoryItemTextProgressEmpty.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemTextProgressEmpty.AutoHeight = false;
			this.repositoryItemTextProgressEmpty.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523131);
			this.repositoryItemTextProgressEmpty.ReadOnly = true;
			this.repositoryItemTextProgressEmpty.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemProgressBarDefault_CustomDisplayText);
			// 
			// ribbonControl
			// 
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.ribbonControl.ExpandCollapseItem,
				this.barButtonItemExportExcel,
				this.barButtonItemExportRefQty,
				this.barButtonItemRefQtyImport,
				this.barButtonItemExportPdf,
				this.barButtonItemExportDocx,
				this.barButtonItemExportRTF,
				this.barButtonItemExportHtml,
				this.barButtonItemExportCsv,
				this.barCheckItemShowUnused});
			this.ribbonControl.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl.MaxItemId = 10;
			this.ribbonControl.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(190657);
			this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.ribbonPageMain});
			this.ribbonControl.Size = new System.Drawing.Size(1188, 150);
			// 
			// barButtonItemExportExcel
			// 
			this.barButtonItemExportExcel.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523194);
			this.barButtonItemExportExcel.Id = 1;
			this.barButtonItemExportExcel.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523205));
			this.barButtonItemExportExcel.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523298);
			this.barButtonItemExportExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportExcel_ItemClick);
			// 
			// barButtonItemExportRefQty
			// 
			this.barButtonItemExportRefQty.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(186498);
			this.barButtonItemExportRefQty.Id = 2;
			this.barButtonItemExportRefQty.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523347));
			this.barButtonItemExportRefQty.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523442);
			this.barButtonItemExportRefQty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportRefQty_ItemClick);
			// 
			// barButtonItemRefQtyImport
			// 
			this.barButtonItemRefQtyImport.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(186485);
			this.barButtonItemRefQtyImport.Id = 3;
			this.barButtonItemRefQtyImport.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523493));
			this.barButtonItemRefQtyImport.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523588);
			this.barButtonItemRefQtyImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefQtyImport_ItemClick);
			// 
			// barButtonItemExportPdf
			// 
			this.barButtonItemExportPdf.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523639);
			this.barButtonItemExportPdf.Id = 4;
			this.barButtonItemExportPdf.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523646));
			this.barButtonItemExportPdf.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523735);
			this.barButtonItemExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportPdf_ItemClick);
			// 
			// barButtonItemExportDocx
			// 
			this.barButtonItemExportDocx.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523780);
			this.barButtonItemExportDocx.Id = 5;
			this.barButtonItemExportDocx.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523789));
			this.barButtonItemExportDocx.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523880);
			this.barButtonItemExportDocx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportDocx_ItemClick);
			// 
			// barButtonItemExportRTF
			// 
			this.barButtonItemExportRTF.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523927);
			this.barButtonItemExportRTF.Id = 6;
			this.barButtonItemExportRTF.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(523934));
			this.barButtonItemExportRTF.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524023);
			this.barButtonItemExportRTF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportRTF_ItemClick);
			// 
			// barButtonItemExportHtml
			// 
			this.barButtonItemExportHtml.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524068);
			this.barButtonItemExportHtml.Id = 7;
			this.barButtonItemExportHtml.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524077));
			this.barButtonItemExportHtml.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524168);
			this.barButtonItemExportHtml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportHtml_ItemClick);
			// 
			// barButtonItemExportCsv
			// 
			this.barButtonItemExportCsv.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(110171);
			this.barButtonItemExportCsv.Id = 8;
			this.barButtonItemExportCsv.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524215));
			this.barButtonItemExportCsv.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524304);
			this.barButtonItemExportCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportCsv_ItemClick);
			// 
			// barCheckItemShowUnused
			// 
			this.barCheckItemShowUnused.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524349);
			this.barCheckItemShowUnused.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.barCheckItemShowUnused.Id = 9;
			this.barCheckItemShowUnused.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524368);
			toolTipItemShowUnused.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524413);
			superToolTipShowUnused.Items.Add(toolTipItemShowUnused);
			this.barCheckItemShowUnused.SuperTip = superToolTipShowUnused;
			this.barCheckItemShowUnused.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemShowUnused_CheckedChanged);
			// 
			// ribbonPageMain
			// 
			this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroupExport,
				this.ribbonPageGroupRefQty,
				this.ribbonPageGroupSettings});
			this.ribbonPageMain.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524571);
			this.ribbonPageMain.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7685);
			// 
			// ribbonPageGroupExport
			// 
			this.ribbonPageGroupExport.AllowTextClipping = false;
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportExcel);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportPdf);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportDocx);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportRTF);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportHtml);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportCsv);
			this.ribbonPageGroupExport.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524600);
			this.ribbonPageGroupExport.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(186498);
			// 
			// ribbonPageGroupRefQty
			// 
			this.ribbonPageGroupRefQty.AllowTextClipping = false;
			this.ribbonPageGroupRefQty.ItemLinks.Add(this.barButtonItemExportRefQty);
			this.ribbonPageGroupRefQty.ItemLinks.Add(this.barButtonItemRefQtyImport);
			this.ribbonPageGroupRefQty.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524643);
			this.ribbonPageGroupRefQty.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524686);
			// 
			// ribbonPageGroupSettings
			// 
			this.ribbonPageGroupSettings.AllowTextClipping = false;
			this.ribbonPageGroupSettings.ItemLinks.Add(this.barCheckItemShowUnused);
			this.ribbonPageGroupSettings.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524713);
			this.ribbonPageGroupSettings.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(167763);
			// 
			// disabledCellEvents
			// 
			this.disabledCellEvents.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(this.disabledCellEvents_ProcessingCell);
			// 
			// xctrlBalanceSheet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.ribbonControl);
			this.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(524760);
			this.Size = new System.Drawing.Size(1188, 530);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBarDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditEuro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextProgressEmpty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
