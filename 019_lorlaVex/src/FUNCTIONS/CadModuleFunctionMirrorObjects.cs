/*
 * Lets the user select transformable objects and then enter two points, as typed coordinates or
 * picked point objects, that define a mirror axis; every selected object is then mirrored about
 * that axis and the view is redrawn. The whole sequence repeats until a point input is cancelled.
 * The mirrirLine field is shared: PerformingFunction sets its start point, and
 * CallDraggingMirrorAxis reads that start point to draw a rubber-band preview while the second
 * point is entered.
 */
using System;
using galnono;
using GeometrieManager;
using lorlaVex;
using solsaBex;
using lorlaZa;

namespace lorlaVex.FUNCTIONS
{
  /// <summary>
  /// Objekte spiegeln.
  /// </summary>
  public class CadModuleFunctionMirrorObjects : CadModuleFunctionBaseClass
  {
    /// <summary>
    /// Holds the axis being entered; SP is set by the first point and EP by the second, and the
    /// drag callback reads SP.
    /// </summary>
    GeometrieManager.GeoLine mirrirLine = new GeometrieManager.GeoLine();

    public CadModuleFunctionMirrorObjects()
    {
    }

    /// <summary>
    /// Funktionsausführung.
    /// </summary>
    public override bool PerformingFunction()
    {
      cadModuleInteractiveTool CADTool = cadModuleInteractiveTool._Instance;

      // Set when a point input ends neither as a coordinate nor as a selection; it stops both the
      // point loop and the outer repeat loop.
      bool scRel = false;
      do
      {
        ClearAndPushNewAction();

        IC.DisplayText("Bitte Objekte auswählen die gespiegelt werden sollen.");
        // If object selection is aborted, the outer loop is left and the function still returns
        // true.
        if (!CADTool.SelectObjects(typeof(galnono.garvotor_interface_transformable), true))
        {
          break;
        }

        bool isFirst = true;
        scRel = false;
        GeoPoint ptP = null;
        for (; ; )
        {
          ptP = null;
          IC.DisplayText("Bitte Achse des Spiegels dazu angeben.");
          // The preview is only installed for the second point, because the callback draws from
          // mirrirLine.SP and needs it set.
          if (!isFirst)
          {
            IC.GIC.SetDraggingFunction(CallDraggingMirrorAxis);
          }
          IC.GIC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
          lorlaZa.InputKind InputKind = IC.GIC.InputCoordAndSelect();

          if (InputKind == InputKind.InputCoord)
          {
            ptP = new GeoPoint(IC.GIC.selectedCoordX, IC.GIC.selectedCoordY);
          }
          else if (InputKind == InputKind.InputSelect)
          {
            // Selection was limited to InterfacePointBase objects just above, and the selected
            // object is cast to GeoPoint here.
            ptP = (GeoPoint)IC.GIC.SelectedObject;
          }
          else
          {
            scRel = true;
            break;
          }

          if (isFirst)
          {
            mirrirLine.SP = ptP;
            isFirst = false;
            continue;
          }
          else
          {
            break;
          }
        }
        if (!scRel)
        {
          mirrirLine.EP = ptP;
          // Turned until the axis stands upright, mirrored at it, turned back.
          double turn = Math.PI / 2 - Math.Atan2(ptP.Y - mirrirLine.SP.Y, ptP.X - mirrirLine.SP.X);
          var toAxis = new transformationDefinitionMoveRotateScale2D();
          toAxis.SetRotation(mirrirLine.SP, turn);
          var back = new transformationDefinitionMoveRotateScale2D();
          back.SetRotation(mirrirLine.SP, -turn);
          foreach (garvotor_interface_transformable obj in CADTool.SelectedObjectList)
          {
            obj.Transform(toAxis);
            zendeRa.transformationDefinitionSimpleMirroring2D.PerformMirroring(obj, mirrirLine.SP);
            obj.Transform(back);
          }
          IC.RedrawComplete();
        }
        // The drag function is removed every round, so the next round's first point again has no
        // preview.
        IC.GIC.RemoveDraggingFunction();
      } while (!scRel);
      return true;
    }

    /// <summary>
    /// Behandlungsfall CallBackDragging.
    /// </summary>
    /// <param name="dragging">The drag data.</param>
    private void CallDraggingMirrorAxis(lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      cadModuleInteractiveTool CADTool = cadModuleInteractiveTool._Instance;

      dragging.DGL.AddAdaptiveModes(false, false);
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddHighlightColor();
      dragging.DGL.StartHighlightMode(false);
      dragging.DGL.AddLine2D(mirrirLine.SP, dragging.World);
      dragging.DGL.StopHighlightMode();
    }

    /// <summary>
    /// Funktionsaufruf, absolut statisch.
    /// </summary>
    public static void CallFunction()
    {
      // A new instance per call keeps mirrirLine from carrying over between calls.
      CadModuleFunctionMirrorObjects CTE = new CadModuleFunctionMirrorObjects();
      CTE.PerformSingleFunction();
    }

  }
}
