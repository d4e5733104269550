namespace elleRix.Geometry
{
    /// <summary>
    /// Geometric container representing a text. Provides read only access to its position, direction and content.
    /// </summary>
    public class ElleRixAnnotationText : ILayer
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="pos">point</param>
        /// <param name="dir">normal vector</param>
        /// <param name="text">the actual text content</param>
        /// <param name="layer">name of the layer</param>
        internal ElleRixAnnotationText(ElleRixPoint pos, ElleRixPoint dir, string text, string layer)
        {
            // Stored as given; the direction is held in a point type and is not normalised here.
            _position = pos;
            _dir = dir;
            _text = text;
            _layer = layer;
        }

        /// <summary>
        /// Position of the text.
        /// </summary>
        public ElleRixPoint Position => _position;
        /// <summary>
        /// Normal vector of the text, pointing upwards.
        /// </summary>
        public ElleRixPoint Direction => _dir;
        /// <summary>
        /// The actual text.
        /// </summary>
        public string Text => _text;

        /// <summary>
        /// Virtual so a derived text can resolve its layer differently than the stored name.
        /// </summary>
        public virtual string Layer => _layer;
        
        private ElleRixPoint _position;
        private ElleRixPoint _dir;
        private string _text;
        private string _layer;


    }
}
