/*
 * Shows the result of a bill-of-quantities check in a small user control and lets the user rerun
 * the check under another GAEBType. The constructor fills the fields from a check that was already
 * done. Load marks a position error, fills the combo and only then enables the selection handler.
 * Each selection writes the chosen type into the shared Leistungsverzeichnis instance and shows a
 * message. It then reruns CheckBillOfQuantities and refreshes labels, message text and buttons
 * from its outputs. IsOK carries the latest check result for the host.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Converter;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;

namespace sytaTec
  {
  public partial class xCtrsTestBoQ : DevExpress.XtraEditors.XtraUserControl
    {
    /// <summary>
    /// Set by the constructor and overwritten by each rerun of the check. Load reads it to mark the
    /// field.
    /// </summary>
    bool hasPositionError;
    public xCtrsTestBoQ(String longestOZ, Boolean hasPositionError, String mssg)
      {
      InitializeComponent();
      textEditOZ.Text = longestOZ;
      memoEdit1.Text = mssg;
      this.hasPositionError = hasPositionError;
      }

    /// <summary>
    /// False after Load until a rerun of the check succeeds.
    /// </summary>
    public Boolean IsOK { get; set; }

    /// <summary>
    /// Stays false until Load has filled the combo, so SelectedIndexChanged does nothing before
    /// that.
    /// </summary>
    private Boolean fireEvents = false;

    private void comboLvType_SelectedIndexChanged(object sender, EventArgs e)
      {
      if (!fireEvents) return;

      // Labels, error text and the print button are reset first, so a passing check leaves no
      // stale error state.
      textEditOZ.ErrorText = "";
      lCtrlItemOz.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.lCtrlItemOz.Text");
      butClose.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.butClose.Text");
      butPrint.Enabled = false;


      Leistungsverzeichnis.Instance.OZMask.GAEBType = (Leistungsverzeichnis.GAEBType)comboLvType.SelectedItem;
      System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage(
         LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.garvotorMessageBox"),
         LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.garvotorMessageBox1"));
      

      string longestOZ;
      String mssg;
      // Also overwrites the hasPositionError field through its out parameter.
      IsOK = Leistungsverzeichnis.TestLV.CheckBillOfQuantities(out longestOZ, out hasPositionError, out mssg);
      textEditOZ.Text = longestOZ;
      if (!IsOK)
        {
        butClose.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.butClose.Text1");
        if (hasPositionError)
          {
          lCtrlItemOz.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.lCtrlItemOz.Text1");
          textEditOZ.ErrorText = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.comboLvType_SelectedIndexChanged.textEditOZ.ErrorText");
          // Printing is enabled only when the check failed and reported a position error.
          butPrint.Enabled = true;
          }
        }
      memoEdit1.Text = mssg;
      }

    private void butClose_Click(object sender, EventArgs e)
      {
      // ParentForm is null when the control is not hosted on a form, and then this call throws.
      this.ParentForm.Close();
      }

    private void comboLvType_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
      {
      object value = e.Value;
      // Values without a DescriptionAttribute keep the control's default text.
      if (value is Leistungsverzeichnis.GAEBType)
        {
        Leistungsverzeichnis.GAEBType myenum = (Leistungsverzeichnis.GAEBType)value;
        System.ComponentModel.DescriptionAttribute description;
        if (myenum.TryGetAttribute(out description))
          e.DisplayText = description.Description;
        }
      }

    private void comboLvType_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
      {
      object value = e.Value;
      if (value is Leistungsverzeichnis.GAEBType)
        {
        Leistungsverzeichnis.GAEBType myenum = (Leistungsverzeichnis.GAEBType)value;
        System.ComponentModel.DescriptionAttribute description;
        if (myenum.TryGetAttribute(out description))
          e.DisplayText = description.Description;
        }
      }



    private void xCtrsTestBoQ_Load(object sender, EventArgs e)
      {
      IsOK = false;
      if (hasPositionError)
        {
        lCtrlItemOz.Text = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.xCtrsTestBoQ_Load.lCtrlItemOz.Text");
        textEditOZ.ErrorText = LocalisationStrings.Instance.Get("sytaTec.xCtrsTestBoQ.xCtrsTestBoQ_Load.textEditOZ.ErrorText");
        }

      // Every GAEBType value except frei becomes a combo item.
      comboLvType.Properties.Items.AddRange(Enum.GetValues(typeof(Leistungsverzeichnis.GAEBType)).Cast<Leistungsverzeichnis.GAEBType>().Except(new[] { Leistungsverzeichnis.GAEBType.frei }).ToList());
      fireEvents = true;

      }

    private void butPrint_Click(object sender, EventArgs e)
      {
      Leistungsverzeichnis.TestLV.PrintCriticalOz();
      }
    }
  }
