/*
 * Holds a single shared instance carrying two selected-position values and the remembered heights
 * of layout groups, plus static helpers acting on a user control's parent form.
 * AdjustLayoutVisibility collapses a group marked never visible to zero height and restores the
 * remembered height once it is visible again. The helpers act only when the control's direct
 * parent is an XtraForm and do nothing otherwise.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace lorsaTra;

/// <summary>
/// Singleton-Klasse zur Verwaltung von ElleBex
/// </summary>
public sealed class SurfaceManagement
{
    #region Enums

    public enum BasisControlPositions
    {
        none,
        BasisPunktspeicher,
        BasisLinienspeicher,
        BasisEbenenverwaltung,
        BasisRK
    }

    public enum ModuleControlPositions
    {
        none,
        easyBasis,
        easyDGMGrunddatenHorizonte,
        easyDGMGrunddatenVerschneidungen,
        easyDGMGrunddatenBaugrube,
        easyDGMSchnitteFreieSchnitte,
        easyDGMSchnitteQuerprofil,
        easyAMAchsen,
        easyAMStationsgruppierungen,
        easyKM,
        easyOD,
        easyVL,
        easyHB,
        easyBGBaugruben
    }

    #endregion Enums
    #region Fields

    private static SurfaceManagement _instance;
    /// <summary>
    /// Keyed by group; an entry is added on the first hide and never removed, so a group can be
    /// collapsed and restored any number of times.
    /// </summary>
    private Dictionary<LayoutControlGroup, int> storedHeights = new();

    #endregion Fields

    #region Constructors

    private SurfaceManagement() { }

    #endregion Private

    #region Properties

    /// <summary>
    /// Rückgabe der Singleton-Instanz
    /// </summary>
    public static SurfaceManagement _Instance
    {
        // The instance is created on first access and reused afterwards.
        get
        {
            _instance ??= new SurfaceManagement();

            return _instance;
        }
    }

    #endregion Properties

    public ModuleControlPositions _ModuleControlPosition;

    public BasisControlPositions _BasisControlPosition =
        BasisControlPositions.BasisEbenenverwaltung;

    #region Class Functions

    /// <summary>
    /// Example: a visible group of height 120 that becomes Never is stored as 120 and set to 0;
    /// hiding it again keeps the stored 120 rather than overwriting it with 0, and making it
    /// visible restores 120. A group that was never hidden is left unchanged.
    /// </summary>
    public void AdjustLayoutVisibility(LayoutControlGroup group)
    {
        if (group.Visibility == LayoutVisibility.Never)
        {
            // Hide the group and its contents
            if (!storedHeights.ContainsKey(group))
            {
                storedHeights[group] = group.Height;
            }

            group.Height = 0;
        }
        else
        {
            // Restore full height
            if (storedHeights.ContainsKey(group))
            {
                group.Height = storedHeights[group];
            }
        }
    }

    #endregion Class Functions

    #region Classes

    /// <summary>
    /// Hilfsklasse für Funktionen
    /// </summary>
    public static class Functions
    {
        #region Methods

        /// <summary>
        /// DialogResult is set before Close so that a caller which showed the form with ShowDialog
        /// receives Cancel or OK.
        /// </summary>
        public static void CloseParentForm(
            XtraUserControl userControl,
            bool isCancel
                                          )
        {
            if (userControl.Parent is XtraForm)
            {
                if (isCancel)
                {
                    (userControl.Parent as XtraForm).DialogResult = DialogResult.Cancel;
                }
                else
                {
                    (userControl.Parent as XtraForm).DialogResult = DialogResult.OK;
                }

                (userControl.Parent as XtraForm).Close();
            }
        }

        public static void HideParentForm(XtraUserControl userControl)
        {
            if (userControl.Parent is XtraForm)
            {
                (userControl.Parent as XtraForm).Hide();
            }
        }

        public static void ShowParentForm(XtraUserControl userControl)
        {
            if (userControl.Parent is XtraForm)
            {
                (userControl.Parent as XtraForm).Show();
            }
        }

        /// <summary>
        /// Adds 20 to the width and 30 to the height, so 400 by 300 yields a 420 by 330 form; the
        /// final assignment also stops the user from shrinking the form below that size.
        /// </summary>
        public static void ChangeParentFormSize(
            XtraUserControl userControl,
            int width,
            int height
                                               )
        {
            if (userControl.Parent is XtraForm)
            {
                var parentForm = userControl.Parent as XtraForm;

                // have to do this, otherwise the form stays the same size
                parentForm.MinimumSize = new Size(1, 1);

                parentForm.Size = new Size(width + 20, height + 30);

                parentForm.MinimumSize = parentForm.Size;
            }
        }

        #endregion Methods
    }

    #endregion Classes
}
