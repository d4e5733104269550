/*
 * Records debugging steps as a tree of entries, each holding messages and two drawing lists, and
 * shows them in a debugging dialog. EstablishConnection registers this object as the shared
 * pelvaRio.DBT instance and hands it the standard graphic module, which builds the main control
 * and a fresh root entry. Each InternStartNewEntry appends a child to the root and makes it the
 * target of later draw and message calls. DisplayCurrentGraphic then merges the selected entry and
 * its direct children into the shared temporary list and the local 2D view. The IsProtocolActive
 * flag gates entry creation, most drawing and messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.Common.DebugUI
{
    public class DebuggingToolImplementation : pelvaRio.DebuggingTool
    {
        /// <summary>
        /// Returns whatever instance is registered in pelvaRio.DBT, cast to this type; it is null
        /// before registration, and the cast throws if a different DebuggingTool subclass was
        /// registered.
        /// </summary>
        public static DebuggingToolImplementation _LocalInstance
        {
            get
            {
                return (DebuggingToolImplementation) pelvaRio.DBT._Instance;
            }
        }

        public void EstablishConnection()
        {
            // Registration comes first, so _LocalInstance already returns this object while the
            // graphic interface is being set.
            pelvaRio.DBT._Instance = this;

            pelvaRio.DBT.SetGraphicInterface(lorlaZa.graphicDataSource.StandardDataSourceModule);
        }

        /// <summary>
        /// Top of the entry tree; it is replaced, and earlier entries are dropped, whenever a
        /// graphic interface is set.
        /// </summary>
        public DebugStepEntry DebugEntryRootNode;
        public DebugStepEntry LastAddedDebugEntry; //fo save added entries
        public DebugStepEntry CurrentDisplayedDebugEntry; //for displaying correct entry

        private lorlaZa.graphicDataSourceModule GI;
        private frmDialog mainForm;
        private xctrlDebuggingMainControl mainControl;

        /// <summary>
        /// Starts as true, so recording is on until InternSetProtocolOFF is called.
        /// </summary>
        private Boolean IsProtocolActive = true;


        #region internal Functions

        protected override void InternClear()
        {
            // Only the root's children are removed; LastAddedDebugEntry and
            // CurrentDisplayedDebugEntry keep their references until the next entry is started or
            // selected.
            DebugEntryRootNode.SubObjectList.Clear();
        }

        private Boolean CheckIsProtocolActive()
        {
            return this.IsProtocolActive;
        }

        protected override void InternSetProtocolON()
        {
            this.IsProtocolActive = true;
        }

        protected override void InternSetProtocolOFF()
        {
            this.IsProtocolActive = false;
        }

        public void DisplayCurrentGraphic()
        {
            // Nothing is drawn until an entry has been selected.
            if (this.CurrentDisplayedDebugEntry == null) return;

            // The shared temporary list is cleared and refilled on each call, so it shows only the
            // selected entry. Only one level of children is added: grandchildren created through
            // DebugStepEntry.StartNewEntry are not drawn here.
            lorlaZa.localDisplayList gl = this.GI.TGL;
            gl.Clear();
            this.CurrentDisplayedDebugEntry.AddDisplayList(gl);
            foreach (DebugStepEntry entry in this.CurrentDisplayedDebugEntry.SubObjectList)
            {
                entry.AddDisplayList(gl);
            }
            this.GI.RedrawTemp();

            // The same merge is repeated for the local lists in the dialog's own 2D view, which is
            // then zoomed to fit everything just drawn.
            lorlaZa.graphicDataSourceModule LGI = this.GetLocalDataSource();
            if (LGI != null)
            {
                gl = LGI.GL;
                gl.Clear();
                this.CurrentDisplayedDebugEntry.AddLocalDisplayList(gl);
                foreach (DebugStepEntry entry in this.CurrentDisplayedDebugEntry.SubObjectList)
                {
                    entry.AddLocalDisplayList(gl);
                }
                LGI.RedrawNew();
                LGI.ZoomAll();
            }
        }

        protected override void InternDrawObject(solsaBex.InterfacePointBase point, double dm)
        {
            // The point goes into the most recently started entry, so InternStartNewEntry must
            // have run at least once.
            this.InternGetGlobalGL().AddPoint2D(point.X, point.Y, dm);
        }

        protected override void InternSetCurrentDisplayedDebugEntry(pelvaRio.IDebugStepEntry entry)
        {
            CurrentDisplayedDebugEntry = (DebugStepEntry)entry;
        }

        protected override void InternSetGraphicInterface(lorlaZa.graphicDataSourceModule graphic)
        {
            // A new main control is made here, and it is the only place it is created, so the
            // dialog, reloads and GetLocalDataSource depend on this method having run. The root
            // gets a null local module, so its LocalGL is not tied to a view.
            this.mainControl = new xctrlDebuggingMainControl();
            this.GI = graphic;
            this.DebugEntryRootNode = new DebugStepEntry(this.GI, null);
        }

        protected override void InternSetOwnGraphicInterface()
        {
            // This variant uses the shared local 2D control from the entry-data control as the
            // main graphic module instead of an external one.
            this.GI = xctrlDebuggingEntryData.localGraphicControl2D.InitLocalGraphicModule();
            this.DebugEntryRootNode = new DebugStepEntry(this.GI, this.GetLocalGraphicModule());
        }

        protected override pelvaRio.IDebugStepEntry InternStartNewEntry()
        {
            // When recording is off, the method returns null and LastAddedDebugEntry keeps
            // pointing at the previous entry.
            if (!this.CheckIsProtocolActive()) return null;

            // Each entry is tied to both the main module and the dialog's local view. The first
            // call creates that view through GetGraphicDataView.
            this.LastAddedDebugEntry = new DebugStepEntry(this.GI, this.GetLocalGraphicModule());
            this.DebugEntryRootNode.SubObjectList.Add(this.LastAddedDebugEntry);
            return this.LastAddedDebugEntry;
        }

        protected override lorlaZa.localDisplayList InternGetGlobalGL()
        {
            // Every drawing overload writes through this method, so all graphics land in the
            // newest top-level entry.
            return this.LastAddedDebugEntry.GetGlobalGL();
        }

        protected override lorlaZa.localDisplayList InternGetLocalGL()
        {
            return this.LastAddedDebugEntry.GetLocalGL();
        }

        protected override void InternDrawObject(lorlaZa.garvotor_interface_drawable drawobj)
        {
            if (!this.CheckIsProtocolActive()) return;
            var gl = this.InternGetGlobalGL();
            // The return value of drawObject is not used.
            var res= drawobj.drawObject(gl);
        }

        protected override void InternDrawObject(valtenia.VectorGeometry.Triangle tri)
        {
            if (!this.CheckIsProtocolActive()) return;
            this.InternGetGlobalGL().AddTriangle3D(tri);
        }

        protected override void InternDrawObject(valtenia.VectorGeometry.Edge edge)
        {
            if (!this.CheckIsProtocolActive()) return;
            this.InternGetGlobalGL().AddLine2D(edge.StartPoint, edge.EndPoint);
        }

        protected override void InternAddMessage(string text)
        {
            if (!this.CheckIsProtocolActive()) return;
            // Uses black as the default colour and repeats the flag check in the two-argument
            // overload.
            this.InternAddMessage(text, Color.Black);
        }

        protected override void InternAddMessage(string text, System.Drawing.Color textcolor)
        {
            if (!this.CheckIsProtocolActive()) return;
            // Messages sent before the first entry exists are dropped silently.
            if (this.LastAddedDebugEntry == null) return;
            this.LastAddedDebugEntry.AddMessage(text, textcolor);
        }

        protected override void InternDisplayMainDialog()
        {
            this.CallDisplayMainDialog();
        }

        protected override void InternReloadData()
        {
            this.CallReloadData();
        }


        public override void CallDisplayMainDialog()
        {
            // At most one dialog is open at a time; repeated calls while it is open do nothing.
            if (this.mainForm == null)
            {
                this.mainForm = new frmDialog("Debugging", true, true, this.mainControl);
                // Clearing the field when the form closes lets the next CallDisplayMainDialog
                // build a new form around the same mainControl.
                this.mainForm.FormClosing += new FormClosingEventHandler(frmDialog_FormClosing);
                this.mainForm.Show();
            }
        }

        void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mainForm = null;
        }

        public override void CallCloseMainDialog()
        {
            if (this.mainForm == null) return;
            // Close raises FormClosing, which resets mainForm to null through the handler above.
            this.mainForm.Close();
        }

        public override void CallReloadData()
        {
            if (this.mainControl == null) return;
            this.mainControl.ReloadData();
        }

        public override lorlaZa.graphicDataSourceModule GetLocalDataSource()
        {
            // Needs mainControl to exist, so InternSetGraphicInterface must have run first.
            return this.mainControl.GetGraphicDataView();
        }

        private lorlaZa.graphicDataSourceModule GetLocalGraphicModule()
        {
            return this.GetLocalDataSource();
        }

        #endregion


        #region class-declarations

        //class DebugStepEntry defines an DebugTreeEntry and all its Subtrees
        //
        //each debug-step produces such a part of the DebugTree
        public class DebugStepEntry : torvaRel.CommonDataObjectNode, pelvaRio.IDebugStepEntry
        {
            /// <summary>
            /// GlobalGL feeds the shared temporary display and LocalGL feeds the dialog's 2D view;
            /// DisplayCurrentGraphic copies both into their targets.
            /// </summary>
            public lorlaZa.localDisplayList GlobalGL = new lorlaZa.localDisplayListImplementation();
            public lorlaZa.localDisplayList LocalGL = new lorlaZa.localDisplayListImplementation();
            public List<DebugMessageEntry> MessageList = new List<DebugMessageEntry>();

            public DebugStepEntry(lorlaZa.graphicDataSourceModule GI, lorlaZa.graphicDataSourceModule LGI)
            {
                this.GlobalGL.ModuleGraphic = GI;
                this.LocalGL.ModuleGraphic = LGI;
                // Because this runs in the constructor, the adaptive-modes-off command is always
                // the first item in GlobalGL.
                this.GlobalGL.AddAdaptiveModesOff();
            }

            public void AddDisplayList(lorlaZa.localDisplayList glToAdd)
            {
                // AddRange copies the entry's objects into the target list but leaves this entry's
                // own list unchanged, so it can be displayed again later.
                if (this.GlobalGL.listOfObjects.Count > 0)
                    glToAdd.listOfObjects.AddRange(this.GlobalGL.listOfObjects);
            }

            public void AddLocalDisplayList(lorlaZa.localDisplayList glToAdd)
            {
                if (this.LocalGL.listOfObjects.Count > 0)
                    glToAdd.listOfObjects.AddRange(this.LocalGL.listOfObjects);
            }

            public override void UpdateDisplayName()
            {
                // The first message names the entry in the tree. For example, an entry started
                // with StartNewEntry("step 3") is shown as "step 3".
                if (this.MessageList.Count == 0)
                {
                    this.DisplayName = "no displayname available";
                    return;
                }
                this.DisplayName = this.MessageList[0].MessageText;
            }

            public pelvaRio.IDebugStepEntry StartNewEntry()
            {
                // Child entries inherit both modules from their parent, so they draw into the same
                // views.
                DebugStepEntry newentry = new DebugStepEntry(this.GlobalGL.ModuleGraphic, this.LocalGL.ModuleGraphic);
                this.SubObjectList.Add(newentry);
                return newentry;
            }

            public pelvaRio.IDebugStepEntry StartNewEntry(string message)
            {
                DebugStepEntry newentry = new DebugStepEntry(this.GlobalGL.ModuleGraphic, this.LocalGL.ModuleGraphic);
                // The message is added before the entry joins the tree, so it is already the first
                // message when a display name is computed.
                newentry.AddMessage(message);
                this.SubObjectList.Add(newentry);
                return newentry;
            }

            public void AddMessage(string text)
            {
                this.AddMessage(text, Color.Black);
            }

            public void AddMessage(string text, System.Drawing.Color textcolor)
            {
                DebugMessageEntry newmsg = new DebugMessageEntry();
                newmsg.MessageText = text;
                newmsg.TextColor = textcolor;
                this.MessageList.Add(newmsg);
            }

            public lorlaZa.localDisplayList GetGlobalGL()
            {
                return this.GlobalGL;
            }

            public lorlaZa.localDisplayList GetLocalGL()
            {
                return this.LocalGL;
            }

            public void AddColorDef(Color bordercolor, Color fillcolor)
            {
                this.GlobalGL.AddColorDef(bordercolor, fillcolor);
            }

            public void AddColorDef(System.Drawing.Color col)
            {
                this.GlobalGL.AddColorDef(col);
            }

            public void AddAdaptiveModesOff()
            {
                this.GlobalGL.AddAdaptiveModesOff();
            }

            public void AddLineWidth(double width)
            {
                this.GlobalGL.AddLineWidth(width);
            }

            public void AddBorderFillModes(Boolean bordermode, Boolean fillmode)
            {
                this.GlobalGL.AddBorderFillModes(bordermode, fillmode);
            }


            public void DrawObject(lorlaZa.garvotor_interface_drawable drawobj)
            {
                drawobj.drawObject(this.GlobalGL);
            }

            public void DrawObject(valtenia.VectorGeometry.Triangle tri)
            {
                this.GlobalGL.AddTriangle3D(tri);
            }

            public void DrawObject(valtenia.VectorGeometry.Edge edge)
            {
                this.GlobalGL.AddLine2D(edge.StartPoint, edge.EndPoint);
            }

            public void DrawObject(solsaBex.InterfacePointBase point, double dm)
            {
                this.GlobalGL.AddPoint2D(point.X, point.Y, dm);
            }

            public void AddEmtpyRow()
            {
                // An empty message with no line break becomes a blank row in the entry list.
                AddMessage(String.Empty);
            }
        }
        //class DebugMessageEntry defines a message and its output-color
        public class DebugMessageEntry : pelvaRio.IDebugMessageEntry
        {
            public String MessageText = String.Empty;
            public Color TextColor = Color.Black;

            public override string ToString()
            {
                // List controls that display items through ToString show the message text.
                return this.MessageText;
            }

        }


        #endregion
    
    }
}
