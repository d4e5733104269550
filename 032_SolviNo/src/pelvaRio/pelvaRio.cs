/*
 * Provides a static debugging facade: each static method of DBT forwards to one registered
 * DebuggingTool instance held in _instance. The protected virtual Intern methods do nothing or
 * return null in the base class, so a subclass overrides them to supply real behaviour. _Instance
 * must be assigned before any static call, otherwise the forward throws a NullReferenceException.
 * The display-list helpers such as AddColorDef call InternGetGlobalGL and use its result directly,
 * so they need an instance that returns a non-null list.
 */
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;
using solsaBex;

namespace pelvaRio
{
  /// <summary>
  /// Type that the static slot stores; any real behaviour comes from a class derived from it that
  /// overrides the Intern methods.
  /// </summary>
  public class DebuggingTool : DBT
  {
    public DebuggingTool() { }
  }
  public class DBT
  {
    /// <summary>
    /// One process-wide instance shared by all static calls; replacing it redirects every later
    /// call.
    /// </summary>
    static DebuggingTool _instance;
    public DBT() { }
    public static DebuggingTool _Instance
    {
      get { return _instance; }
      set
      {
        _instance = value;
      }
    }

    public static void Clear() { _Instance.InternClear(); }
    protected virtual void InternClear() { }
    public static void SetProtocolON() { _Instance.InternSetProtocolON(); }
    protected virtual void InternSetProtocolON() { }
    public static void SetProtocolOFF() { _Instance.InternSetProtocolOFF(); }
    protected virtual void InternSetProtocolOFF() { }
    public static void SetCurrentDisplayedDebugEntry(IDebugStepEntry entry) { _Instance.InternSetCurrentDisplayedDebugEntry(entry); }
    protected virtual void InternSetCurrentDisplayedDebugEntry(IDebugStepEntry entry) { }
    public static void SetGraphicInterface(graphicDataSourceModule graphic) { _Instance.InternSetGraphicInterface(graphic); }
    protected virtual void InternSetGraphicInterface(graphicDataSourceModule graphic) { }
    public static void SetOwnGraphicInterface() { _Instance.InternSetOwnGraphicInterface(); }
    protected virtual void InternSetOwnGraphicInterface() { }

    public static IDebugStepEntry StartNewEntry() { return _Instance.InternStartNewEntry(); }
    /// <summary>
    /// Starts the entry first and then adds the message, so the message goes to the new entry as
    /// the registered instance handles it.
    /// </summary>
    public static IDebugStepEntry StartNewEntry(string message) 
    {
      IDebugStepEntry entry = _Instance.InternStartNewEntry();
      _instance.InternAddMessage(message);
      return entry; 
    }
    /// <summary>
    /// Base default returns null, so both StartNewEntry overloads return null unless overridden.
    /// </summary>
    protected virtual IDebugStepEntry InternStartNewEntry() { return null; }
    public static localDisplayList GetGL() { return _Instance.InternGetGlobalGL(); }
    protected virtual localDisplayList InternGetGlobalGL() { return null; }
    public static localDisplayList GeLocalGL() { return _Instance.InternGetLocalGL(); }
    protected virtual localDisplayList InternGetLocalGL() { return null; }
    /// <summary>
    /// Applies to the global list from InternGetGlobalGL, not the local one from GeLocalGL.
    /// </summary>
    public static void AddColorDef(Color bordercolor, Color fillcolor)
    {
      _Instance.InternGetGlobalGL().AddColorDef(bordercolor, fillcolor);
    }
    public static void AddColorDef(Color col)
    {
      _Instance.InternGetGlobalGL().AddColorDef(col);
    }
    public static void AddAdaptiveModesOff()
    {
      _Instance.InternGetGlobalGL().AddAdaptiveModesOff();
    }
    public static void AddLineWidth(double width)
    {
      _Instance.InternGetGlobalGL().AddLineWidth(width);
    }
    public static void AddBorderFillModes(bool bordermode, bool fillmode)
    {
      _instance.InternGetGlobalGL().AddBorderFillModes(bordermode, fillmode);
    }
    /// <summary>
    /// Each DrawObject overload forwards to the InternDrawObject overload with the same parameter
    /// type, chosen at compile time from the argument's declared type.
    /// </summary>
    public static void DrawObject(lorlaZa.garvotor_interface_drawable drawobj)
    {
      _Instance.InternDrawObject(drawobj) ;
    }
    protected virtual void InternDrawObject(lorlaZa.garvotor_interface_drawable drawobj)
    {
    }
    public static void DrawObject(valtenia.VectorGeometry.Triangle tri)
    {
      _Instance.InternDrawObject(tri);
    }
    protected virtual void InternDrawObject(valtenia.VectorGeometry.Triangle tri)
    {
    }
    public static void DrawObject(valtenia.VectorGeometry.Edge edge)
    {
      _Instance.InternDrawObject(edge);
    }
    protected virtual void InternDrawObject(valtenia.VectorGeometry.Edge edge)
    {
    }
    public static void DrawObject(InterfacePointBase point,double dm)
    {
      _Instance.InternDrawObject(point, dm);
    }
    protected virtual void InternDrawObject(InterfacePointBase point, double dm)
    {
    }
    /// <summary>
    /// Adds an empty string through the same path as AddMessage.
    /// </summary>
    public static void AddEmtpyRow()
    {
      _Instance.InternAddMessage("");
    }
    public static void AddMessage(string text)
    {
      _Instance.InternAddMessage(text);
    }
    protected virtual void InternAddMessage(string text)
    {
    }
    public static void AddMessage(string text, Color textcolor)
    {
      _Instance.InternAddMessage(text , textcolor);
    }
    protected virtual void InternAddMessage(string text, Color textcolor)
    {
    }
    public static void DisplayMainDialog()
    {
      _Instance.InternDisplayMainDialog();
    }
    protected virtual void InternDisplayMainDialog()
    {
    }
    public static void ReloadData()
    {
      _Instance.InternReloadData();
    }
    protected virtual void InternReloadData()
    {
    }
    /// <summary>
    /// These instance virtuals are not reached through any static method of DBT and do nothing
    /// unless overridden.
    /// </summary>
    public virtual void CallDisplayMainDialog()
    {
    }
    public virtual void CallCloseMainDialog()
    {
    }
    public virtual void CallReloadData()
    {
    }
    public virtual lorlaZa.graphicDataSourceModule GetLocalDataSource() { return null; }
  }
}
