/*
 * Keeps one shared registry of graphic controls and sends redraw, clear and initialize requests to
 * every registered control. The static methods all forward to one static instance, so every caller
 * works on the same dictionary. Controls are keyed by themselves: registering twice keeps one
 * entry, and unregistering an absent control does nothing. The redraw broadcasts skip the calling
 * control, so a control that has just redrawn itself can notify the others without redrawing
 * again; ClearAll and InitAll reach every control.
 */
using lorlaZa;
using System.Collections.Generic;

namespace renreTra.UserInterface
{
  public class GraphicControlAndWindowManagement
  {
    /// <summary>
    /// Key and value are the same object, so the dictionary works as a set using the control's own
    /// equality.
    /// </summary>
    Dictionary<IGraphicControl, IGraphicControl> Controll2DList = new Dictionary<IGraphicControl, IGraphicControl>();

    /// <summary>
    /// Created when the class is first used; no other instance exists for the static methods to
    /// reach.
    /// </summary>
    static GraphicControlAndWindowManagement actualObject = new GraphicControlAndWindowManagement();

    public static void RegisterControl(IGraphicControl control)
    {
      actualObject.RegisterControlObj(control);
    }
    void RegisterControlObj(IGraphicControl dgc)
    {
      if (Controll2DList.ContainsKey(dgc) == false)
      {
        Controll2DList.Add(dgc, dgc);
      }
    }

    public static void UnregisterControl(IGraphicControl control)
    {
      actualObject.UnregisterControlObj(control);
    }
    void UnregisterControlObj(IGraphicControl dgc)
    {
      if (Controll2DList.ContainsKey(dgc) == true)
      {
        bool b = Controll2DList.Remove(dgc);
      }
    }

    public static void RedrawAllControls(IGraphicControl caller)
    {
      actualObject.RedrawAllControlsObj(caller);
    }
    void RedrawAllControlsObj(IGraphicControl caller)
    {
      foreach (IGraphicControl item in Controll2DList.Values)
      {
        // A null caller matches no entry, so every registered control is redrawn.
        if ((item != caller))
        {
          item.RedrawAll();
        }
      }
    }

    public static void ClearAll()
    {
      actualObject.ClearAllObj();
    }
    void ClearAllObj()
    {
      foreach (IGraphicControl item in Controll2DList.Values)
      {
        item.ClearAll();
      }
    }

    public static void InitAll()
    {
      actualObject.InitAllObj();
    }
    void InitAllObj()
    {
      foreach (IGraphicControl item in Controll2DList.Values)
      {
        item.InitializeGraphicViewDefinitionByCloudData();
      }
    }

    public static void RedrawTempComplete(IGraphicControl caller)
    {
      actualObject.RedrawTempObj(caller);
    }
    void RedrawTempObj(IGraphicControl caller)
    {
      foreach (IGraphicControl item in Controll2DList.Values)
      {
        if ((item != caller))
        {
          item.RedrawTemp();
        }
      }
    }

    public static void RedrawAdditionalComplete(IGraphicControl caller)
    {
      actualObject.RedrawAdditionalObj(caller);
    }
    void RedrawAdditionalObj(IGraphicControl caller)
    {
      foreach (IGraphicControl item in Controll2DList.Values)
      {
        if (item != caller)
        {
          item.RedrawAdditional();
        }
      }

    }


  }


}
