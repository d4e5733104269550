/*
 * Singleton entry point that opens the main form and holds state shared with it: the current CAD
 * layer, the return mode, a callback and the loaded file name. Each opening method does nothing
 * while FormMain.IsRunning is true, which keeps a second form from opening. The form shows
 * modelessly at the screen origin, and any exception is swallowed. The obsolete modal path runs
 * the callback after the dialog closes.
 */
using System;

namespace telnoVex
{
    public class IF
    {
        /// <summary>
        /// Values that RetMode can take; CallDialog uses the two EasyGM values to decide whether to
        /// run the import callback.
        /// </summary>
        public enum ReturnModeDef
        {
             Nothing = 0,
             UseAsLayer = 1,
             UseAsEasyGMData = 2,
             UseAsEasyDGMData = 3,
             UseAsPointGroup  = 4,
             UseAsLineGroup = 5,
        }

        public BralaVel.CAD_ObjectLayer CurrentCADLayer;
        public IF.ReturnModeDef RetMode;
        /// <summary>
        /// The base CB does nothing until another object is assigned here.
        /// </summary>
        public CB CallBack = new CB();
        public string LoadedFileName = "";

        [Obsolete]
        private void CallDialog()
        {
            FormMain frmMain = new FormMain(false, true);
            frmMain.ShowDialog();

            if((Get().RetMode == IF.ReturnModeDef.UseAsEasyGMData)||(Get().RetMode == IF.ReturnModeDef.UseAsEasyDGMData))
            {
                Get().CallBack.CallImportFunction();
            }
        }

        /// <summary>
        /// Returns as soon as the form is shown; errors while creating or showing it are ignored.
        /// </summary>
        public void CallDialogModeless(bool importSymbolsOnly)
         {
            try
            {
                if(!FormMain.IsRunning)
                {
                    FormMain f = new FormMain(importSymbolsOnly, true);
                    f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    f.Location = new System.Drawing.Point(0, 0);
                    f.Show();
                }
            }
            catch { }
 

         }

        /// <summary>
        /// Hands the file path to the form and sets whether it deletes that file after loading.
        /// </summary>
        public void CallDialogModeless(bool importSymbolsOnly,string path,bool deleteFileAfterLoading)
         {
            try
            {
                if (!FormMain.IsRunning)
                {
                    FormMain f = new FormMain(path,importSymbolsOnly, true);    
                    f.DeleteFileAfterLoading = deleteFileAfterLoading;
                    f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    f.Location = new System.Drawing.Point(0, 0);
                    f.Show();
                }
            }
            catch { }


         }

        /// <summary>
        /// Passes isImport through to the form instead of the fixed true used by the other
        /// overloads.
        /// </summary>
        public void CallDialogModeless(bool importSymbolsOnly,bool isImport)
         {
            try
            {
                if (!FormMain.IsRunning)
                {
                    FormMain f = new FormMain(importSymbolsOnly, isImport);
                    f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    f.Location = new System.Drawing.Point(0, 0);
                    f.Show();

                }
            }
            catch { }
         }

        /// <summary>
        /// Opens the form with Show, so it behaves like CallDialogModeless(false) and does not wait
        /// for the form to close.
        /// </summary>
        public void ShowDialog()
        {
            try
            {
                if (!FormMain.IsRunning)
                {
                    FormMain f = new FormMain(false, true);
                    f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    f.Location = new System.Drawing.Point(0, 0);
                    f.Show();
                }
            }
            catch { }
        }

        public ToolExport GetExportTool()
        {
            return ToolExport.Get();
        }

        #region singleton

        /// <summary>
        /// A private constructor keeps GlobalInstance as the only instance.
        /// </summary>
        private IF() { }
        private static IF GlobalInstance = new IF();
        public static IF Get()
        {
            return GlobalInstance;
        }
        #endregion





    }
}
