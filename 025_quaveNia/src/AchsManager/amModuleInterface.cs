/*
 * Serves as the axis module's singleton entry point for the host. It attaches an AMProject-backed
 * root node to the project tree, saves axis data, reports visibility and titles, and exposes axes
 * to other modules. LoadRootNode is the shared setup step that several members call first, so the
 * root node and its AMProject exist before use. Saving uses the path computed by AMProject and
 * Data's export, and errors are shown to the user instead of thrown.
 */
using System;
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using caldero;

namespace AchsManager
{
	public class amModuleInterface : ModuleBase, garvotor_interface_moduleAM
	{
		/// <summary>
		/// Tag of tree nodes that stand for AM objects from outside the axis list.
		/// </summary>
		public const string NodeExternalAmObjectTag = "ExternalAmObject";

		private static amModuleInterface _instance;


		public CommonDataObjectNode ProjectRootNode;

		public override DrawOrderPriorities RearrangePriority { get; } = DrawOrderPriorities.AmModule;

		/// <summary>
		/// Each new instance replaces both static references, so the last one created is what
		/// _Instance and InterfaceModuleAM._Instance return.
		/// </summary>
		public amModuleInterface()
		{
			amModuleInterface._instance = this;
            InterfaceModuleAM._Instance = this;
		}

		public override void PerformSaveProject()
		{
			// Any failure is caught and shown in a message box and is not rethrown; this includes
			// an InvalidCastException when the root's InternalObject is not an AMProject. Nothing
			// is written when there is no root node.
			try
			{
				if (this.ProjectRootNode != null)
				{
					((AMProject)this.ProjectRootNode.InternalObject).SetAmProjectPath();

					Data._Instance.exportSaveDataSet(((AMProject)this.ProjectRootNode.InternalObject).AmProjectFileLocation);
				}
			}
			catch (Exception ex)
			{
                garvotorMessageBox.ShowMessage("Festgestellter Fehler beim Schreiben der Achsdaten: " + ex.Message, "Ausnahme beim Speichern", null);
			}
		}

		public static amModuleInterface _Instance
		{
			get
			{
				return amModuleInterface._instance;
			}
			set
			{
				amModuleInterface._instance = value;
			}
		}

        public void LoadRootNode()
        {
            if (this.ProjectRootNode == null)
            {
                // Only the first call looks up or creates the AXISROOTNODE child of the master
                // project's root; later calls reuse the stored node.
                this.ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("AXISROOTNODE");
                this.ProjectRootNode.DisplayType = "AXISROOTNODE";
                this.ProjectRootNode.DisplayName = "Achsen";
                this.RefreshModuleGraphic();
                this.RefreshModuleNodes();
            }
            // This check runs on every call, so a node loaded without an internal object still
            // gets an AMProject, and the module link is set again each time.
            if (this.ProjectRootNode.InternalObject == null)
            {
                this.ProjectRootNode.InternalObject = new AMProject();
            }
            ((CommonDataExternalProject)this.ProjectRootNode.InternalObject).ConnectedModule = amModuleInterface._Instance;
        }

		public override void PerformRefreshAfterLoading()
		{
			bool flag = false;
			foreach (CommonDataObjectNode commonDataObjectNode in projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.SubObjectList)
			{
				bool result;
				// The loop stops at the first child whose Typename is AXISROOTNODE, so the root
				// node is loaded only when the loaded project already contains one.
				if (!(commonDataObjectNode.Typename != "AXISROOTNODE"))
				{
					flag = true;
					result = false;
				}
				else
				{
                    result = true;
				}
				if (!result)
					break;
			}
            if (flag)
            {
                this.LoadRootNode();
            }
		}

		public void StartNewProject()
		{
			this.LoadRootNode();
			this.RefreshModuleGraphic();
			this.RefreshModuleNodes();
		}

		/// <summary>
		/// Both arguments are ignored; the method only ensures the root node.
		/// </summary>
		public void CreateOrLoadProject(string mainpath, string projectname)
		{
			this.LoadRootNode();
		}

		public override bool HasData()
		{
			// Only axes count, so axis groups alone do not make the module report data.
			return Data._Instance.listOfAxes.Count > 0;
		}

		public override bool IsModuleVisible()
		{
			// As a side effect, creates the root node and its AMProject if they are missing.
			this.LoadRootNode();
			return this.ProjectRootNode.IsVisible;
		}

		public override void IF_RegisterModule()
		{
			amModuleInterface instance = amModuleInterface._Instance;
			instance.ModuleInformation.ModuleName = "Achsen";
			instance.ModuleInformation.ModuleDisplayName = "Achsen";
			projectManagermentInterface._Instance.RegisterModule(instance);
		}

		public override isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			return this.ProjectRootNode;
		}

		public override string GetTitle()
		{
			if (this.ProjectRootNode == null)
			{
				return string.Empty;
			}
			return this.ProjectRootNode.GetDisplayName();
		}

		public override string GetCaption()
		{
			if (this.ProjectRootNode == null)
			{
				return string.Empty;
			}
			return this.ProjectRootNode.GetDisplayDescription();
		}

		public override string IF_GetFullName()
		{
			if (this.ProjectRootNode != null)
			{
				if (!string.IsNullOrEmpty(this.GetCaption()))
				{
					// With title T and caption C the result is "T: C"; an empty caption gives just
					// T.
					return this.GetTitle() + ": " + this.GetCaption();
				}
				return this.GetTitle();
			}
			return base.IF_GetFullName();
		}

        public IReadOnlyList<IAxisObject> GetAxisList()
        {
            // Returns a read-only view of the live list, so later changes to Data's axes show
            // through it.
            return Data._Instance.listOfAxes.AsReadOnly();
        }

        public bool IF_DeleteAxisTrackWidthItemByLine(string lineName, string LinegroupName)
        {
            return Data._Instance.deleteAxisTrackWidthItemByLine(lineName, LinegroupName);
        }

        public garvotor_interface_AxisGradient IF_CreateAxisGradient()
        {
            // The new gradient is only created here and is not stored in Data.
            var newItem = new Data.AxisGradient();
            return newItem;
        }

        public override void PerformRefreshLocalGraphic( )
        {
            if (!this.IsModuleVisible()) { return; }

            Graphics._Instance.drawAxesBaseData(amModuleInterface._Instance.graphicConnection.GL);
        }
    }
}
