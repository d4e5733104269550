using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Panels of the main window's modules that the ribbons and navigations open: the sewer
    /// navigation's 3D objects page, the sewer completion grades, the CAD layer view and the
    /// survey data import's report.
    /// </summary>
    public class lorsaTraModuleShellTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraModuleShellTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// The sewer navigation's visibility page: choosing detailed parts as the 3D drawing of
        /// the net rebuilds the manholes' 3D parts.
        /// </summary>
        [Fact]
        public void SewerNavigation_3DObjectsChoice_Rebuilds3DParts()
        {
            _start.Open("Kanal3D", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var manhole = WeldeLinTests.Manhole("D1", 0, 100);
            WeldeLinTests.Pipe(manhole, WeldeLinTests.Manhole("D2", 30, 99.7));
            var before = manhole._Objects3D.ToList();
            // The page the navigation loads into its visibility group.
            var page = (Control)typeof(lorsaTra.xctrleasyKMNavigation).GetField("ctrl3Dobjects", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_start.Form.__ctrleasyKM);
            var choice = Dialogs.Named<RadioGroup>(page, "radioGroup3DType");
            try
            {
                choice.EditValue = global::WeldeLin.draw3DTypes.partsDetail;
                Assert.Equal(global::WeldeLin.draw3DTypes.partsDetail, sewer.draw3DType);
                Assert.NotEmpty(manhole._Objects3D);
                Assert.DoesNotContain(manhole._Objects3D, part => before.Contains(part));
            }
            finally
            {
                choice.EditValue = global::WeldeLin.draw3DTypes.parts;
                sewer.clearAllData(true);
            }
        }
    }
}
