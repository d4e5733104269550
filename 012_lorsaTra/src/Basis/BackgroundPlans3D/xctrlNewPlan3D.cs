/*
 * A DevExpress user control for creating a new Plan3D, or showing an existing one, in a property
 * grid. The constructor chosen fixes edit mode, and Load binds the grid to either the passed plan
 * or a fresh one. Picking a file in the lookup editor, or importing and converting a mesh through
 * its Plus button, replaces the bound model; the origin row's Plus button sets a coordinate by
 * picking a point. The host reads Accepted and then CreatePlan once the accept button has been
 * clicked with a symbol file set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using HelixToolkit.Wpf.SharpDX.Assimp;
using zendaZa.Plans3D;
using solsaBex;
using solvino.lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using telneDor.Client;
using Color = System.Drawing.Color;


namespace lorsaTra.Basis.BackgroundPlans3D;

public class xctrlNewPlan3D : XtraUserControl
{
    /// <summary>
    /// The plan bound to the grid; it stays null under the parameterless constructor until Load
    /// creates it, and UpdateModel swaps it outright rather than editing it.
    /// </summary>
    private Plan3D                                        _viewModel;
    private RepositoryItemTreeListLookUpEdit              _fileLookupEdit;
    /// <summary>
    /// When true the symbol file row is locked, and UpdateModel and ConvertFile return at once, so
    /// the plan passed in is never replaced.
    /// </summary>
    private readonly bool                                 _editMode;

    private System.ComponentModel.IContainer                         components;
    private DevExpress.XtraLayout.LayoutControl                      layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup                 Root;
    private DevExpress.XtraEditors.SimpleButton                      simpleButtonAccept;
    private DevExpress.XtraVerticalGrid.PropertyGridControl          propertyGridControl1;
    private DevExpress.XtraLayout.LayoutControlItem                  layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem                  layoutControlItem2;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditOrigin;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit   repositoryItemTextEditCoordinate;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit  repositoryItemCheckEdit;
    
    public xctrlNewPlan3D()
    {
        InitializeComponent();
        Accepted = false;
        _editMode   = false;
    }

    /// <summary>
    /// Chaining to the parameterless constructor runs InitializeComponent first; the field
    /// assignments here then override the defaults it set.
    /// </summary>
    public xctrlNewPlan3D(Plan3D existing) :this()
    {
        _viewModel = existing;
        _editMode  = true;
    }
    /// <summary>
    /// Exposes the accept button so a hosting form can use it as its own AcceptButton.
    /// </summary>
    public IButtonControl AcceptButton => simpleButtonAccept;

    public bool Accepted { get; private set; }

    private void repositoryItemButtonEditOrigin_ButtonClick(object sender, ButtonPressedEventArgs e)
    {      
        // Only the Plus button is handled; any other button kind throws ArgumentException.
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            // der Aufruf der Editormethofe ist notwendig damit der repositor ref record auch gilt
            propertyGridControl1.CloseEditor();
            var picker = new ElementPicker(ixderen.baseModuleInterface._Instance.GC);
            var p = picker.PickPoint(true, null, 478709.Translate(), false);
            // A null point means picking was cancelled, and the coordinates are left unchanged.
            if (p == null)
            {
                return;
            }
            else
            {
                _viewModel.Coordinates.SetCoord(p);
                // die Neuwerte müssen aktualisiert werden
                // ansonsten ist die if-condition in propertyGridControl1_CustomRecordCellEdit unter umständen falsch
                propertyGridControl1.FocusedRow = null;
                propertyGridControl1.UpdateRows();
            }
        }
        else
        {
            throw new ArgumentException();
        }
    }
        
    /// <summary>
    /// Returns whatever model is currently bound, without checking Accepted; under the
    /// parameterless constructor it is null before Load.
    /// </summary>
    public Plan3D CreatePlan()
    {
        return _viewModel;
    }
    
    // functions
    
    private void UpdateFileInfoEdit()
    {
        // Each rebuild disposes the previous lookup editor, so the grid never holds two live
        // instances.
        _fileLookupEdit?.Dispose();
        // The lambda reads _viewModel each time it is called, so the shown file follows later
        // model replacements.
        _fileLookupEdit = PrefabSelection.GetRepositoryItemTreeList(
            getCurrentFile:() => _viewModel.Symbol3DFile,
            col:Color.Gray,
            dirPaths:new []
            {
                PreFabCache.DefaultPlan3DPath
            },
            progressBarOwnerForm: ParentForm,
            TextEditStyles.Standard
        );
        _fileLookupEdit!.ButtonClick      += FileLookupEdit_ButtonClick;
        _fileLookupEdit.EditValueChanging += FileLookupEdit_EditValueChanging;
        // This Plus button reaches ConvertFile through FileLookupEdit_ButtonClick.
        _fileLookupEdit.Buttons.Add(new EditorButton
        {
            Kind = ButtonPredefines.Plus,
            ToolTip = 739889.Translate()
        });
    }
    private void xctrlNewPlan3D_Load(object sender, EventArgs e)
    {
        // The lookup editor is built before the grid is bound, because CustomRecordCellEdit hands
        // it to FileInfo rows.
        UpdateFileInfoEdit();

        // wird benutzt wenn man einen neuen Hintergrund 3D händisch erstellen will
        if (!_editMode)
        {
            _viewModel = new Plan3D();
        }
        
        propertyGridControl1.SelectedObject = _viewModel; 
        propertyGridControl1.ForceInitialize();
        propertyGridControl1.ExpandAllRows();
        propertyGridControl1.Rows["SymbolFile"].Properties.AllowEdit = !_editMode;
        propertyGridControl1.Rows["SymbolFile"].Properties.ReadOnly = _editMode;
    }
    private void FileLookupEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        switch (e.Button.Kind)
        {
            case ButtonPredefines.Plus:

                ConvertFile();
                break;
        }
    }
    /// <summary>
    /// A chosen FileInfo becomes a new Plan3D with no origin; any other value resets to an empty
    /// plan.
    /// </summary>
    private void FileLookupEdit_EditValueChanging(object sender, ChangingEventArgs e)
    {
        if (e.NewValue is FileInfo fileInfo)
        {
            UpdateModel(new Plan3D(fileInfo,null));
        }
        else
        {
            UpdateModel(new Plan3D());
        }
        // Cancelling stops the grid writing into the old model; the replacement model carries the
        // choice instead.
        e.Cancel = true;
    }

    private void ConvertFile()
    {
        if(_editMode)return;
     
        Directory.CreateDirectory(PreFabCache.DefaultPlan3DPath);
        using var openFileDialog = new OpenFileDialog
        {
            Filter = Importer.SupportedFormatsString,
        };
        var result = openFileDialog.ShowDialog(this);
        if (result != DialogResult.OK)
        {
            return;
        }

        var sourceFileName = openFileDialog.FileName;
        var name           = Path.GetFileNameWithoutExtension(sourceFileName);

        // Only existing subfolder names count as taken; the next name from GetNextName becomes the
        // folder for this import.
        var existingFiles = Directory.GetDirectories(PreFabCache.DefaultPlan3DPath)
            .Select(d => new DirectoryInfo(d));
        var namesInUse = existingFiles
            .Select(d => d.Name)
            .AsReadOnly();
        
        string hashFileInFolder = fennoNor.garvotor_common.Naming.GetNextName(namesInUse,name, false);
        
        // For a source C:\in\house.fbx, name is house, and the target is the default plan path,
        // then the new folder, then house plus the translated suffix.
        var convertFileInfo  = Path.Combine(PreFabCache.DefaultPlan3DPath,hashFileInFolder, name + 739949.Translate());
        var extension        = Path.GetExtension(sourceFileName);
        // Single throws unless exactly one exporter format has the .gltf extension.
        var exportFormat     =Exporter.SupportedFormats.Single(f => f.FileExtension == ".gltf");
            
        SplashScreenBaustellenManager.Start("Konvertiere Model", "", ParentForm);

        try
        {
            Directory.CreateDirectory(Path.Combine(PreFabCache.DefaultPlan3DPath, hashFileInFolder));
            // On failure the error is shown and the new folder is deleted recursively, leaving no
            // partial import behind; the finally block still stops the splash screen.
            if (!PreFabCache.ConvertMeshFile(sourceFileName, convertFileInfo, exportFormat,out var error))
            {
                var dr = garvotorMessageBox.ShowMessage(error, 125.Translate(), this);
                Directory.Delete(Path.Combine(PreFabCache.DefaultPlan3DPath, hashFileInFolder), true);
                return;
            }
            // The cache is reloaded so the lookup tree can list the new folder; the returned count
            // is discarded.
            int _ = PreFabCache.LoadModelDirectory(PreFabCache.DefaultPlan3DPath, true, ParentForm);
            
            // The marker file sits beside the source file, named after it with a translated
            // suffix.
            var originMarkerFile = Path.Combine(Path.GetDirectoryName(sourceFileName)   ,  name + 739964.Translate());
            var origin           = new Point();
            // The marker is read only when the converted file has no plan data, and its point is
            // used only if the user answers Yes; otherwise the origin stays the default Point.
            if (!Plan3D.HasPlanData(convertFileInfo))
            {
                if (PreFabCache.TryLoadXYZ(originMarkerFile, out var tmp))
                {
                   var dr =  garvotorMessageBox.ShowMessage(string.Format(739973.Translate(), tmp),this);
                   if (dr == DialogResult.Yes)
                       origin = tmp;
                }
            }

            UpdateModel(new Plan3D(new FileInfo(convertFileInfo), origin));
        }
        finally
        {
            SplashScreenBaustellenManager.Stop();
        }
    }
    private void UpdateModel(Plan3D model)
    {
        if (_editMode) return;
        _viewModel = model;
        UpdateFileInfoEdit();
        propertyGridControl1.SelectedObject = _viewModel;
    }

    /// <summary>
    /// FileInfo rows get the file lookup editor; Point rows get the origin button editor only when
    /// their field name matches the translated name, and all other rows keep their defaults.
    /// </summary>
    private void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
    {
        if (e.Row.Properties.RowType == typeof(FileInfo))
        {
            e.RepositoryItem = _fileLookupEdit;

        }
        else if(e.Row.Properties.RowType == typeof(Point))
        {
            
            if (e.Row.Properties.FieldName == 740187.Translate())
            {
                e.RepositoryItem = repositoryItemButtonEditOrigin;
            }
        }
    }
    
    private void simpleButtonAccept_Click(object sender, EventArgs e)
    {
        // Without a symbol file the click does nothing; nothing here sets Accepted back to false
        // once it is true.
        if (_viewModel.Symbol3DFile == null)
        {
            return;
        }
        Accepted = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the grid above the accept button, uses a check editor for bool rows, gives the origin
    /// editor a single Plus button, and sets up a read-only coordinate text editor with a custom
    /// display format.
    /// </summary>
    private void InitializeComponent()
    {
        var editorButtonImageOptions1     = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        var serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        var serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        var serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        this.layoutControl1                   = new DevExpress.XtraLayout.LayoutControl();
        this.simpleButtonAccept               = new DevExpress.XtraEditors.SimpleButton();
        this.propertyGridControl1             = new DevExpress.XtraVerticalGrid.PropertyGridControl();
        this.repositoryItemButtonEditOrigin   = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.repositoryItemTextEditCoordinate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.Root                             = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1               = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2               = new DevExpress.XtraLayout.LayoutControlItem();
        this.repositoryItemCheckEdit          = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditOrigin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCoordinate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.simpleButtonAccept);
        this.layoutControl1.Controls.Add(this.propertyGridControl1);
        this.layoutControl1.Dock     = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl1.Location = new System.Drawing.Point(0, 0);
        this.layoutControl1.Name     = 356.Translate();
        this.layoutControl1.Root     = this.Root;
        this.layoutControl1.Size     = new System.Drawing.Size(329, 353);
        this.layoutControl1.TabIndex = 0;
        this.layoutControl1.Text     = 356.Translate();
        // 
        // simpleButtonAccept
        // 
        this.simpleButtonAccept.Location        = new System.Drawing.Point(12, 319);
        this.simpleButtonAccept.Name            = 477784.Translate();
        this.simpleButtonAccept.Size            = new System.Drawing.Size(305, 22);
        this.simpleButtonAccept.StyleController = this.layoutControl1;
        this.simpleButtonAccept.TabIndex        = 5;
        this.simpleButtonAccept.Text            = 3395.Translate();
        this.simpleButtonAccept.Click          += new System.EventHandler(this.simpleButtonAccept_Click);
        // 
        // propertyGridControl1
        // 
        this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
        this.propertyGridControl1.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[]
        {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.repositoryItemCheckEdit)
        });
        this.propertyGridControl1.Location = new System.Drawing.Point(12, 12);
        this.propertyGridControl1.Name     = 82365.Translate();
        this.propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
        this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
        {
            this.repositoryItemButtonEditOrigin,
            this.repositoryItemTextEditCoordinate,
            this.repositoryItemCheckEdit
        });
        this.propertyGridControl1.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.Default;
        this.propertyGridControl1.Size           = new System.Drawing.Size(305, 303);
        this.propertyGridControl1.TabIndex       = 4;
        this.propertyGridControl1.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.propertyGridControl1_CustomRecordCellEdit);
        // 
        // repositoryItemButtonEditOrigin
        // 
        this.repositoryItemButtonEditOrigin.AutoHeight = false;
        this.repositoryItemButtonEditOrigin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false,
                editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4,
                740210.Translate(), null, null, DevExpress.Utils.ToolTipAnchor.Default)
        });
        this.repositoryItemButtonEditOrigin.Name         = 740305.Translate();
        this.repositoryItemButtonEditOrigin.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditOrigin_ButtonClick);
        // 
        // repositoryItemTextEditCoordinate
        // 
        this.repositoryItemTextEditCoordinate.AutoHeight                 = false;
        this.repositoryItemTextEditCoordinate.DisplayFormat.FormatString = 739635.Translate();
        this.repositoryItemTextEditCoordinate.DisplayFormat.FormatType   = DevExpress.Utils.FormatType.Custom;
        this.repositoryItemTextEditCoordinate.Name                       = 740366.Translate();
        this.repositoryItemTextEditCoordinate.ReadOnly                   = true;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible         = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            this.layoutControlItem1,
            this.layoutControlItem2
        });
        this.Root.Name        = 977.Translate();
        this.Root.Size        = new System.Drawing.Size(329, 353);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control     = this.propertyGridControl1;
        this.layoutControlItem1.Location    = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name        = 986.Translate();
        this.layoutControlItem1.Size        = new System.Drawing.Size(309, 307);
        this.layoutControlItem1.TextSize    = new System.Drawing.Size(0, 0);
        this.layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control     = this.simpleButtonAccept;
        this.layoutControlItem2.Location    = new System.Drawing.Point(0, 307);
        this.layoutControlItem2.Name        = 1582.Translate();
        this.layoutControlItem2.Size        = new System.Drawing.Size(309, 26);
        this.layoutControlItem2.TextSize    = new System.Drawing.Size(0, 0);
        this.layoutControlItem2.TextVisible = false;
        // 
        // repositoryItemCheckEdit
        // 
        this.repositoryItemCheckEdit.AutoHeight = false;
        this.repositoryItemCheckEdit.Name       = 530056.Translate();
        // 
        // xctrlNewPlan3D
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.Name  = 740431.Translate();
        this.Size  = new System.Drawing.Size(329, 353);
        this.Load += new System.EventHandler(this.xctrlNewPlan3D_Load);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditOrigin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCoordinate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
        this.ResumeLayout(false);
    }
    
}
