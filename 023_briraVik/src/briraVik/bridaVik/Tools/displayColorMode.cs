/*
 * Declares the displayColorMode enumeration in briraVik.bridaVik.Tools. Its two members are height
 * and slope, which are numbered 0 and 1 by default.
 */
using briraVik.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeometrieManager;
using HelixToolkit.Wpf.SharpDX;
using briraVik.bridaVik;
using solbeNia;
using Octree;
using SharpDX;
using SharpDX.Direct3D11;
using System;
using System.CodeDom;
using System.Windows.Forms;
using GWtype = System.UInt64;

namespace briraVik.bridaVik.Tools
{
    public enum displayColorMode {height,slope}
}
