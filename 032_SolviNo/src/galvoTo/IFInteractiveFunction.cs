using solsaBex;
using System.Windows.Forms;

namespace galvoTo
{
    /// <summary>
    /// darstellende Klasse für die Definition von 
    /// Funktionen, welche interaktiv die Dialogfenster-Inhalte auslesen.
    /// </summary>
    public interface IFInteractiveFunction
    {
        /// <summary>
        /// Receives the current dialog contents each time the interactive data changes.
        /// </summary>
        void IFUpdateData(InteractiveObjectData data);
    }
}
