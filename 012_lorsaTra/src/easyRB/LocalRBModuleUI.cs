/*
 * Connects a roof-line host module to one shared toolbox control,
 * xctrlDachlinienErstellen._Instance, by overriding ModuleConnection members. The Call methods
 * give that control a line container, and in two overloads also the Traufe, Drempel and First
 * heights, before showing it under a title. The getters read the current line type and the heights
 * back from the same instance. Because every member uses that one instance, values set by an
 * earlier call are what later reads return.
 */
using solsaBex;
using evmeVia;
using System;
using System.Linq;

namespace lorsaTra.easyRB
{
    public class LocalRBModuleUI : ModuleConnection
    {
        public LocalRBModuleUI()
        {
        }

        /// <summary>
        /// starts the surface-module toolbox for dachline execution.
        /// gets the container from the dachfläche module, which contains all environment information
        /// and saves it within the toolbox-control.
        /// </summary>
        public override void CallDachlineCreation(isl_interface_HB_DachLineContainer dachlineContainer)
        {
            xctrlDachlinienErstellen xctrl = xctrlDachlinienErstellen._Instance;
            xctrl.SetLineContainer(dachlineContainer);

            this.ShowToolbox(xctrl, "Dachlinienerstellung");
        }

        /// <summary>
        /// Unlike the one-argument overload, this also pushes the three heights into the control
        /// before showing it.
        /// </summary>
        public override void CallDachlineCreation(isl_interface_HB_DachLineContainer dachlineContainer, double traufenhoehe, double drempelhoehe, double firsthoehe)
        {
            xctrlDachlinienErstellen xctrl = xctrlDachlinienErstellen._Instance;
            xctrl.SetLineContainer(dachlineContainer);
            xctrl.SetHeights(traufenhoehe, drempelhoehe, firsthoehe);

            this.ShowToolbox(xctrl, "Dachlinienerstellung");
        }

        /// <summary>
        /// Same steps as the height-taking creation overload; only the toolbox title differs.
        /// </summary>
        public override void CallDachlineEditing(isl_interface_HB_DachLineContainer dachlineContainer, double traufenhoehe, double drempelhoehe, double firsthoehe)
        {
            xctrlDachlinienErstellen xctrl = xctrlDachlinienErstellen._Instance;
            xctrl.SetLineContainer(dachlineContainer);
            xctrl.SetHeights(traufenhoehe, drempelhoehe, firsthoehe);

            this.ShowToolbox(xctrl, "Dachlinienbearbeitung");
        }

        public override isl_interface_HB_Definition.DachLineType GetCurrentLineType()
        {
            // First is the fallback. Any exception thrown while reading from the control is
            // swallowed, and First is returned.
            isl_interface_HB_Definition.DachLineType ct = isl_interface_HB_Definition.DachLineType.First;
            try
            {
                ct = xctrlDachlinienErstellen._Instance.GetCurrentLineType();
            }
            catch (Exception)
            {
            }
            return ct;
        }

        public override double GetUIHeightByType(isl_interface_HB_Definition.DachLineType type)
        {
            // Type is a First line -> return the value of First
            if (type == isl_interface_HB_Definition.DachLineType.First)
            {
                return this.GetUIFirsthoehe();
            }
            // Type is a Drempel line -> return the value of Drempel
            else if (type == isl_interface_HB_Definition.DachLineType.Drempel)
            {
                return this.GetUIDrempelhoehe();
            }
            // Type is a Traufe line -> return the value of Traufe
            else if (type == isl_interface_HB_Definition.DachLineType.Traufe)
            {
                return this.GetUITraufehoehe();
            }
            // Any type other than First, Drempel or Traufe has no UI height and yields 0.
            return 0;
        }

        public override double GetUITraufehoehe()
        {
            // Read from the shared control at call time, so it reflects that control's current
            // state.
            return xctrlDachlinienErstellen._Instance.GetTraufehoehe();
        }

        public override double GetUIDrempelhoehe()
        {
            return xctrlDachlinienErstellen._Instance.GetDrempelhoehe();
        }

        public override double GetUIFirsthoehe()
        {
            return xctrlDachlinienErstellen._Instance.GetFirsthoehe();
        }

        public override void RefreshDachlines()
        {
            // The base refresh runs before the control reloads its line list.
            base.RefreshDachlines();
            xctrlDachlinienErstellen._Instance.RefreshLineList();
        }
    }
}
