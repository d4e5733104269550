namespace lorsaTra
{
    /// <summary>
    /// State of the main window's status ribbon: its point filter follows the project's points.
    /// </summary>
    public class MainFormRibbonStatus
    {
        private readonly MainForm mainForm;

        public MainFormRibbonStatus(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        /// <summary>
        /// The project's points were changed outside the point functions (a project was created or
        /// loaded): the point filters of the status bar are read again from the project.
        /// </summary>
        public void PunkteManuellGeändert()
        {
            mainForm.LoadFilterData();
        }
    }
}
