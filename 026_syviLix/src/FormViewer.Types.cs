/*
 * Declares two nested types of the viewer form: a three-state project availability enum whose
 * first member, unknown, is its zero and default value, and a delegate signature for showing alert
 * text on a form.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using XtraForms = DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.Accessibility;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using XtraRichEdit = DevExpress.XtraRichEdit;
using renreTra;
using renreTra.DataStructures;
using lorlaZa;
using talneRa;
using System.Windows.Forms;
using solvino.garvotor_taskManager;
using fennoNor;
using renreTra.UserInterface;

namespace syviLix
{
    public partial class FormViewer : RibbonForm, IGraphicWindow
    {
        /// <summary>
        /// Three states, so "not yet known" stays apart from a confirmed available or notAvailable
        /// result; an uninitialised field of this type reads as unknown.
        /// </summary>
        private enum ProjectStatus
        {
            unknown,
            available,
            notAvailable,
        }

        /// <summary>
        /// Matches a method that puts text, a separate hot-tracked text and a CustomAlertControl
        /// notification type onto the given form.
        /// </summary>
        internal delegate void AlertControlShowtext(Form instance, string text, string hotTrackedText, CustomAlertControl.NotificationType notificationType);
    }
}
