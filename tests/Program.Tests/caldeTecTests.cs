using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evlero;
using LineConstructionProto;
using torvaRel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 015 caldeTec, run through the modules' own controller classes.
    /// </summary>
    public class caldeTecTests
    {
        /// <summary>
        /// Job 1: a site with two dated construction phases and an activity in each; moving the
        /// site start and recalculating moves the first activity to the new work begin and
        /// recalculates the end dates from the work time.
        /// </summary>
        [Fact]
        public void SiteScheduling_TwoPhases_AppointmentsRecalculated()
        {
            evleRo._Instance = new evleRo();
            evleRo sm = evleRo._Instance;
            string msg;

            DatacontainerAppointments siteData = new DatacontainerAppointments();
            siteData._Name = "Baustelle";
            siteData._AnfangsDatum = new DateTime(2026, 3, 2);
            siteData._EndDatum = new DateTime(2026, 6, 30);
            siteData._ArbeitsStundenTag = 8;
            siteData._ArbeitsStundenWoche = 40;
            siteData._ArbeitsBeginn = new DateTime(2026, 3, 2, 7, 0, 0);
            siteData._PausenBeginn = new DateTime(2026, 3, 2, 12, 0, 0);
            siteData._DailyWorkBreak = TimeSpan.FromMinutes(30);
            sm.addSite(siteData, out msg);
            garvotor_site site = sm._SitesList.Single();
            Assert.Equal(site._MyID, sm._LatestEntry);

            Guid[] phases = new Guid[2];
            activity[] activities = new activity[2];
            for (int i = 0; i < 2; i++)
            {
                DatacontainerAppointments phaseData = new DatacontainerAppointments();
                phaseData._Name = "Bauabschnitt " + (i + 1);
                phaseData._AnfangsDatum = new DateTime(2026, 3, 2 + 14 * i, 7, 0, 0);
                phaseData._EndDatum = new DateTime(2026, 3, 13 + 14 * i);
                Assert.True(sm.addConstrPhase(site._MyID, phaseData, out msg));
                phases[i] = sm._LatestEntry;

                DatacontainerAppointments activityData = new DatacontainerAppointments();
                activityData._Name = "Vorgang " + (i + 1);
                activityData._BearbeitungsDauer = TimeSpan.FromDays(1);
                activityData._StartTypeAktivitaet = startTypeActivity.simultan;
                Assert.True(sm.addActivity(phases[i], activityData, out msg));
                activities[i] = (activity)sm.getAppointmentById(sm._LatestEntry);
                // 64 crew hours for the default crew of 4 at 8 hours a day: two working days.
                activities[i]._TotalWorkTimeDuration = TimeSpan.FromHours(64);
            }
            Assert.Equal(new DateTime(2026, 3, 16, 7, 0, 0), activities[1]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 17, 7, 0, 0), activities[1]._EndeDatum);

            garvotor_site copy = (garvotor_site)sm.performDeepCopy(site);
            site._StartDatum = new DateTime(2026, 3, 9);
            sm.recalculateAppointments(site, copy);

            Assert.Equal(new DateTime(2026, 3, 9, 7, 0, 0), activities[0]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 11, 7, 0, 0), activities[0]._EndeDatum);
            Assert.Equal(new DateTime(2026, 3, 16, 7, 0, 0), activities[1]._StartDatum);
            Assert.Equal(new DateTime(2026, 3, 18, 7, 0, 0), activities[1]._EndeDatum);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Job 4: in the line factory's point-group mode a line is made through the points of the
        /// group from the chosen start to the chosen end, leaving out points above the height bound.
        /// </summary>
        [Fact]
        public void LineFactory_LineFromPointGroup_RunsThroughTheChosenPoints()
        {
            // The project manager with the base module and a project, as the main window starts them.
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject();

            CommonDataNamedPointGroupInternal group = new CommonDataNamedPointGroupInternal();
            double[][] coords = { new[] { 0.0, 0.0, 1.0 }, new[] { 10.0, 0.0, 2.0 }, new[] { 10.0, 10.0, 9.0 }, new[] { 20.0, 10.0, 3.0 }, new[] { 30.0, 10.0, 4.0 } };
            CommonDataNamedPoint[] points = coords.Select((c, i) => group.AddNewPointWithPointnumberCheck(
                new CommonDataNamedPoint(c[0], c[1], c[2], "P" + (i + 1), "A"))).ToArray();

            using (Form form = new Form())
            using (LineFactory factory = new LineFactory(new[] { group }))
            {
                form.Controls.Add(factory);
                form.Show();
                CommonDataNamedLine created = null;
                factory.LineCreated += (s, e) => created = e.Line;

                Field<DevExpress.XtraEditors.ComboBoxEdit>(factory, "comboBoxEditPointStart").EditValue = points[0];
                Field<DevExpress.XtraEditors.ComboBoxEdit>(factory, "comboBoxEditToPoint").EditValue = points[3];
                Field<DevExpress.XtraEditors.ButtonEdit>(factory, "buttonEditPointHeightMax").EditValue = 5.0;
                typeof(LineFactory).GetMethod("simpleButtonCreateFromPoints_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(factory, new object[] { factory, EventArgs.Empty });
                form.Close();

                Assert.NotNull(created);
                Assert.Equal(new[] { "0/0/1", "10/0/2", "20/10/3" },
                    created.VertexList.Select(v => v.X + "/" + v.Y + "/" + v.Z).ToArray());
            }
        }
    }
}
