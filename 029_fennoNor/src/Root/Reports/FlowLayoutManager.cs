// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
using System;

namespace Root.Reports
{
    /// <summary>
    /// Layout that flows into containers; NewContainer hands the next container to
    /// eNewContainer. Without a container of its own a new empty one is made each time.
    /// </summary>
    public class FlowLayoutManager : LayoutManager
    {
        public class NewContainerEventArgs : EventArgs
        {
            public readonly FlowLayoutManager flm;
            public readonly Container container;

            public NewContainerEventArgs(FlowLayoutManager flm, Container container)
            {
                this.flm = flm;
                this.container = container;
            }
        }

        public delegate void NewContainerEventHandler(object oSender, NewContainerEventArgs ea);

        public event NewContainerEventHandler eNewContainer;

        public Container container_Cur;
        private readonly bool bOwnContainer;

        public FlowLayoutManager(Container container)
        {
            container_Cur = container;
            bOwnContainer = container == null;
        }

        public void NewContainer()
        {
            if (bOwnContainer)
            {
                container_Cur = new StaticContainer(0, 0);
            }
            eNewContainer?.Invoke(this, new NewContainerEventArgs(this, container_Cur));
        }

        protected override void NextContainer()
        {
            NewContainer();
        }
    }
}
