using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Model;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using HelixToolkit.Wpf.SharpDX.Render;
using HelixToolkit.Wpf.SharpDX.Utilities;
using fennoNor.garvotor_Extensions.Generic;
using SharpDX;
using System;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Matrix = System.Windows.Media.Matrix;

namespace alveRo
{
    public partial class Control3D : UserControl, IDisposable //to work with the new wpf control a user control is needed, which only is a wrapper of ui3d content
    {
    }
}
