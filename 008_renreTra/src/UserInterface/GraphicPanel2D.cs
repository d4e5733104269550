/*
 * Builds a WinForms panel that, on its first load outside the designer, fills itself with one
 * graphicControl2D and links that control's graphic module to a text-message bridge.
 * InitializeGraphicConnection reads UseLocalGraphicSource and MainDataSource, so both must be set
 * before Load fires or before it is called directly. The one local_GI created there is set on the
 * module's data source and on the project manager's graphic connection, and it passes text to the
 * application's input handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;
using solvino;
using caltaBex;


using renreTra.DataStructures;

namespace renreTra.UserInterface
{
  public class GraphicPanel2D : UserControl
  {
    #region private
    private graphicDataSourceModule gdsLocal;
    private graphicDataSource gdsinUse;
    /// <summary>
    /// Defaults to true, so unless changed the panel builds its own module and ignores
    /// MainDataSource.
    /// </summary>
    bool useLocalGraphicSource = true;
    graphicControl2D graphicControl = null;
    private IContainer components = null;
    #endregion

    #region public
    public GraphicPanel2D()
    {
      InitializeComponent();
    }

    public graphicDataSourceModule GraphicSource
    {
      set
      {
        gdsLocal = value;
      }
      get
      {
        return gdsLocal;
      }
    }

    public bool UseLocalGraphicSource
    {
      set
      {
        useLocalGraphicSource = value;
      }
      get
      {
        return useLocalGraphicSource;
      }
    }

    public graphicDataSource MainDataSource
    {
      set
      {
        gdsinUse = value;
      }
      get
      {
        return gdsinUse;
      }
    }

    public void InitializeGraphicConnection()
    {
      // Makes the method run once, so calling it directly and again from Load adds only one child
      // control.
      if (graphicControl != null)
        return;
      // Removes any other children so the new control is the only one filling the panel.
      this.Controls.Clear();
      graphicControl = new graphicControl2D();
      graphicControl.Dock = DockStyle.Fill;
      this.Controls.Add(graphicControl);

      if (UseLocalGraphicSource == true)
        GraphicSource = graphicControl.InitLocalGraphicModule();
      else
      {
        GraphicSource = graphicControl.InitLocalGraphicModule(MainDataSource);
      }
      local_GI gg = new local_GI();
      GraphicSource.MainDataSource.GraphicToUserInterface = gg;
      projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = gg;
    }
    #endregion

    #region private
    void GraphicPanel2D_Load(object sender, EventArgs e)
    {
      // At design time no graphic module is built and no application instance is touched.
      if (DesignMode == true)
        return;
      InitializeGraphicConnection();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = "GraphicPanel2D";
      this.Load += new EventHandler(this.GraphicPanel2D_Load);
      this.ResumeLayout(false);
    }
    #endregion


  }
  public class local_GI : GraphicToUserInterfaceBaseClass
  {

    public local_GI()
    {

    }
    public override void DrawUserText(string text)
    {
      PointCloudApplication.Instance.GetInputHandler().DisplayMessage(text);
    }
    public override void ClearUserText()
    {
      PointCloudApplication.Instance.GetInputHandler().ClearMessage();
    }

  }
}
