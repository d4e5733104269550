// Stand-in for HelixToolkit.Wpf.SharpDX: the viewport. It derives from WPF's ItemsControl (the callers add
// elements to Items and put it into WPF layouts) and keeps camera and settings; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX.Model.Scene;

namespace HelixToolkit.Wpf.SharpDX
{
    public enum MSAALevel
    {
        Disable,
        Maximum,
        Two,
        Four,
        Eight,
    }

    public enum FXAALevel
    {
        None,
        Low,
        Medium,
        High,
        Ultra,
    }

    public interface IEffectsManager
    {
    }

    public class EffectsManager : IEffectsManager, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class DefaultEffectsManager : EffectsManager
    {
    }

    public interface IViewport3DX
    {
        Camera Camera { get; }
        IEnumerable<SceneNode> Renderables { get; }
    }

    public class Viewport3DX : ItemsControl, IViewport3DX
    {
        public Camera Camera { get; set; }

        public IEffectsManager EffectsManager { get; set; }

        public CameraMode CameraMode { get; set; }

        public MSAALevel MSAA { get; set; }

        public FXAALevel FXAALevel { get; set; }

        public bool RotateAroundMouseDownPoint { get; set; }

        public bool ZoomAroundMouseDownPoint { get; set; }

        /// <summary>
        /// The scene nodes of the elements in Items.
        /// </summary>
        public IEnumerable<SceneNode> Renderables => Items.OfType<Element3D>().Select(e => e.SceneNode);

        public event EventHandler CameraChanged;

        public void InvalidateRender()
        {
        }
    }
}
