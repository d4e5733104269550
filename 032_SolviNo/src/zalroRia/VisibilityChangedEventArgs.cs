/*
 * Carries the new visibility state for a visibility change notification; unlike the other event
 * data here, it does not derive from EventArgs.
 */
using DevExpress.XtraEditors;
using HelixToolkit.Wpf.SharpDX;
using Octree;
using SharpDX;
using System.Collections.Concurrent;
using fennoNor.Extensions.Generic;
using System.Windows.Media.Media3D;
using caldero;

namespace zalroRia
{
    /// <summary>
    /// Eventarguments for Visibility Changed Events
    /// </summary>
    public class VisibilityChangedEventArgs
    {
        /// <summary>
        /// Subclasses may overwrite NewVisibility after construction through its protected setter.
        /// </summary>
        public VisibilityChangedEventArgs(bool newVisibility)
        {
            this.NewVisibility = newVisibility;
        }

        public bool NewVisibility { get; protected set; }
    }
}
