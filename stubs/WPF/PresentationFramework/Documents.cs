// Stand-in for WPF's PresentationFramework (the WPF controls of the renderer) under Mono: types keep values,
// nothing is drawn. Adorners keep their element; since nothing is shown, no element has an adorner layer.
namespace System.Windows.Documents
{
    public abstract class Adorner : FrameworkElement
    {
        protected Adorner(UIElement adornedElement)
        {
            AdornedElement = adornedElement;
        }

        public UIElement AdornedElement { get; }
    }

    public class AdornerLayer : FrameworkElement
    {
        private readonly System.Collections.Generic.List<Adorner> adorners = new System.Collections.Generic.List<Adorner>();

        /// <summary>Nothing is shown, so no visual lies under an adorner decorator: as in WPF then, null.</summary>
        public static AdornerLayer GetAdornerLayer(Media.Visual visual) => null;

        public void Add(Adorner adorner) => adorners.Add(adorner);

        public void Remove(Adorner adorner) => adorners.Remove(adorner);
    }
}
