/*
 * Holds a view's name and comment, both starting as empty strings, and serializes a version number
 * followed by the name and then the comment; ViewDefinition3D calls this after writing its own
 * fields.
 */
using caldero;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Describes a named view setup
    /// </summary>
    public class ViewDefinitionBase : SerializationInterface
    {
        private string m_name = string.Empty;
        private string m_comment = string.Empty;

        public ViewDefinitionBase()
        {
            ;
        }

        public string Name
        { 
            get { return m_name; } 
            set { m_name = value; }
        }

        public string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }

        /// <summary>
        /// Defines Data Elements to be serialized
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref m_name);
            cb.AddString(ref m_comment);
        }
    }
}
