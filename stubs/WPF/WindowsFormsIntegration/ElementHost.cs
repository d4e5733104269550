// Stand-in for WPF's WindowsFormsIntegration (the WinForms host of the WPF renderer) under Mono: types keep values,
// nothing is drawn. ElementHost is a plain WinForms control that keeps its WPF element.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public System.Windows.UIElement Child { get; set; }
    }
}
