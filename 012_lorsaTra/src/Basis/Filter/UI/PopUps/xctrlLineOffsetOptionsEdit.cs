using static lorsaTra.Basis.Filter.Util.EmbankmentAdapters;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using veltaNia;

namespace lorsaTra.Basis.Filter.UI.PopUps {
    /// <summary>
    /// Provides an editor for line offset options.
    /// </summary>
    /// <typeparam name="T">the derived implementation of <see cref="OptionsAdapter"/></typeparam>
    public partial class xctrlLineOffsetOptionsEdit<T> : xctrlLineOffsetOptions where T : OptionsAdapter {

        /// <summary>
        /// Raised on Apply with a new factory instance that carries the edited parameters, not with
        /// the options passed in.
        /// </summary>
        public event Action<T> ChangesApplied;

        private readonly Func<T> _factory;

        /// <summary>
        /// Instantiates this user control setting default values for <paramref name="options"/> of type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="options">options instance of type <typeparamref name="T"/> holding the currently selected default values</param>
        /// <param name="factory">instance of a class
        /// implementing <see cref="IOffsetObjects"/> used to service events/functions based on the given options
        /// of type <typeparamref name="T"/>, e.g. a datasource binding function provided by those factories would be invoked
        /// after the options have been set.</param>
        private xctrlLineOffsetOptionsEdit(T options, Func<T> factory) : base(options) {
            InitializeComponent();
            SetSelectedOptions(options);
            // The null check runs after InitializeComponent and SetSelectedOptions, so those steps
            // have already run when a null factory throws.
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        private void simpleButtonApply_Click(object sender, EventArgs e) {
            // Each click creates a fresh instance from the factory and copies _options into it.
            // The caller therefore receives a new object.
            T invokedOptions = _factory();
            invokedOptions.SetParameters(_options);
            ChangesApplied?.Invoke(invokedOptions);
        }

        /// <summary>
        /// Tries to invoke the offset options editor for the given <paramref name="options"/> returning
        /// the changes applied by the user as <paramref name="options"/>.
        /// </summary>
        /// <param name="options">the options having their default values applied</param>
        /// <param name="input">the user's changes applied to the given <paramref name="options"/></param>
        /// <param name="factory">the <see cref="IOffsetObjects"/> factory object used to consider the changes</param>
        /// <param name="owner">the owner to be used when opening the options editing window</param>
        /// <returns>if the user applied changes in any way <c>true</c> is returned, otherwise <c>false</c></returns>
        public static bool TryEditOptions(out T options, T input, Func<T> factory, IWin32Window owner = null) {
            using xctrlLineOffsetOptionsEdit<T> editor = new xctrlLineOffsetOptionsEdit<T>(input, factory);
            using garvotorForm frm = new garvotorForm("Grundriss: Linienmodifikation", false, true, editor);

            // applied stays null unless Apply is pressed. Closing the window any other way leaves
            // it null.
            T applied = default;

            // The first Apply stores the result and closes the dialog, so ShowDialog returns.
            editor.ChangesApplied += o => {
                applied = o;
                frm.Close();
            };
            frm.ShowDialog(owner);
            options = applied;
            // T is constrained to OptionsAdapter, so a null comparison is valid. The method
            // returns false when the user closed without applying, or when the factory returned
            // null.
            return options != null;
        }
    }
}
