/*
 * A bar manager attached to this control docks one top bar with three buttons. Each button calls a
 * virtual method that does nothing here, so the actions come from overrides in derived controls.
 * setIcons is likewise left for derived controls to override and call.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace lorsaTra.easyKM
{
    /// <summary>
    /// Navigation toolbar of the channel module: select, zoom to and search the current object.
    /// Drains and pipes derive from it and fill in the three actions and their glyphs.
    /// </summary>
    public class xctrleasyKMNavigationToolbar : DevExpress.XtraEditors.XtraUserControl
    {
        protected BarManager barManager;
        protected BarButtonItem barButtonItemSelectObject;
        protected BarButtonItem barButtonItemZoomToObject;
        protected BarButtonItem barButtonItemSearchObject;

        public xctrleasyKMNavigationToolbar()
        {
            Name = "xctrleasyKMNavigationToolbar";
            barManager = new BarManager();
            // Setting Form binds the manager to this control, so the bar is docked inside it.
            barManager.Form = this;
            barButtonItemSelectObject = new BarButtonItem { Caption = "Objekt wählen" };
            barButtonItemZoomToObject = new BarButtonItem { Caption = "Zoom auf Objekt" };
            barButtonItemSearchObject = new BarButtonItem { Caption = "Objekt suchen" };
            // The handlers call the virtual methods at click time, so a derived override runs
            // rather than these empty bodies.
            barButtonItemSelectObject.ItemClick += (s, e) => selectObject();
            barButtonItemZoomToObject.ItemClick += (s, e) => zoomToObject();
            barButtonItemSearchObject.ItemClick += (s, e) => searchObject();
            Bar bar = new Bar(barManager, "Navigation");
            bar.DockStyle = BarDockStyle.Top;
            bar.AddItems(new BarItem[] { barButtonItemSelectObject, barButtonItemZoomToObject, barButtonItemSearchObject });
        }

        /// <summary>
        /// This class never calls setIcons itself.
        /// </summary>
        public virtual void setIcons()
        {
        }

        public virtual void selectObject()
        {
        }

        public virtual void zoomToObject()
        {
        }

        public virtual void searchObject()
        {
        }
    }
}
