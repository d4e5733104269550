/*
 * Shows the points of the active project's current point group in a grid, lets the user pick the
 * group and a selection filter, delete points and edit cells, and zooms the map to the selected
 * points while showing a picture linked to them. The group combo drives the grid. Choosing a group
 * stores it as the project's current group, rebinds the grid and forwards the chosen filter to
 * MainForm. Selection changes flow into DisplayCurrentPoint, which computes a zoom window,
 * highlights the points and resolves an image file. The image is then loaded either from disk or
 * through the easyGIS download callbacks that this control subscribes to.
 */
namespace lorsaTra {
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraLayout;
  using DevExpress.XtraLayout.Utils;
  using GeometrieManager;
  using WelvaNix;
  using RalleVia;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using valtenia;
  using ixderen;
  using lorlaVex;
  using zendaZa;
  using torvaRel;
  using zendaZa.easyGIS;
  using garvotor_Imagemanagement;
  using solsaBex;
  using lorlaZa;
  using caltaBex;
  using Root.Reports;
  using selneVo;
  using fenreNo;
  using zalroRia;
  using lorsaTra.Common;
  using zendaZa.ixderen.PointDataFunctions;

  public class xctrlPunktspeicher : XtraUserControl {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraGrid.GridControl gridControlPoint;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewPunkte;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.SimpleButton simpleButton_DELETE;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PUNKTGRUPPE;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SELECTIONFILTER;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    /// <summary>
    /// Collects the state of the focused point when a cell starts changing and applies it after the
    /// change, so linked graphic objects follow the edit.
    /// </summary>
    private lorlaZa.graphicInteractiveLinkedObjects _linkedObjects = new graphicInteractiveLinkedObjects();
    private PictureEdit pictureEditBild;
    private LayoutControlItem layoutControlItemPicture;
    private ProgressBarControl progressBarControlPicture;
    private LayoutControlItem layoutControlItemProgressbar;
    /// <summary>
    /// Subscribes to easyGIS file download and progress notifications so that pictures fetched in
    /// the background end up in pictureEditBild. The most recently constructed control replaces the
    /// shared instance returned by _Instance.
    /// </summary>
    public xctrlPunktspeicher() {
      InitializeComponent();
      _instance = this;
      zendaZa.easyGIS.Basisfunktionen.Instance.FileDelegate += OnFileDownloaded;
      zendaZa.easyGIS.Basisfunktionen.Instance.FileProgressDelegate += OnFileProgressChanged;
      setIcons();
    }


    private static xctrlPunktspeicher _instance = new xctrlPunktspeicher();

    public static xctrlPunktspeicher _Instance => _instance;

    /// <summary>
    /// Ignores file names that do not exist. Otherwise it resets and hides the progress bar, then
    /// loads the image. If loading fails, the exception is swallowed and the previous picture
    /// stays.
    /// </summary>
    public void OnFileDownloaded(string fileName) {
      if (System.IO.File.Exists(fileName)) {
        try {
          this.progressBarControlPicture.Position = 0;
          layoutControlItemProgressbar.Visibility = LayoutVisibility.Never;
          this.pictureEditBild.Image = Image.FromFile(fileName);

        } catch {

        }

      }
    }

    /// <summary>
    /// Shows the progress bar on every report. It stays visible until OnFileDownloaded hides it.
    /// </summary>
    public void OnFileProgressChanged(int progressPercentage) {
      layoutControlItemProgressbar.Visibility = LayoutVisibility.Always;
      this.progressBarControlPicture.Position = progressPercentage;
    }

    private void setIcons() {
      try {
        this.simpleButton_DELETE.ImageOptions.Image = Management._Instance.GetImage(StringTable.Nuller_4, true, 24, 24);
      } catch {
      }
    } // ende private void setIcons() {

    /// <summary>
    /// Laden der PointGroups des aktiven Projektes in den Combo
    /// </summary>
    public void LoadPointgroupData() { // Fill current point group selection combobox
      // Picks the name to preselect from the current group, or else from the first group. With no
      // groups it stays empty, so nothing is selected. Any exception, for example when there is no
      // master project, is swallowed.
      try {
        string selectedGroupName = "";
        CommonDataNamedPointGroupInternal currentGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
        if (currentGroup == null) {
          if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count > 0) {
            selectedGroupName = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList[0].GroupName;
          }
        } else {
          selectedGroupName = currentGroup.GroupName;
        }

        this.comboBoxEdit_PUNKTGRUPPE.Properties.Items.Clear();
        // Unbinds the grid before the combo is refilled. Setting SelectedIndex below fires
        // SelectedIndexChanged, which rebinds it to the matched group.
        gridControlPoint.DataSource = null;

        foreach (CommonDataPointGroupBase tmpGroup in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList) {

          int index = this.comboBoxEdit_PUNKTGRUPPE.Properties.Items.Add(tmpGroup);
          // Compares by name. If several groups share the selected name, each match overwrites
          // SelectedIndex, so the last one wins.
          if (tmpGroup.GroupName.CompareTo(selectedGroupName) == 0) {
            this.comboBoxEdit_PUNKTGRUPPE.SelectedIndex = comboBoxEdit_PUNKTGRUPPE.Properties.Items.Count - 1;
          }
        }
        MainForm._Instance.LoadPointgroupData();
      } catch {
      }
    }

    /// <summary>
    /// Rebinds the grid to the project's current group without touching the combo, then re-sends
    /// the filter. With no current group the grid is left empty.
    /// </summary>
    public void ReloadCurrentGroupdata() {
      try {
        gridControlPoint.DataSource = null;
        CommonDataNamedPointGroupInternal currentGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
        if (currentGroup != null) {
          gridControlPoint.DataSource = currentGroup.GetPointList();
          this.SetFilter();
        }
      } catch {

      }
    }
    /// <summary>
    /// Groups are loaded before filters.
    /// </summary>
    private void xctrlPunktspeicher_Load(object sender, EventArgs e) {
      this.LoadPointgroupData();
      this.LoadFilterData();
    }

    /// <summary>
    /// Index 0 always holds an empty filter, followed by every stored filter. SelectFilter and
    /// SetEmptyFilter rely on that position.
    /// </summary>
    public void LoadFilterData() {
      CommonDataPointFilter selectedPointFilter = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointFilter;

      this.comboBoxEdit_SELECTIONFILTER.Properties.Items.Clear();
      this.comboBoxEdit_SELECTIONFILTER.Properties.Items.Add(CommonDataPointFilter.CreateEmptyFilter());
      foreach (CommonDataPointFilter tmpFilter in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList) {
        int index = this.comboBoxEdit_SELECTIONFILTER.Properties.Items.Add(tmpFilter);
      } // end foreach
      SelectFilter(selectedPointFilter);

      MainForm._Instance.LoadFilterData();
    }

    /// <summary>
    /// A null or empty filter maps to index 0. Any other filter is selected by object reference
    /// among the combo items.
    /// </summary>
    public void SelectFilter(CommonDataPointFilter pointFilter) {
      if (pointFilter == null || pointFilter.IsEmptyFilter) {
        this.comboBoxEdit_SELECTIONFILTER.SelectedIndex = 0;
      } else {
        this.comboBoxEdit_SELECTIONFILTER.SelectedItem = pointFilter;
      }
    }
    /// <summary>
    /// Reformats the three columns named by these StringTable entries. If the text does not parse
    /// as a double, wert stays 0, so for example "abc" is shown as 0 in the Nuller_18 format.
    /// </summary>
    private void gridViewPunkte_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
      if ((e.Column.Name == StringTable.Nuller_15) || (e.Column.Name == StringTable.Nuller_16) || (e.Column.Name == StringTable.Nuller_17)) {
        double wert = 0.0;
        bool test = double.TryParse(e.DisplayText, out wert);
        string wertAsString1 = string.Format(StringTable.Nuller_18, wert);
        e.DisplayText = wertAsString1;
      }
    }

    /// <summary>
    /// Converts the selected row handles into point objects, in the order GetSelectedRows returns
    /// them. An empty selection gives an empty list.
    /// </summary>
    private List<CommonDataNamedPoint> GetCurrentPoints() {
      List<CommonDataNamedPoint> returnValue = new List<CommonDataNamedPoint>();
      int[] selectedRows = this.gridViewPunkte.GetSelectedRows();
      for (int index = 0; index < selectedRows.Length; index++) {
        CommonDataNamedPoint tmpPoint = (CommonDataNamedPoint)gridViewPunkte.GetRow(selectedRows[index]);
        returnValue.Add(tmpPoint);
      }
      return returnValue;
    }
    private void gridControlPoint_Click(object sender, EventArgs e) {
      this.DisplayCurrentPoint();
    }
    /// <summary>
    /// When the find panel has text, it selects every row that passes the filter (DataRowCount
    /// counts only those) and zooms to them. BeginSelection and EndSelection group the per-row
    /// selection changes into one update. Clearing the find text keeps the old selection and does
    /// not zoom.
    /// </summary>
    private void gridViewPunkte_ColumnFilterChanged(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(gridViewPunkte.FindFilterText)) {
        return;
      }
      gridViewPunkte.BeginSelection();
      for (int i = 0; i < gridViewPunkte.DataRowCount; ++i)
        gridViewPunkte.SelectRow(i);
      gridViewPunkte.EndSelection();
      this.DisplayCurrentPoint();
    }

    /// <summary>
    /// Does nothing when no row is selected. Otherwise the map zooms to the bounding box of all
    /// selected points and highlights them, and the picture area is updated per point. Because
    /// every point passes through the loop, the last point processed decides what the picture
    /// shows.
    /// </summary>
    private void DisplayCurrentPoint() {
      List<CommonDataNamedPoint> points = GetCurrentPoints();
      if (points.Count == 0) return;
      GeoExtents window = new GeoExtents();
      foreach (CommonDataNamedPoint tmpPoint in points) {
        window.ExtendByPoint(tmpPoint);
      }
      // Pads the box. Around a single point the box would otherwise have no size.
      window.ExtendByOffset(6);
      baseModuleInterface._Instance.graphicConnection.ZoomToExtents(window);
      CommonDisplayFunctions.HightlightObjects(points.Cast<object>().ToList());

      #region Bild Anzeigen
      // Bild zur Eigenschaft suchen.
      string sPath = Pfade._Instance.GetDocumentPath(true);

      foreach (CommonDataNamedPoint polyline in points) {
        // The project's EasyGisProjekt list decides the branch. If it is empty, the file-name
        // branch further down runs. If it is not empty, its last entry is parsed as a bool. An
        // unparsable entry leaves false and takes the easyGIS path; "True" takes the basic-surface
        // path.
        if (Projekt._Instance._Projektinformationen.EasyGisProjekt.Count > 0) {
          bool isBasicSurfaceEasyProject = false;
          Boolean.TryParse(Projekt._Instance._Projektinformationen.EasyGisProjekt.Last(), out isBasicSurfaceEasyProject);
          if (!isBasicSurfaceEasyProject) {
            //Ermittlung des Bildes bei easyGIS Projekten

            PropertyContainer cont = polyline.GetOrCreateUserData();

            string myValySource = cont.GetPropertyValueAsString(StringTable.KrokiPath);
            // Only points whose KrokiPath property equals Nuller_20 show a picture in easyGIS
            // projects. For all others the picture item is hidden without clearing the image.
            if (cont.GetPropertyValueAsString(StringTable.KrokiPath) == StringTable.Nuller_20) {
              layoutControlItemPicture.Visibility = LayoutVisibility.Always;

              string value = cont.GetPropertyValueAsString(StringTable.Nuller_21);
              if (value != string.Empty) {
                SetImage(sPath, value, polyline);
              } else {
                // No file name is stored yet, so it asks easyGIS for the point's attachments by
                // its Name property. The first attachment is written back into the Nuller_21
                // property, so the next display skips this lookup.
                List<string> attachments = easyGIS.Instance.holePunktAnhaenge(cont.GetPropertyValueAsString(StringTable.Name));
                if (attachments.Count > 0) {
                  string dateipfad =sPath+@"\" + attachments[0];
                  cont.SetPropertyValueAsString(StringTable.Nuller_21, attachments[0]);
                  SetImage(sPath, attachments[0], polyline);
                } else {
                  //Für Eventualitäten resetten wir auch die Picturebox (Klassisches Reset).
                  ResetPictureBox();
                }
              }
            } else {
              layoutControlItemPicture.Visibility = LayoutVisibility.Never;
            }
          } else {
            //Ermittlung des Bildes bei ElleBex Projekten.
            string value = polyline.GetOrCreateUserData().GetPropertyValueAsString(StringTable.Nuller_21);
            
            // Shows the picture only if the stored name has an extension listed in
            // cadDataConnection.ImageExtensions (compared in upper case, e.g. ".jpg" becomes
            // ".JPG") and the file exists under the document path. The continue skips the
            // hide-and-reset below.
            if (value != string.Empty) {
              string extension = Path.GetExtension(value);
              string fullExtension = extension.ToUpperInvariant();
              bool value_check = cadDataConnection.ImageExtensions.Contains(fullExtension);
              if (value_check) {
                string pathValue = Path.Combine(sPath, value);
                bool doesFileExist = System.IO.File.Exists(pathValue);
                if (doesFileExist) {
                  layoutControlItemPicture.Visibility = LayoutVisibility.Always;
                  SetImage(sPath, value, polyline);
                  continue;
                }
              }
            }
            layoutControlItemPicture.Visibility = LayoutVisibility.Never;
            ResetPictureBox();
          }
        } else {
          //Ermittlung des Bildes bei ElleBex Projekten.
          layoutControlItemPicture.Visibility = LayoutVisibility.Never;
          // Hides and clears first, then shows the picture again only when the file exists and its
          // extension is a known image extension.
          ResetPictureBox();
          string value = polyline.GetOrCreateUserData().GetPropertyValueAsString(StringTable.Nuller_21);
          if (value != null && value != string.Empty) {
            string pathValue = Path.Combine(sPath, value);
            bool doesFileExist =  System.IO.File.Exists(pathValue);
            if (doesFileExist) {
              string extension = Path.GetExtension(value);
              if (cadDataConnection.ImageExtensions.Contains(extension.ToUpperInvariant())) {
                layoutControlItemPicture.Visibility = LayoutVisibility.Always;
                SetImage(sPath, value, polyline);
              }
            }
          }
        }
      }
      #endregion

      //Für Eventualitäten resetten wir auch die Picturebox (Klassisches Reset).
      void ResetPictureBox() {
        // Clearing Tag also makes text() fall back to its default dialog title.
        this.pictureEditBild.Image = null;
        this.pictureEditBild.Properties.Caption.Text = string.Empty;
        this.pictureEditBild.Tag = null;
      }

      //Wird das Bild direkt vom Dateipfad entnommen und gesetzt
      void SetImage(string directoryPath, string fileName, CommonDataNamedPoint tag) {
        // A missing file clears the picture rather than keeping the image of a previous point.
        string fullPath = Path.Combine(directoryPath, fileName);
        if (!System.IO.File.Exists(fullPath)) {
          ResetPictureBox();
          return;
        }
        // new Bitmap(path) throws if the file is not an image, and like FromFile it
        // keeps the file locked while displayed.
        this.pictureEditBild.Image = new System.Drawing.Bitmap(fullPath);
        this.pictureEditBild.Properties.Caption.Text = fileName;
        // Tag keeps the point so that the double-click dialog can build its title from it.
        this.pictureEditBild.Tag = tag;
      }
    }

    /// <summary>
    /// Removes each selected non-null point from the project's point source. The map and grid are
    /// refreshed once, and only if at least one point was removed.
    /// </summary>
    private void simpleButton_DELETE_Click(object sender, EventArgs e) {
      bool removed = false;
      foreach (CommonDataNamedPoint tmpPoint in GetCurrentPoints()) {
        if (null != tmpPoint) {
          projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePoint(tmpPoint);
          removed = true;
        } // end if
      }
      if (removed) {
        projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        this.gridViewPunkte.RefreshData();
      } // end if
    }
    /// <summary>
    /// When set, a cell edit in the Nuller_583 column is checked against all other rows for the
    /// same value. entryExists carries the result from CellValueChanging to CellValueChanged.
    /// </summary>
    private bool doEntryEdit = false;
    private bool entryExists = false;
    /// <summary>
    /// Remembers a cell's row, column and value before an edit, so that the value can be written
    /// back.
    /// </summary>
    private class GridEntry {
      public int RowHandle;
      public GridColumn Column;
      public object Value;
      public GridEntry(int rowHandle, GridColumn column, object value) {
        RowHandle = rowHandle;
        Column = column;
        Value = value;
      }
    }
    private GridEntry lastEntry;
    /// <summary>
    /// Captures the focused point's linked-object states before the value changes, for
    /// ApplyObjectStates in CellValueChanged to use. The duplicate scan compares values as strings
    /// and stops at the first other row that matches. It stores the edited cell's current value in
    /// lastEntry.
    /// </summary>
    private void gridViewPunkte_CellValueChanging(object sender, CellValueChangedEventArgs e) {
      try {
        CommonDataNamedPoint changingPoint = GetFocusedPoint();
        if (null != changingPoint) {
          _linkedObjects.AddLinkedObjectStates(changingPoint);
        }

        if (this.doEntryEdit) {
          this.entryExists = false;
          for (int i = 0; i < this.gridViewPunkte.RowCount; i++) {
            if (i != e.RowHandle) {
              if (e.Column == this.gridViewPunkte.Columns[StringTable.Nuller_583]) {
                if (this.gridViewPunkte.GetRowCellValue(i, e.Column).ToString() == e.Value.ToString()) {
                  this.lastEntry = new GridEntry(e.RowHandle, e.Column, this.gridViewPunkte.GetRowCellValue(e.RowHandle, e.Column));
                  this.entryExists = true;
                  break;
                }
              }
            }
          }
        }
      } catch {
      }
    }
    private void gridViewPunkte_CellValueChanged(object sender, CellValueChangedEventArgs e) {
      try {
        if (this.doEntryEdit) {
          if (this.entryExists) {
            // On a duplicate, warns and writes the stored old value back into the edited cell.
            fenreNo.Message.ShowMessageBox(StringTable.Nuller_22 + e.Value.ToString() + StringTable.Nuller_23, StringTable.MessageEntryExistsTitle, IconTypes.Warnung);
            this.doEntryEdit = true;
            this.gridViewPunkte.SetRowCellValue(this.lastEntry.RowHandle, this.lastEntry.Column, this.lastEntry.Value);
            this.doEntryEdit = false;
          }
        }

        CommonDataNamedPoint changedPoint = GetFocusedPoint();
        if (null != changedPoint) {
          _linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);

        }
        // Every group's draw buffer is redrawn, not only the current group's.
        foreach (CommonDataNamedPointGroupInternal pointGroup in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList) {
          pointGroup.GetDrawDataBuffer().Redraw();
        } // end foreach 
      } catch {
      }
      // These refresh calls sit outside the try, so they run even when an earlier step threw.
      bool test = projectManagermentInterface._Instance.CallRefreshPointLinks(null);
      projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
      projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
    }
    private void comboBoxEdit_PUNKTGRUPPE_SelectedIndexChanged(object sender, EventArgs e) {
      comboBoxEdit_PUNKTGRUPPE_RELOAD();
      bool test = SetFilter();
    }
    /// <summary>
    /// Makes the combo's group the project's current group and rebinds the grid. Setting the source
    /// to null first drops the previous binding before the new list is bound. Does nothing when no
    /// group is selected.
    /// </summary>
    public void comboBoxEdit_PUNKTGRUPPE_RELOAD() {
      CommonDataNamedPointGroupInternal tmpGroup = (CommonDataNamedPointGroupInternal)this.comboBoxEdit_PUNKTGRUPPE.SelectedItem;
      if (tmpGroup != null) {
        this.gridControlPoint.DataSource = null;
        projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = tmpGroup;
        this.gridControlPoint.DataSource =tmpGroup.GetPointList();

        var showColumns = new HashSet<string> { StringTable.Nuller_583, StringTable.Nuller_15, StringTable.Nuller_24, StringTable.Nuller_27, StringTable.Nuller_16 };
        var showColumnsWithoutCustomization = new HashSet<string> { StringTable.Nuller_30 };
        var columnTranslations = new Dictionary<string, string> { { StringTable.Nuller_30, StringTable.Nuller_31 } };

        // Renames the Nuller_30 column. Columns outside showColumns are hidden, and they are also
        // removed from the customization form unless they are listed in
        // showColumnsWithoutCustomization. Nuller_30 can therefore be re-enabled by the user.
        // Columns in showColumns are left as they are, not forced visible.
        foreach (var col in this.gridViewPunkte.Columns.Cast<GridColumn>()) {
          if (columnTranslations.TryGetValue(col.FieldName, out var newCaption)) {
            col.Caption = newCaption;
          }

          if (!showColumns.Contains(col.FieldName)) {
            col.Visible = false;
            if (!showColumnsWithoutCustomization.Contains(col.FieldName)) {
              col.OptionsColumn.ShowInCustomizationForm = false;
            }
          }
        }
        // The always-visible find panel searches only the Nuller_583 column.
        this.gridViewPunkte.OptionsFind.FindFilterColumns = StringTable.Nuller_583;
      }
    }
    private void comboBoxEdit_SELECTIONFILTER_SelectedIndexChanged(object sender, EventArgs e) {
      bool test = SetFilter();
    }
    /// <summary>
    /// Forwards the selected filter to MainForm only when MainForm reports a local point filter.
    /// The return value says whether it was forwarded.
    /// </summary>
    private bool SetFilter() {
      if (MainForm._Instance.IsLocalPointFilter()) {
        CommonDataPointFilter selectedPointFilter = (CommonDataPointFilter)this.comboBoxEdit_SELECTIONFILTER.SelectedItem;
        MainForm._Instance.SelectPointFilter(selectedPointFilter);
        return true;
      } else {
        return false;
      }
    }

    /// <summary>
    /// Binds GetValidPointlist of the current group, or of the first group as a fallback. Nothing
    /// changes when no group exists.
    /// </summary>
    public void SetDataSource() {
      var point = GetCurrentPointGroup();
      if (point != null) {
        this.gridControlPoint.DataSource = point.GetValidPointlist();
        this.gridViewPunkte.RefreshData();
      }
    }

    /// <summary>
    /// Falls back to the first group without storing it as current. Returns null when the project
    /// has no groups.
    /// </summary>
    private CommonDataNamedPointGroupInternal GetCurrentPointGroup() {
      CommonDataNamedPointGroupInternal tmpGroup = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
      if (tmpGroup == null) {
        if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count > 0) {
          tmpGroup = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList[0];
        } // end if
      } // end if
      return tmpGroup;
    }
    public void EnablePointFilter(bool enable) {
      this.comboBoxEdit_SELECTIONFILTER.Enabled = enable;
    }
    /// <summary>
    /// Selects the empty filter that LoadFilterData places at index 0. This fires
    /// SelectedIndexChanged and so SetFilter.
    /// </summary>
    public void SetEmptyFilter() {
      this.comboBoxEdit_SELECTIONFILTER.SelectedIndex = 0;
    }
    /// <summary>
    /// Reloads on every mouse-up, even when the selection did not change.
    /// </summary>
    private void comboBoxEdit_PUNKTGRUPPE_MouseUp(object sender, MouseEventArgs e) {
      comboBoxEdit_PUNKTGRUPPE_RELOAD();
    }
    /// <summary>
    /// Prints only the current group, or a new empty group when there is none. A group with fewer
    /// than 1 point is dropped, so false means no PDF was created.
    /// </summary>
    public bool PunktgruppePDFPrint() {
      var printableGroups = new List<CommonDataPointGroupBase> {
        (CommonDataPointGroupBase)(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup ?? new CommonDataNamedPointGroupInternal())
      };

      for (int i = printableGroups.Count - 1; i >= 0; i--) {
        if (printableGroups[i].GetPointCount() < 1) {
          printableGroups.RemoveAt(i);
        }
      }

      if (printableGroups.Count != 0) {
        pdfTools.createPDF(new pdfPrintPointSource(true, printableGroups, DateTime.Today.ToShortDateString(), string.Empty) as Report,
          StringTable.adsptfm, false);
      } else {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Opens the displayed image with its caption as picture name in a modal dialog. The title
    /// comes from text().
    /// </summary>
    private void pictureEditBild_MouseDoubleClick(object sender, MouseEventArgs e) {
      xctrlImage image = new xctrlImage();

      image.loadPicture(this.pictureEditBild.Image, pictureName: this.pictureEditBild.Properties.Caption.Text);
      garvotorForm form = new garvotorForm(text(), true, true);
      form.AddControl(image);
      DialogResult result = form.ShowDialog();
    }

    /// <summary>
    /// Uses the Nuller_32 title for points whose KrokiPath property equals Nuller_20, otherwise
    /// Nuller_33 followed by the point name. Without a point in Tag it uses Nuller_34.
    /// </summary>
    private string text() {
      if (this.pictureEditBild.Tag is CommonDataNamedPoint point) {
        PropertyContainer s = point.GetOrCreateUserData();
        var checkForFeldbuch = s.GetPropertyValueAsString(StringTable.KrokiPath);
        if (s.GetPropertyValueAsString(StringTable.KrokiPath) == StringTable.Nuller_20) {
          return StringTable.Nuller_32;
        } else {
          return StringTable.Nuller_33 + point.Name;
        }
      } else {
        return StringTable.Nuller_34;
      }
    }

    /// <summary>
    /// Returns null when the focused row is not a point, for example when no row is focused.
    /// </summary>
    CommonDataNamedPoint GetFocusedPoint() {
      return gridViewPunkte.GetFocusedRow() as CommonDataNamedPoint;
    }

    /// <summary>
    /// Disposes components only on explicit disposal, then lets the base class release the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. MultiSelect on gridViewPunkte is what lets GetCurrentPoints and the
    /// delete button act on several points. The always-visible find panel is what triggers the
    /// select-all path in ColumnFilterChanged.
    /// </summary>
    private void InitializeComponent() {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.progressBarControlPicture = new DevExpress.XtraEditors.ProgressBarControl();
      this.pictureEditBild = new DevExpress.XtraEditors.PictureEdit();
      this.comboBoxEdit_SELECTIONFILTER = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_PUNKTGRUPPE = new DevExpress.XtraEditors.ComboBoxEdit();
      this.simpleButton_DELETE = new DevExpress.XtraEditors.SimpleButton();
      this.gridControlPoint = new DevExpress.XtraGrid.GridControl();
      this.gridViewPunkte = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemPicture = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemProgressbar = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlPicture.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditBild.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONFILTER.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PUNKTGRUPPE.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlPoint)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewPunkte)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressbar)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.progressBarControlPicture);
      this.layoutControl1.Controls.Add(this.pictureEditBild);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_SELECTIONFILTER);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_PUNKTGRUPPE);
      this.layoutControl1.Controls.Add(this.simpleButton_DELETE);
      this.layoutControl1.Controls.Add(this.gridControlPoint);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(896, -811, 250, 350);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(362, 390);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // progressBarControlPicture
      // 
      this.progressBarControlPicture.Location = new System.Drawing.Point(3, 223);
      this.progressBarControlPicture.Name = "progressBarControlPicture";
      this.progressBarControlPicture.Size = new System.Drawing.Size(356, 10);
      this.progressBarControlPicture.StyleController = this.layoutControl1;
      this.progressBarControlPicture.TabIndex = 12;
      // 
      // pictureEditBild
      // 
      this.pictureEditBild.Cursor = System.Windows.Forms.Cursors.Default;
      this.pictureEditBild.Location = new System.Drawing.Point(3, 237);
      this.pictureEditBild.Name = "pictureEditBild";
      this.pictureEditBild.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pictureEditBild.Properties.ShowMenu = false;
      this.pictureEditBild.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
      this.pictureEditBild.Size = new System.Drawing.Size(356, 150);
      this.pictureEditBild.StyleController = this.layoutControl1;
      this.pictureEditBild.TabIndex = 11;
      this.pictureEditBild.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureEditBild_MouseDoubleClick);
      // 
      // comboBoxEdit_SELECTIONFILTER
      // 
      this.comboBoxEdit_SELECTIONFILTER.Location = new System.Drawing.Point(118, 27);
      this.comboBoxEdit_SELECTIONFILTER.Name = "comboBoxEdit_SELECTIONFILTER";
      this.comboBoxEdit_SELECTIONFILTER.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_SELECTIONFILTER.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_SELECTIONFILTER.Size = new System.Drawing.Size(241, 20);
      this.comboBoxEdit_SELECTIONFILTER.StyleController = this.layoutControl1;
      this.comboBoxEdit_SELECTIONFILTER.TabIndex = 10;
      this.comboBoxEdit_SELECTIONFILTER.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SELECTIONFILTER_SelectedIndexChanged);
      // 
      // comboBoxEdit_PUNKTGRUPPE
      // 
      this.comboBoxEdit_PUNKTGRUPPE.Location = new System.Drawing.Point(118, 3);
      this.comboBoxEdit_PUNKTGRUPPE.Name = "comboBoxEdit_PUNKTGRUPPE";
      this.comboBoxEdit_PUNKTGRUPPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_PUNKTGRUPPE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_PUNKTGRUPPE.Size = new System.Drawing.Size(241, 20);
      this.comboBoxEdit_PUNKTGRUPPE.StyleController = this.layoutControl1;
      this.comboBoxEdit_PUNKTGRUPPE.TabIndex = 9;
      this.comboBoxEdit_PUNKTGRUPPE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_PUNKTGRUPPE_SelectedIndexChanged);
      this.comboBoxEdit_PUNKTGRUPPE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.comboBoxEdit_PUNKTGRUPPE_MouseUp);
      // 
      // simpleButton_DELETE
      // 
      this.simpleButton_DELETE.Location = new System.Drawing.Point(3, 75);
      this.simpleButton_DELETE.Name = "simpleButton_DELETE";
      this.simpleButton_DELETE.Size = new System.Drawing.Size(356, 22);
      this.simpleButton_DELETE.StyleController = this.layoutControl1;
      this.simpleButton_DELETE.TabIndex = 7;
      this.simpleButton_DELETE.Text = StringTable.ButtonDeleteText;
      this.simpleButton_DELETE.Click += new System.EventHandler(this.simpleButton_DELETE_Click);
      // 
      // gridControlPoint
      // 
      this.gridControlPoint.Location = new System.Drawing.Point(3, 101);
      this.gridControlPoint.MainView = this.gridViewPunkte;
      this.gridControlPoint.Name = "gridControlPoint";
      this.gridControlPoint.Size = new System.Drawing.Size(356, 118);
      this.gridControlPoint.TabIndex = 5;
      this.gridControlPoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPunkte});
      this.gridControlPoint.Click += new System.EventHandler(this.gridControlPoint_Click);
      // 
      // gridViewPunkte
      // 
      this.gridViewPunkte.DetailHeight = 284;
      this.gridViewPunkte.GridControl = this.gridControlPoint;
      this.gridViewPunkte.Name = "gridViewPunkte";
      this.gridViewPunkte.OptionsCustomization.AllowGroup = false;
      this.gridViewPunkte.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewPunkte.OptionsCustomization.AllowQuickHideColumns = false;
      this.gridViewPunkte.OptionsCustomization.AllowColumnMoving = false;
      this.gridViewPunkte.OptionsFind.AlwaysVisible = true;
      this.gridViewPunkte.OptionsMenu.EnableColumnMenu = false;
      this.gridViewPunkte.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridViewPunkte.OptionsSelection.MultiSelect = true;
      this.gridViewPunkte.OptionsView.EnableAppearanceEvenRow = true;
      this.gridViewPunkte.OptionsView.ShowGroupPanel = false;
      this.gridViewPunkte.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewPunkte_CellValueChanged);
      this.gridViewPunkte.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewPunkte_CellValueChanging);
      this.gridViewPunkte.ColumnFilterChanged += new System.EventHandler(this.gridViewPunkte_ColumnFilterChanged);
      this.gridViewPunkte.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewPunkte_CustomColumnDisplayText);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItemPicture,
            this.layoutControlItemProgressbar});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup1.Size = new System.Drawing.Size(362, 390);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.gridControlPoint;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 98);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(89, 19);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(360, 122);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.simpleButton_DELETE;
      this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(360, 26);
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.comboBoxEdit_PUNKTGRUPPE;
      this.layoutControlItem5.CustomizationFormText = StringTable.LabelPunktgruppe;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(360, 24);
      this.layoutControlItem5.Text = StringTable.LabelPunktgruppe;
      this.layoutControlItem5.TextSize = new System.Drawing.Size(103, 13);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.comboBoxEdit_SELECTIONFILTER;
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(360, 24);
      this.layoutControlItem1.Text = StringTable.LabelSelectionFilter;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(103, 13);
      // 
      // layoutControlItemPicture
      // 
      this.layoutControlItemPicture.Control = this.pictureEditBild;
      this.layoutControlItemPicture.Location = new System.Drawing.Point(0, 234);
      this.layoutControlItemPicture.MaxSize = new System.Drawing.Size(0, 154);
      this.layoutControlItemPicture.MinSize = new System.Drawing.Size(21, 154);
      this.layoutControlItemPicture.Name = "layoutControlItemPicture";
      this.layoutControlItemPicture.Size = new System.Drawing.Size(360, 154);
      this.layoutControlItemPicture.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemPicture.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemPicture.TextVisible = false;
      // 
      // layoutControlItemProgressbar
      // 
      this.layoutControlItemProgressbar.Control = this.progressBarControlPicture;
      this.layoutControlItemProgressbar.Location = new System.Drawing.Point(0, 220);
      this.layoutControlItemProgressbar.Name = "layoutControlItemProgressbar";
      this.layoutControlItemProgressbar.Size = new System.Drawing.Size(360, 14);
      this.layoutControlItemProgressbar.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemProgressbar.TextVisible = false;
      // 
      // xctrlPunktspeicher
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "xctrlPunktspeicher";
      this.Size = new System.Drawing.Size(362, 390);
      this.Load += new System.EventHandler(this.xctrlPunktspeicher_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlPicture.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditBild.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SELECTIONFILTER.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PUNKTGRUPPE.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlPoint)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewPunkte)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressbar)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
