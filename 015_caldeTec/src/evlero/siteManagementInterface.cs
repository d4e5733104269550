/*
 * Connects the module to its host: saving and loading go through evleRo._Instance with a file path
 * built from the current master project, and the dialog method opens a new calsaLix.MainForm on
 * each call. The constructor registers this object as solsaBex.InterfaceModuleBAP._Instance only
 * when newInstance is true.
 */
namespace evlero
{
  using System;
  using static selbeLor.objectIdentityFramework;

  public class SiteManagementInterface : caltaBex.ModuleBase, solsaBex.garvotor_interface_moduleBAP
  {   
    public SiteManagementInterface(bool newInstance = false)
    {
      if (newInstance == true)
      {
        solsaBex.InterfaceModuleBAP._Instance = this;
          
      }
    }
    public override void PerformRefreshAfterLoading()
    {
    }

    public override void PerformSaveProject()
    {
      evleRo._Instance.saveData(this.projectPathGet());
    }

    public void loadData(bool fillMainDictionary = true)
    {
      // Any exception while loading is caught and dropped, so the caller gets no signal that
      // loading failed.
      try
      {
        evleRo._Instance.loadData(this.projectPathGet(), fillMainDictionary);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Joins the master project's ProjectPath, a backslash, its file name without extension and the
    /// .baustellenplanung extension; for example, path X and name Y give X\Y.baustellenplanung.
    /// </summary>
    private string projectPathGet()
    {
      // Savepath aus GARVOTORInterface holen
      string savePath = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + @"\" + caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + @".baustellenplanung";
      return savePath;
    }


    public void IF_ShowMainDialog()
    {
      var test = new calsaLix.MainForm();
      test.Show();
    }
  }
}
