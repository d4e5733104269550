/*
 * A small DevExpress user control with six buttons that run vertex and arc editing commands on the
 * shared line editor instance. Each click handler calls the same steps in order: it switches off
 * keep-drawing mode, calls the matching edit method on baseModuleLineEdit._Instance, reloads the
 * line group data in xctrlLinienspeicher._Instance, and sets hasEdit.
 */
namespace lorsaTra.Basis
{
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraLayout;
  using ixderen.LineDataFunctions;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  public class xctrlKonstruktionLinienzugAendernKlein : XtraUserControl
  {
    /// <summary>
    /// Every button handler sets this to true and nothing here resets it, so callers can read it to
    /// tell whether any edit command was issued.
    /// </summary>
    public bool hasEdit = false;

    private System.ComponentModel.IContainer components = null;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private SimpleButton but_ArcDel;
    private SimpleButton but_ArcInser;
    private SimpleButton but_PointDel;
    private SimpleButton but_PointMove;
    private SimpleButton but_PointAdd;
    private SimpleButton but_PointInser;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem6;

    public xctrlKonstruktionLinienzugAendernKlein()
    {
      InitializeComponent();
    }

    // Vertex mit Maus hinzufügen
    private void but_PointAdd_Click(object sender, EventArgs e)
    {
      // Keep-drawing mode is turned off before the edit call in all six handlers.
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      baseModuleLineEdit._Instance.AddVertex(false, true);
      // Line group data is loaded again right after the edit call, the same as in the other five
      // handlers.
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    // Vertex mit Maus einfügen
    private void but_PointInser_Click(object sender, EventArgs e)
    {
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      baseModuleLineEdit._Instance.InsertVertex(false, true);
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    // Vertex verschieben
    private void but_PointMove_Click(object sender, EventArgs e)
    {
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      baseModuleLineEdit._Instance.MoveVertex(false, true);
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    // Vertex löschen
    private void but_PointDel_Click(object sender, EventArgs e)
    {
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      // RemoveVertex takes a single flag, while add, insert and move pass (false, true).
      baseModuleLineEdit._Instance.RemoveVertex(false);
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    // Bogen einfügen
    private void but_ArcInser_Click(object sender, EventArgs e)
    {
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      baseModuleLineEdit._Instance.AddArc(false);
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    // Bogen löschen
    private void but_ArcDel_Click(object sender, EventArgs e)
    {
      baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(false);
      baseModuleLineEdit._Instance.RemoveArc(false);
      xctrlLinienspeicher._Instance.LoadLinegroupData();
      this.hasEdit = true;
    }

    /// <summary>
    /// The components container is disposed only when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Group one places the point buttons in a two-by-two grid, with insert and add on top and move
    /// and delete below. Group two sits beneath it at y=83 and holds the arc insert and delete
    /// buttons side by side.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new LayoutControl();
      this.but_ArcDel = new SimpleButton();
      this.but_ArcInser = new SimpleButton();
      this.but_PointDel = new SimpleButton();
      this.but_PointMove = new SimpleButton();
      this.but_PointAdd = new SimpleButton();
      this.but_PointInser = new SimpleButton();
      this.Root = new LayoutControlGroup();
      this.layoutControlGroup1 = new LayoutControlGroup();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.layoutControlGroup2 = new LayoutControlGroup();
      this.layoutControlItem5 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.but_ArcDel);
      this.layoutControl1.Controls.Add(this.but_ArcInser);
      this.layoutControl1.Controls.Add(this.but_PointDel);
      this.layoutControl1.Controls.Add(this.but_PointMove);
      this.layoutControl1.Controls.Add(this.but_PointAdd);
      this.layoutControl1.Controls.Add(this.but_PointInser);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new Point(0, 0);
      this.layoutControl1.Name = "";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new Size(354, 148);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "";
      // 
      // but_ArcDel
      // 
      this.but_ArcDel.Location = new Point(179, 113);
      this.but_ArcDel.Name = "";
      this.but_ArcDel.Size = new Size(166, 22);
      this.but_ArcDel.StyleController = this.layoutControl1;
      this.but_ArcDel.TabIndex = 9;
      this.but_ArcDel.Text = "";
      this.but_ArcDel.Click += new EventHandler(this.but_ArcDel_Click);
      // 
      // but_ArcInser
      // 
      this.but_ArcInser.Location = new Point(9, 113);
      this.but_ArcInser.Name = "";
      this.but_ArcInser.Size = new Size(166, 22);
      this.but_ArcInser.StyleController = this.layoutControl1;
      this.but_ArcInser.TabIndex = 8;
      this.but_ArcInser.Text = "";
      this.but_ArcInser.Click += new EventHandler(this.but_ArcInser_Click);
      // 
      // but_PointDel
      // 
      this.but_PointDel.Location = new Point(179, 56);
      this.but_PointDel.Name = "";
      this.but_PointDel.Size = new Size(166, 22);
      this.but_PointDel.StyleController = this.layoutControl1;
      this.but_PointDel.TabIndex = 7;
      this.but_PointDel.Text = "";
      this.but_PointDel.Click += new EventHandler(this.but_PointDel_Click);
      // 
      // but_PointMove
      // 
      this.but_PointMove.Location = new Point(9, 56);
      this.but_PointMove.Name = "";
      this.but_PointMove.Size = new Size(166, 22);
      this.but_PointMove.StyleController = this.layoutControl1;
      this.but_PointMove.TabIndex = 6;
      this.but_PointMove.Text = "";
      this.but_PointMove.Click += new EventHandler(this.but_PointMove_Click);
      // 
      // but_PointAdd
      // 
      this.but_PointAdd.Location = new Point(179, 30);
      this.but_PointAdd.Name = "";
      this.but_PointAdd.Size = new Size(166, 22);
      this.but_PointAdd.StyleController = this.layoutControl1;
      this.but_PointAdd.TabIndex = 5;
      this.but_PointAdd.Text = "";
      this.but_PointAdd.Click += new EventHandler(this.but_PointAdd_Click);
      // 
      // but_PointInser
      // 
      this.but_PointInser.Location = new Point(9, 30);
      this.but_PointInser.Name = "";
      this.but_PointInser.Size = new Size(166, 22);
      this.but_PointInser.StyleController = this.layoutControl1;
      this.but_PointInser.TabIndex = 4;
      this.but_PointInser.Text = "";
      this.but_PointInser.Click += new EventHandler(this.but_PointInser_Click);
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
      this.Root.Name = "";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new Size(354, 148);
      this.Root.TextVisible = false;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4});
      this.layoutControlGroup1.Location = new Point(0, 0);
      this.layoutControlGroup1.Name = "";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup1.Size = new Size(350, 83);
      this.layoutControlGroup1.Text = "";
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.but_PointMove;
      this.layoutControlItem3.Location = new Point(0, 26);
      this.layoutControlItem3.Name = "";
      this.layoutControlItem3.Size = new Size(170, 26);
      this.layoutControlItem3.TextSize = new Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.but_PointInser;
      this.layoutControlItem1.Location = new Point(0, 0);
      this.layoutControlItem1.Name = "";
      this.layoutControlItem1.Size = new Size(170, 26);
      this.layoutControlItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.but_PointAdd;
      this.layoutControlItem2.Location = new Point(170, 0);
      this.layoutControlItem2.Name = "";
      this.layoutControlItem2.Size = new Size(170, 26);
      this.layoutControlItem2.TextSize = new Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.but_PointDel;
      this.layoutControlItem4.Location = new Point(170, 26);
      this.layoutControlItem4.Name = "";
      this.layoutControlItem4.Size = new Size(170, 26);
      this.layoutControlItem4.TextSize = new Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6});
      this.layoutControlGroup2.Location = new Point(0, 83);
      this.layoutControlGroup2.Name = "";
      this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup2.Size = new Size(350, 61);
      this.layoutControlGroup2.Text = "";
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.but_ArcInser;
      this.layoutControlItem5.Location = new Point(0, 0);
      this.layoutControlItem5.Name = "";
      this.layoutControlItem5.Size = new Size(170, 30);
      this.layoutControlItem5.TextSize = new Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.but_ArcDel;
      this.layoutControlItem6.Location = new Point(170, 0);
      this.layoutControlItem6.Name = "";
      this.layoutControlItem6.Size = new Size(170, 30);
      this.layoutControlItem6.TextSize = new Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // xctrlKonstruktionLinienzugAendernKlein
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "";
      this.Size = new Size(354, 148);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
