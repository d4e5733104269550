/*
 * Drives the construction side panel and the object list's context menu of the main form, working
 * through two shared singletons: stempelfeld._Instance holds the active construction mode and the
 * committed line, text, variable and image lists, while DrawFunctions._Instance holds the
 * reference object (_BasicTempObject), the pending object (_garvotorObject), the preview line list
 * TGL and the real line list GL. A base object has to be picked through one of the Basisobjekt
 * buttons before the relative or parallel inputs can do anything. The TextChanged handlers redraw
 * previews from that base and the current field values. The Anlegen buttons then add the result to
 * the stempelfeld lists and refresh the drawing and the controls. Deleting from the context menu
 * removes the selected object from the list that matches its exact runtime type.
 */
using A;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Popup;
using GeometrieManager;
using brilaLor;
using fennoNor;
using fenreNo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using static brilaLor.Konstruktion;

namespace veltaNia.brilalor
{
  public partial class frmMainDevEx : RibbonForm
  {
    #region GUI-Events
    /// <summary>
    /// Ends absolute construction: the mode becomes Inactive, the context is closed, the dragging
    /// handler is removed and the original context is restored. The delete handler also calls this
    /// with null arguments, so it must not use sender or e.
    /// </summary>
    private void simpleButtonAbsolutStop_Click(object sender, EventArgs e)
    {
      stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;

      //Kontext schließen
      stempelfeld._Instance._Context.CloseContext();

      //Dragging-Funktion entfernen
      stempelfeld._Instance._Context.RemoveDraggingFunction();

      //OriginalKontext wiederherstellen
      stempelfeld._Instance._Context.FireSpecialEvent();

      // A full redraw after the context is restored, so no leftover construction graphics stay on
      // screen.
      DrawFunctions._Instance._GI.RedrawAll();
    }


    /// <summary>
    /// Picks the reference object for relative placement. In Text or Variable mode it then asks for
    /// the new text or variable and, if both offset fields parse, draws a preview at base plus
    /// offset. Example: base (10,20), X "5", Y "0" gives a preview at (15,20).
    /// </summary>
    private void simpleButtonRelativBasisobjekt_Click(object sender, EventArgs e)
    {

      List<Type> ColAccepted = new List<Type>();
      ColAccepted.Add(typeof(GeoPoint));

      // A text object is accepted as a base only while a text or variable is being placed; in line
      // mode only points can be picked.
      if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
        ColAccepted.Add(typeof(garvotorText));

      GeoPoint BasisPoint = null;

      // If selectBasisObject returns false, the handler ends without changing the fields, the mode
      // or the pending object.
      if (DrawFunctions._Instance.selectBasisObject(DrawFunctions._Instance._GI, ColAccepted))
      {
        if (DrawFunctions._Instance._BasicTempObject != null)
        {
          if (DrawFunctions._Instance._BasicTempObject is GeoPoint)
          {
            BasisPoint = DrawFunctions._Instance._BasicTempObject as GeoPoint;
          }
          else if (DrawFunctions._Instance._BasicTempObject is garvotorText || DrawFunctions._Instance._BasicTempObject is garvotorTextVariable)
          {
            // garvotorTextVariable is cast with "as garvotorText", so the variable branch only
            // yields a point if garvotorTextVariable derives from garvotorText; otherwise the cast
            // gives null and .GP throws.
            BasisPoint = (DrawFunctions._Instance._BasicTempObject as garvotorText).GP;
            // Replaces the text with its anchor point, because the X/Y buttons, Anlegen and the
            // preview only work when _BasicTempObject is a GeoPoint.
            DrawFunctions._Instance._BasicTempObject = BasisPoint;
          }
        }

        // A hint text is shown whenever a base was picked, before the mode-specific dialogs.
        DrawFunctions._Instance.setInformationText(A.UV.S(-1627134017));

        if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
        {
          frmNewTextDevEx f = new frmNewTextDevEx();
          // The DialogResult is not used; only _isCanceled decides. On cancel the handler returns,
          // but the base object chosen above stays set.
          DialogResult diResult = f.ShowDialog();

          if (!f._isCanceled)
          {
            garvotorText newText = new garvotorText();
            newText.Text = f._NewText;
            newText._Color = f._Color;
            newText.Height = f._Higth;
            // A text takes its Name from its own ToString(), while a variable, further down, takes
            // the name typed into its dialog.
            newText.Name = newText.ToString();
            DrawFunctions._Instance._garvotorObject = newText;
          }
          else
            return;
        }
        else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
        {
          frmNewVariableDevEx f = new frmNewVariableDevEx();
          DialogResult diResult = f.ShowDialog();

          if (!f._isCanceled)
          {
            garvotorTextVariable newVariable = new garvotorTextVariable();
            newVariable._Typ = f._VariablenTyp;
            newVariable._Color = f._Color;
            newVariable.Height = f._Hight;
            newVariable.Name = f._Name;
            DrawFunctions._Instance._garvotorObject = newVariable;
          }
          else
            return;
        }

        // BasisPoint stays null when _BasicTempObject was null after selection, and then nothing
        // is previewed. An empty or non-numeric field fails TryParse, so the preview appears only
        // when both offsets are numbers.
        if (BasisPoint != null)
        {
          double dX = 0;
          double dY = 0;

          if (double.TryParse(textEditRelativX.Text, out dX))
          {
            if (double.TryParse(textEditRelativY.Text, out dY))
            {
              DrawFunctions._Instance.drawRelativObject(DrawFunctions._Instance.TGL, BasisPoint.X + dX, BasisPoint.Y + dY, DrawFunctions._Instance._garvotorObject, true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Measures the X offset from a picked line: the line's end point X minus the base point X.
    /// Example: base X 10 and end point X 35 give "25". The picked line also overwrites the pending
    /// object in _garvotorObject.
    /// </summary>
    private void simpleButtonRelativX_Click(object sender, EventArgs e)
    {
      if (DrawFunctions._Instance._BasicTempObject is GeoPoint)
      {
        // The field is reset first, so a failed or aborted line selection leaves it at this reset
        // value.
        textEditRelativX.Text = A.UV.S(-853728451);

        garvotorLine tempLine = null;
        if (DrawFunctions._Instance.selectLine(DrawFunctions._Instance._GI, false, out tempLine))
        {
          DrawFunctions._Instance._garvotorObject = tempLine;
          // This check holds whenever selectLine handed back a non-null line, because tempLine is
          // what was just stored.
          if (DrawFunctions._Instance._garvotorObject is garvotorLine)
          {
            textEditRelativX.Text = (tempLine.EP.X - (DrawFunctions._Instance._BasicTempObject as GeoPoint).X).ToString();
          }
        }
      }
      else
      {
        // Shown when no base point has been picked yet, or when the base is not a GeoPoint.
        DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-1762700255), A.UV.S(-1635839594), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
      }
    }

    /// <summary>
    /// Same as the X button but on the Y axis: the end point Y minus the base point Y, with true
    /// passed to selectLine.
    /// </summary>
    private void simpleButtonRelativY_Click(object sender, EventArgs e)
    {
      if (DrawFunctions._Instance._BasicTempObject is GeoPoint)
      {
        textEditRelativY.Text = A.UV.S(-853728451);

        garvotorLine tempLine = null;
        if (DrawFunctions._Instance.selectLine(DrawFunctions._Instance._GI, true, out tempLine))
        {
          DrawFunctions._Instance._garvotorObject = tempLine;
          if (DrawFunctions._Instance._garvotorObject is garvotorLine)
          {
            textEditRelativY.Text = (tempLine.EP.Y - (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y).ToString();
          }
        }
      }
      else
      {
        DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-1762700255), A.UV.S(-1635839594), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
      }
    }

    /// <summary>
    /// Commits the relative construction. It checks for a base object and two parseable offsets,
    /// builds the point base plus (dX,dY), and adds a line, text or variable depending on the mode.
    /// It then redraws and offers to chain another object from the new point. Example in line mode:
    /// base (10,20), dX 0, dY 15 gives a line from (10,20) to (10,35).
    /// </summary>
    private void simpleButtonRelativAnlegen_Click(object sender, EventArgs e)
    {
      double dX = 0;
      double dY = 0;

      //Absichern, damit immer ein leerer Wert besteht
      if (string.IsNullOrEmpty(textEditRelativX.Text))
        textEditRelativX.Text = A.UV.S(-853728451);

      // Both fields are filled with the reset value when empty, so the parse check below tests
      // that value and not an empty string.
      if (string.IsNullOrEmpty(textEditRelativY.Text))
        textEditRelativY.Text = A.UV.S(-853728451);

      //Absichern, dass Bezugsobjekt gesetzt wurde
      if (DrawFunctions._Instance._BasicTempObject == null)
      {
        // This return comes before any parsing, so a missing base wins over bad input.
        DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-1878675672), A.UV.S(-2015800905), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
        return;
      }

      //Absichern, dass ein Wert bestimmt wurde
      if (!double.TryParse(textEditRelativX.Text, out dX) || !double.TryParse(textEditRelativY.Text, out dY))
      {
        // One warning covers both fields; the handler does not say which one failed to parse.
        DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-2053262882), A.UV.S(-1913186476), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
        return;
      }

      // The hint text is cleared only after all checks pass, so it stays visible while the input
      // is still incomplete.
      DrawFunctions._Instance.clearInformationText();

      //neuen Punkt errechnen
      GeoPoint geoPoint = new GeoPoint((DrawFunctions._Instance._BasicTempObject as GeoPoint).X + dX, (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y + dY);

      //je nach KOnstruktionsmodus weiter handeln
      if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
      {
        garvotorLine newLine = new garvotorLine();
        // The start point is the base GeoPoint instance itself, not a new point, so the line
        // shares that object with whatever else refers to it.
        newLine.SP = DrawFunctions._Instance._BasicTempObject as GeoPoint;
        newLine.EP = geoPoint;
        stempelfeld._Instance.AddLine(newLine);

        // Only line mode resets the offset fields; in Text and Variable modes the same offsets
        // stay for a chained placement.
        textEditRelativX.Text = A.UV.S(-853728451);
        textEditRelativY.Text = A.UV.S(-853728451);
      }
      else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
      {
        // If the pending object is not a text, nothing is added, but the redraw and the follow-up
        // question below still run.
        if (DrawFunctions._Instance._garvotorObject is garvotorText)
        {
          garvotorText nSText = DrawFunctions._Instance._garvotorObject as garvotorText;
          DrawFunctions._Instance._garvotorObject = nSText;
          nSText.GP = geoPoint;
          stempelfeld._Instance._TextList.Add(nSText);
        }
      }
      else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
      {
        if (DrawFunctions._Instance._garvotorObject is garvotorTextVariable)
        {
          garvotorTextVariable nSText = DrawFunctions._Instance._garvotorObject as garvotorTextVariable;
          nSText.GP = geoPoint;
          stempelfeld._Instance._TextVariablenList.Add(nSText);
        }
      }

      //AKTUALISIEREN
      DrawFunctions._Instance.drawAll();
      //LIST AKTUALISIEREN
      syncControls();

      //fragen ob nach diesem Punkt ein neuer Punkt mit selben Abständen angelegt werden soll
      if (DialogResult.Yes == garvotorMessageBox.ShowMessage(A.UV.S(-450801766), A.UV.S(-2051913676), new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, null))
      {
        // On Yes the new point becomes the base, so the next Anlegen repeats the same offsets from
        // it. Text and Variable modes first ask for the next object; cancelling there returns with
        // the new base still set.
        DrawFunctions._Instance._BasicTempObject = geoPoint;

        if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
        {
          frmNewTextDevEx f = new frmNewTextDevEx();
          DialogResult diResult = f.ShowDialog();

          if (!f._isCanceled)
          {
            garvotorText newText = new garvotorText();
            newText.Text = f._NewText;
            newText._Color = f._Color;
            newText.Height = f._Higth;
            newText.Name = newText.ToString();
            DrawFunctions._Instance._garvotorObject = newText;
          }
          else
            return;
        }
        else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
        {
          frmNewVariableDevEx f = new frmNewVariableDevEx();
          DialogResult diResult = f.ShowDialog();

          if (!f._isCanceled)
          {
            garvotorTextVariable newVariable = new garvotorTextVariable();
            newVariable._Typ = f._VariablenTyp;
            newVariable._Color = f._Color;
            newVariable.Height = f._Hight;
            newVariable.Name = f._Name;
            DrawFunctions._Instance._garvotorObject = newVariable;
          }
          else
            return;
        }

        // Called directly so the fields are validated again and the preview for the new base and
        // the new pending object is drawn at once.
        textEditRelativ_TextChanged(sender, e);
      }
      else
      {
        // On No both references are cleared, so a later Anlegen shows the missing-base warning
        // until a new base is picked.
        DrawFunctions._Instance._garvotorObject = null;
        DrawFunctions._Instance._BasicTempObject = null;
      }
    }


    /// <summary>
    /// Validates both offset fields and redraws the relative preview. A field that fails to parse
    /// gets an error mark and counts as 0, because TryParse sets its out value to 0 on failure.
    /// </summary>
    private void textEditRelativ_TextChanged(object sender, EventArgs e)
    {
      double dX = 0;
      double dY = 0;

      //Controls bereinigen
      dxErrorProviderMain.ClearErrors();

      // Eingaben validieren
      if (!string.IsNullOrEmpty(textEditRelativX.Text))
      {
        if (!double.TryParse(textEditRelativX.Text, out dX))
        {
          dxErrorProviderMain.SetError(textEditRelativX, A.UV.S(-1255303555));
        }
      }

      if (!string.IsNullOrEmpty(textEditRelativY.Text))
      {
        if (!double.TryParse(textEditRelativY.Text, out dY))
        {
          dxErrorProviderMain.SetError(textEditRelativY, A.UV.S(-1255303555));
        }
      }

      // NUR bei Draw Linie
      // 2nd Punkt (die anderen ausklammern)
      if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
      {
        //X- Anteil verfälscht befunden, neu setzen
        if (dX > 0 || dX < 0)
        {
          // In line mode only one axis may be non-zero, and X wins. Example: X "5", Y "3" resets Y
          // and previews at base plus (5,0).
          textEditRelativY.Text = A.UV.S(-853728451);
          dY = 0;
        }
        //Y - Anteil verfälscht befunden, neu setzen
        else if (dY > 0 || dY < 0)
        {
          textEditRelativX.Text = A.UV.S(-853728451);
          dX = 0;
        }
      }
      else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
      {
        // In Text or Variable mode with no pending text object, the handler returns silently, with
        // neither a preview nor a warning.
        if (!(DrawFunctions._Instance._garvotorObject is garvotorText) && !(DrawFunctions._Instance._garvotorObject is garvotorTextVariable))
          return;
      }

      //zeichnen
      if (DrawFunctions._Instance._BasicTempObject != null && DrawFunctions._Instance._BasicTempObject.GetType() == typeof(GeoPoint))
      {
        // The exact type test sends subclasses of GeoPoint and a null base to the warning branch.
        DrawFunctions._Instance.drawRelativObject(DrawFunctions._Instance.TGL, (DrawFunctions._Instance._BasicTempObject as GeoPoint).X + dX, (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y + dY, DrawFunctions._Instance._garvotorObject, true);
      }
      else
      {
        // This warning can appear while typing, for example after the chain question was answered
        // No and both references were cleared.
        garvotorMessageBox.ShowMessage(A.UV.S(-1319152051), A.UV.S(-1913186476), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
      }
    }


    /// <summary>
    /// Picks the base line for parallels. A failed pick warns and leaves the earlier base in place.
    /// In line mode it shows a hint and draws the first preview at once.
    /// </summary>
    private void simpleButtonParalleleBasisobjekt_Click(object sender, EventArgs e)
    {
      List<Type> ColAccepted = new List<Type>();
      ColAccepted.Add(typeof(garvotorLine));

      if (!DrawFunctions._Instance.selectBasisObject(DrawFunctions._Instance._GI, ColAccepted))
      {
        DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-2088604225), A.UV.S(-1957517536), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
        return;
      }

      if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
      {
        DrawFunctions._Instance.setInformationText(A.UV.S(-1441599197));

        layoutControlItemParallele_TextChanged(sender, e);
      }
    }

    /// <summary>
    /// Rebuilds the parallel preview: it clears TGL, parses the distance and the repeat count,
    /// draws the parallels into TGL and redraws only the temporary layer. A parse failure marks the
    /// field, but drawing still goes ahead with the value 0.
    /// </summary>
    private void layoutControlItemParallele_TextChanged(object sender, EventArgs e)
    {

      dxErrorProviderMain.ClearErrors();

      DrawFunctions._Instance.TGL.Clear();

      double dPEntf = 0;
      int iPWieder = 0;

      if (!double.TryParse(textEditParalleleAbstand.Text, out dPEntf))
      {
        dxErrorProviderMain.SetError(textEditParalleleAbstand, A.UV.S(-234029554));
      }

      // The spin value is parsed through its string form, so a value with a fractional part fails
      // int.TryParse and counts as 0.
      if (!int.TryParse(spinEditParalleleWiederholungen.Value.ToString(), out iPWieder))
      {
        dxErrorProviderMain.SetError(spinEditParalleleWiederholungen, A.UV.S(-1051126956));
      }

      if (DrawFunctions._Instance._BasicTempObject is garvotorLine)
      {
        List<garvotorLine> TGLLineList = DrawFunctions._Instance.drawParallele(DrawFunctions._Instance.TGL,
          (DrawFunctions._Instance._BasicTempObject as garvotorLine), dPEntf, iPWieder);
      }

      DrawFunctions._Instance._GI.RedrawTemp();
    }

    /// <summary>
    /// Commits parallels: it draws them into GL instead of the preview list and adds each returned
    /// line to stempelfeld. It then redraws, clears the hint and syncs the list.
    /// </summary>
    private void simpleButtonParalleleAnlegen_Click(object sender, EventArgs e)
    {
      if (DrawFunctions._Instance._BasicTempObject != null)
      {
        if (DrawFunctions._Instance._BasicTempObject is garvotorLine)
        {
          double dP = 0;
          int iPWieder = 0;

          if (double.TryParse(textEditParalleleAbstand.Text, out dP) && int.TryParse(spinEditParalleleWiederholungen.Value.ToString(), out iPWieder))
          {
            List<garvotorLine> TGLLineList = DrawFunctions._Instance.drawParallele(DrawFunctions._Instance.GL,
            (DrawFunctions._Instance._BasicTempObject as garvotorLine), dP, iPWieder);

            foreach (garvotorLine item in TGLLineList)
            {
              stempelfeld._Instance.AddLine(item);
            }

            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance.clearInformationText();
            syncControls();

            return;
          }

          // With a base line but an unparseable distance or count, the handler returns without
          // drawing anything and without a warning.
          return;
        }
      }
      // Reached only when no base object is set or the base is not a line.
      DialogResult hResult = garvotorMessageBox.ShowMessage(A.UV.S(-2079716060), A.UV.S(-2043333213), new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
    }


    #endregion GUI-Events

    #region PopUpMenu

    /// <summary>
    /// Sets which context menu items are visible by the selected object's exact type. With no
    /// selection or any other type, the visibility from the previous popup stays as it was.
    /// </summary>
    private void popupMenu1_Popup(object sender, EventArgs e)
    {
      if (this.listBoxObjects.SelectedItem != null)
      {
        if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorImage)))
        {
          barButtonItemGrößeÄndern.Visibility = BarItemVisibility.Always;
          barButtonItemWerteÄndern.Visibility = BarItemVisibility.Never;
        }
        else if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorText)) || this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorTextVariable)))
        {
          barButtonItemGrößeÄndern.Visibility = BarItemVisibility.Never;
          barButtonItemWerteÄndern.Visibility = BarItemVisibility.Always;
        }
        else if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorLine)))
        {
          barButtonItemGrößeÄndern.Visibility = BarItemVisibility.Always;
          barButtonItemWerteÄndern.Visibility = BarItemVisibility.Always;
        }
      }
    }

    private void barButtonItemLöschen_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The context menu also opens with nothing selected in the list; then nothing is deleted.
      if (this.listBoxObjects.SelectedItem == null)
        return;
      // Each branch compares the exact runtime type and removes the item from the list that
      // belongs to that type.
      if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorLine)))
      {
        // Deleting a line while absolute line construction is active first ends that construction,
        // so its context and dragging handler are torn down before the line disappears.
        if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
        {
          if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
          {
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart == Konstruktionsart.Absolut)
            {
              this.simpleButtonAbsolutStop_Click(null, null);
            }
          }
        }

        bool tmp = stempelfeld._Instance._LineList.Remove(this.listBoxObjects.SelectedItem as garvotorLine);
      }
      else if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorTextVariable)))
      {
        bool tmp = stempelfeld._Instance._TextVariablenList.Remove(this.listBoxObjects.SelectedItem as garvotorTextVariable);
      }
      else if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorText)))
      {
        bool tmp = stempelfeld._Instance._TextList.Remove(this.listBoxObjects.SelectedItem as garvotorText);
      }
      else if (this.listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorImage)))
      {
        bool tmp = stempelfeld._Instance._ImageList.Remove(this.listBoxObjects.SelectedItem as garvotorImage);
      }

      // The list box is synced before the redraw, so it no longer shows the removed object.
      syncControls();

      //AKTUALISIEREN
      DrawFunctions._Instance.drawAll();
      DrawFunctions._Instance._GI.RedrawAll();

      // The mode becomes Inactive after every deletion, whatever the type of the deleted object.
      stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
    }

    #endregion
  }
}
