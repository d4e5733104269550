/*
 * Collects a prefix, a suffix, a start index and a bracket style for numbering names in sequence,
 * and writes each editor change straight into one SequentialRenameOptions instance. GetOptions
 * shows the control in a modal garvotorForm, closes that form when either button raises
 * CloseRequested, and returns the options only after Accept, otherwise null. Callers then pass
 * each running index to GetString to build one name. The setters sit behind a private interface,
 * so outside code can read the options but not change them.
 */
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;
namespace lorsaTra.Basis.Filter.UI.PopUps
{
    /// <summary>
    /// Stellt Funktionen für die sequentielle Umbenennung zur Verfügung.
    /// </summary>
    /// <remarks>
    /// Datum: 21.11.2024
    /// </remarks>
    public partial class xctrlSequentialRename : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Its members are implemented explicitly, so only code inside this control can reach the
        /// setters through a cast.
        /// </summary>
        private interface ISequentialRenameOptions
        {
            Parenthesises Parenthesis { get; }
            string Prefix { get; }
            string Suffix { get; }
            int StartIndex { get; }
            void SetParenthesis(Parenthesises p);
            void SetPrefix(string p);
            void SetSuffix(string s);
            void SetStartIndex(int s);
            string GetString(int currentIndex);
        }

        public enum Parenthesises
        {
            /// <summary>
            /// Keine
            /// </summary>
            [Description("Keine")]
            None,

            /// <summary>
            /// Rund
            /// </summary>
            [Description("Rund")]
            Round,

            /// <summary>
            /// Eckig
            /// </summary>
            [Description("Eckig")]
            Square
        }

        /// <summary>
        /// A new instance starts with StartIndex 1, the None style and null prefix and suffix until
        /// the editor handlers overwrite them.
        /// </summary>
        public sealed class SequentialRenameOptions : ISequentialRenameOptions
        {
            public Parenthesises Parenthesis { get; private set; }

            public string Prefix { get; private set; }

            public string Suffix { get; private set; }

            public int StartIndex { get; private set; }

            public SequentialRenameOptions()
            {
                this.StartIndex = 1;
            }

            void ISequentialRenameOptions.SetParenthesis(Parenthesises p)
            {
                this.Parenthesis = p;
            }

            void ISequentialRenameOptions.SetPrefix(string p)
            {
                this.Prefix = p;
            }

            void ISequentialRenameOptions.SetStartIndex(int s)
            {
                this.StartIndex = s;
            }

            void ISequentialRenameOptions.SetSuffix(string s)
            {
                this.Suffix = s;
            }

            /// <summary>
            /// The result is prefix, then the formatted index, then suffix; a null prefix or suffix
            /// adds nothing because string concatenation treats null as empty. With None, prefix
            /// "Img", suffix "_a" and index 3 the result is "Img3_a". The bracketed styles pass the
            /// index through a format string, and a value outside the enum throws
            /// ArgumentException.
            /// </summary>
            public string GetString(int currentIndex)
            {
                string count_v = null;

                switch (this.Parenthesis)
                {
                    case Parenthesises.None:
                        count_v = currentIndex.ToString();
                        break;
                    case Parenthesises.Round:
                        count_v = string.Format(c46c92f20195decacad3f1b9a4ae0ad12(613842), currentIndex);
                        break;
                    case Parenthesises.Square:
                        count_v = string.Format(c46c92f20195decacad3f1b9a4ae0ad12(769465), currentIndex);
                        break;
                    default:
                        throw new ArgumentException(c46c92f20195decacad3f1b9a4ae0ad12(769476));
                }

                return this.Prefix + count_v + this.Suffix;
            }
        }

        /// <summary>
        /// Both buttons raise this same event, so the host only closes the window and reads
        /// Accepted afterwards.
        /// </summary>
        private event Action _CloseRequested;

        public event Action CloseRequested
        {
            add { this._CloseRequested += value; }
            remove { this._CloseRequested -= value; }
        }

        /// <summary>
        /// Created once in the constructor and updated live by the handlers below; GetOptions
        /// returns this very instance.
        /// </summary>
        public SequentialRenameOptions Options { get; }

        public bool Accepted { get; private set; }

        public xctrlSequentialRename()
        {
            InitializeComponent();

            this.Options = new SequentialRenameOptions();

            // Shows the default start index 1 in the masked int editor.
            this.textEditStartIndex.EditValue = this.Options.StartIndex;

            // Every enum value becomes an item; the two display-text handlers show its Description
            // text instead of the member name.
            this.comboBoxEditPara.Properties.Items.AddRange(Enum.GetValues(typeof(Parenthesises)).Cast<Parenthesises>().ToArray());
            this.comboBoxEditPara.EditValue = Parenthesises.Round;
        }

        private void comboBoxEditPara_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Enum values show the Description read through GetAttribute; any other value shows
            // its ToString, and null yields null text.
            var p = e.Value as Enum;
            e.DisplayText = p != null ? p.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
        }

        private void comboBoxEditPara_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            var p = e.Value as Enum;
            e.DisplayText = p != null ? p.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
        }

        private void textEditNamePrefix_EditValueChanged(object sender, EventArgs e)
        {
            ((ISequentialRenameOptions)this.Options).SetPrefix(this.textEditNamePrefix.Text);
        }

        private void textEditNameSuffix_EditValueChanged(object sender, EventArgs e)
        {
            ((ISequentialRenameOptions)this.Options).SetSuffix(this.textEditNameSuffix.Text);
        }

        private void textEditStartIndex_EditValueChanged(object sender, EventArgs e)
        {
            ((ISequentialRenameOptions)this.Options).SetStartIndex((int)this.textEditStartIndex.EditValue);
        }

        private void comboBoxEditPara_EditValueChanged(object sender, EventArgs e)
        {
            ((ISequentialRenameOptions)this.Options).SetParenthesis((Parenthesises)this.comboBoxEditPara.EditValue);
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // Set before the event is raised, so the flag is final by the time the hosting dialog
            // returns.
            this.Accepted = true;
            this._CloseRequested?.Invoke();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Accepted = false;
            this._CloseRequested?.Invoke();
        }

        /// <summary>
        /// Ermittelt die Parameter für die sequentielle Umbenennung.
        /// </summary>
        public static SequentialRenameOptions GetOptions(IWin32Window owner = null)
        {
            // Disposing the control and the form on leaving does not affect the returned options,
            // which is a plain object held by reference.
            using (var ctrl = new xctrlSequentialRename())
            using (var frm = new garvotorForm(c46c92f20195decacad3f1b9a4ae0ad12(719095), false, true, ctrl) { TopMost = owner == null })
            {
                // Wired before ShowDialog so that either button ends the modal loop.
                ctrl.CloseRequested += frm.Close;
                var dr = frm.ShowDialog(owner);
                // The dialog result is not used; only Accepted decides, so closing the window any
                // other way leaves it false and returns null.
                return ctrl.Accepted ? ctrl.Options : null;
            }
        }
    }
}
