/*
 * Supplies the gm module's variant of xctrlBaseLinienhoeheAusBoeschungsneigung through one lazily
 * created shared instance and a selection filter limited to gmObjectBase.
 */
using System;
using System.ComponentModel;
using lorsaTra.Basis;
using ixderen.LineDataFunctions;
using calvaTec;
using calvaTec.DataStructures;

namespace lorsaTra.easyGM
{
    public sealed class xctrlEasyGMLinienhoeheAusBoeschungsneigung : xctrlBaseLinienhoeheAusBoeschungsneigung
    {
        /// <summary>
        /// Backing field for _Instance; stays null until the first access.
        /// </summary>
        private static xctrlEasyGMLinienhoeheAusBoeschungsneigung _instance;

        private IContainer components;
    
        /// <summary>
        /// Created on first access, then the same instance is returned on every later access.
        /// </summary>
        public static xctrlEasyGMLinienhoeheAusBoeschungsneigung _Instance => _instance ?? (_instance = new xctrlEasyGMLinienhoeheAusBoeschungsneigung());
    
        public xctrlEasyGMLinienhoeheAusBoeschungsneigung() { }
    
        protected override TypeBasedSelectionFilter GetSelectionFilter()
        {
            // Returns a new filter on each call, built from the single type gmObjectBase with the
            // flag true.
            return new GMSelectionFilter(new Type[]
            {
                typeof(gmObjectBase)
            }, true);
        }
    
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The local copy shadows the field; it is disposed only if it is non-null.
                IContainer components = this.components;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
