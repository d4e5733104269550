/*
 * Records one change to a horizon so it can be undone: creation is undone by removing the horizon,
 * an edit by copying the stored snapshot back onto the live horizon, and a removal by re-adding
 * the stored horizon. Each undo method returns false when the stored object is not a dgmHorizon.
 */
using bridaVik.DataStructures;
using jaldaVex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace bridaVik
{
  public class HorizonUndoItem : BaseUndoItem
  {
    /// <summary>
    /// Visibility given to the horizon's tree node when UndoRemove re-adds it; defaults to visible.
    /// </summary>
    public bool isVisible = true;

    public HorizonUndoItem(dgmHorizon horizon, string comment, solsaBex.UndoAction action = solsaBex.UndoAction.unknown)
      : base(horizon, comment, action) { }

    public override List<Type> GetToolTypes()
    {
      List<Type> retTypes = new List<Type> { typeof(bridaVik.garvotor_dgmUndoTool) };

      return retTypes;
    }

    public override bool UndoCreate()
    {
      dgmHorizon dgmHorizon = InternalUndoObject as dgmHorizon;

      if (null != dgmHorizon)
      {
        dgmModuleInterface._Instance.RemoveHorizon(dgmHorizon);

        return true;
      }

      return false;
    }

    /// <summary>
    /// The stored object is a snapshot; its Guid looks up the live horizon, which receives the
    /// snapshot's data, then gets its calculation data set, hulls and borderlines recalculated and
    /// its draw buffer redrawn in that order.
    /// </summary>
    public override bool UndoEdit()
    {
      dgmHorizon ReplacingObject = InternalUndoObject as dgmHorizon;

      if (null != ReplacingObject)
      {
        Guid guid = ReplacingObject.IF_GetGuid();
        dgmHorizon OriginalObject = telsaLor.GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref guid) as dgmHorizon;

        if (null != OriginalObject)
        {
          dgmHorizon.CopyHorizonDataFromTo(ReplacingObject, OriginalObject, false, false);
          OriginalObject.IF_REALLYSetCalculationData();
          int         count = OriginalObject.PerformCalculateHullsAndBorderlines(false);

          OriginalObject.GetDrawDataBuffer().Redraw();

          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// If a horizon with the same name and Kennziffer already exists, the user decides: Yes removes
    /// it so the stored one can take its place, No aborts and returns false without adding
    /// anything.
    /// </summary>
    public override bool UndoRemove()
    {
      dgmHorizon internalObject = InternalUndoObject as dgmHorizon;

      if (null != internalObject)
      {
        dgmHorizon backingObject = dgmModuleInterface._Instance.GetHorizonByNameAndKennziffer(internalObject.InternalPropertyData.Name, internalObject.InternalPropertyData.Kennziffer);

        if (null != backingObject)
        {
          if (garvotorMessageBox.ShowMessage(R.T_HASALREADYADDED_1 + backingObject.InternalPropertyData.Name + R.T_HASALREADYADDED_2, R.T_QUESTION, new DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage, null) == DialogResult.Yes)
          {
            dgmModuleInterface._Instance.RemoveHorizon(backingObject);
          }
          else
          {
            return false;
          }
        }

        dgmModuleInterface._Instance.AddHorizonNode(internalObject);

        // The node is looked up after AddHorizonNode so the restored visibility applies to the
        // newly added node.
        torvaRel.CommonDataObjectNode node = dgmModuleInterface._Instance.GetHorizonNode(internalObject);

        if (null != node)
        {
          node.IsVisible = this.isVisible;
        }

        return true;
      }

      return false;
    }

    public override void PerformCompleteRefresh()
    {
      dgmModuleInterface._Instance.PerformCompleteRefresh();
    }

  }
}
