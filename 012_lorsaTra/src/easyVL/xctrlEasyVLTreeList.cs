/*
 * A tree list derived from xctrlTreeList that adds one toolbar button for selecting the active
 * object in the plan. The constructor runs in a fixed order: InitializeComponent creates the
 * button, SetIcons gives it an image, and AddDerivedButtonsToBar registers it with the inherited
 * bar manager and places it first on bar1. Clicking the button calls Fachkonzept.SelectObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using garvotor_Imagemanagement;
using System.Linq;
using brisaVia;
using DevExpress.XtraBars.Docking;

namespace lorsaTra.easyVL
{
    public class xctrlEasyVLTreeList : lorsaTra.xctrlTreeList
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectObject;

        public xctrlEasyVLTreeList()
        {
            InitializeComponent();
            SetIcons();
            AddDerivedButtonsToBar();
        }

        private void SetIcons()
        {
            barButtonItemSelectObject.ImageOptions.Image = Management._Instance.GetImage("CROSS_16x16.png", true, 24, 24);
        }

        private void AddDerivedButtonsToBar()
        {
            barManager1.Items.AddRange(new BarItem[]
            {
                barButtonItemSelectObject
            });

            // Inserting at index 0 puts the new button before all inherited links on the bar.
            bar1.LinksPersistInfo.Insert(0, new LinkPersistInfo(barButtonItemSelectObject));

            // When another link follows the new button, setting BeginGroup on it draws a separator
            // between the new button and the inherited ones. With no link after it, there is
            // nothing to separate.
            if (bar1.LinksPersistInfo.Count < 2) return;
            bar1.LinksPersistInfo[1].BeginGroup = true;
        }

        private void barButtonItemSelectObject_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.SelectObject();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            barButtonItemSelectObject = new BarButtonItem();
            SuspendLayout();
            // 
            // barButtonItemSelektiereObjekt
            // 
            barButtonItemSelectObject.Caption = "Aktives Objekt im Plan selektieren";
            barButtonItemSelectObject.Id = 7;
            barButtonItemSelectObject.Name = "barButtonItemSelektiereObjekt";
            barButtonItemSelectObject.ItemClick += barButtonItemSelectObject_ItemClick;
            // 
            // xctrlEasyVLTreeList
            //             
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "xctrlEasyVLTreeList";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
