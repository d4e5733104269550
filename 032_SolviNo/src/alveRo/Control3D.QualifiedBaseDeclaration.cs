using System;

namespace alveRo
{
    public partial class Control3D : System.Windows.Controls.UserControl, IDisposable
    {
    }
}
