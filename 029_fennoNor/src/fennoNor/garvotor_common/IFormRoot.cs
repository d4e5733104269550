/*
 * Exposes the main Windows Forms window; Threading.TryInvokeOnMainForm marshals calls to it.
 */
namespace fennoNor.garvotor_common
{
    using System.Windows.Forms;

    public interface IFormRoot
    {
        Form Root { get; }
    }
}
