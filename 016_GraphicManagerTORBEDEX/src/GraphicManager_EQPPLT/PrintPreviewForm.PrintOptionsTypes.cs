/*
 * Nested types for the print preview form: a symbol record sorted by its mBezeichnung text, and a
 * print options record that passes its roll size texts, printer and page size indices, and a list
 * of user-defined option objects through a serialization callback. The user option base class only
 * declares a version, so derived classes must add any data of their own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using solsabex;
using caltaBex;
using GeometrieManager;
using caldero;

namespace GraphicManager_EQPPLT {
  public partial class PrintPreviewForm : Form {
    private class SymbolCode: IComparable<SymbolCode> {
      public string mBezeichnung;
      public string mCadeauscode;
      public int mBreite;
      public SymbolCode() {
        mBezeichnung = "";
        mCadeauscode = "";
        mBreite = -1;
      }
      /// <summary>
      /// Culture-sensitive string order on mBezeichnung alone; the other fields do not affect
      /// sorting.
      /// </summary>
      public int CompareTo(SymbolCode other) {
        return mBezeichnung.CompareTo(other.mBezeichnung);
      }
    }

    public class PrintOptionsData : SerializationInterface {
     public string Rollenbreite;
     public string Rollenlaenge;
     public int PrinterSelectionIndex;
     public int PagesizeSelection;
     public List<UserDefinedPrintOptionsBase> UserSettingsList;
      public virtual void DefineSerializationData(SerializationCallback cb) {
        cb.HandleVersion(1);//achtung: bei jeder Änderung muss version erhöht werden!
        // The order of these calls fixes the order in which fields reach the callback, so
        // reordering them changes the serialized layout.
        cb.AddString(ref Rollenbreite);
        cb.AddString(ref Rollenlaenge);
        cb.AddInt(ref PrinterSelectionIndex);
        cb.AddInt(ref PagesizeSelection);
        // The list goes in without ref, so the callback receives this existing instance and cannot
        // swap it for another.
        cb.AddGenericObjectList(UserSettingsList);
      }
      public PrintOptionsData() {
        Rollenbreite = string.Empty;
        Rollenlaenge = string.Empty;
        PagesizeSelection = 0;
        PrinterSelectionIndex = 0;
        
        // Created here so the list is non-null when passed to AddGenericObjectList.
        UserSettingsList = new List<UserDefinedPrintOptionsBase>();
      }

    }
    public class UserDefinedPrintOptionsBase: SerializationInterface {
      /// <summary>
      /// Overrides that add fields should call their own HandleVersion with the same versioning
      /// rule.
      /// </summary>
      public virtual void DefineSerializationData(SerializationCallback cb) {
        cb.HandleVersion(1);
      }
      public UserDefinedPrintOptionsBase() {
      }
    }

  }//class
}//namespace
