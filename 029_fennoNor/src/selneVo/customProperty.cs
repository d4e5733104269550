/*
 * Holds one editable property made of a category, name, hint, value, optional editor type, and
 * read-only and visible flags. The constructors fill different subsets of these fields, and plain
 * setters allow changes later. The ExpandableObjectConverter attribute lets designers that use
 * TypeConverter show the object as an expandable node.
 */
using System.Collections;
using System.ComponentModel;

namespace selneVo
{
	///<summary>
	///CustomProperty is a single user settable property.
	///To be used in a CustomPropertyCollection
	///</summary> 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class customProperty : CollectionBase
    {
        /// <summary>
        /// Name, category and hint default to empty strings rather than null, so constructors
        /// without a hint argument leave the hint as "".
        /// </summary>
        private string sName = "";
        private string sCategory = "";
        private string sHint = "";

        /// <summary>
        /// A new property is editable and visible unless a constructor or setter says otherwise.
        /// </summary>
        private bool bReadOnly = false;

        /// <summary>
        /// The value and the editor type stay null until set; only the constructors that take an
        /// editortype fill the editor field.
        /// </summary>
        private object objValue = null;
        private object tEditorType;
        private bool bVisible = true;

        public customProperty()
        {

        }

        /// <summary>
        /// Leaves the hint as "" and the editor type as null.
        /// </summary>
        public customProperty(string sCategory, string sName, object value, bool bReadOnly, bool bVisible)
        {
            this.sCategory = sCategory;
            this.sName = sName;
            this.objValue = value;

            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
        }

        /// <summary>
        /// Same as the five-argument constructor but also sets the hint; the editor type stays
        /// null.
        /// </summary>
        public customProperty(string sCategory, string sName, string sHint, object value, bool bReadOnly, bool bVisible)
        {
            this.sCategory = sCategory;
            this.sName = sName;
            this.sHint = sHint;
            this.objValue = value;

            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
        }

        /// <summary>
        /// New constructor to add an editortype
        /// </summary> 
        public customProperty(string sCategory, string sName, object value, object editortype, bool bReadOnly, bool bVisible)
        {
            this.sCategory = sCategory;
            this.sName = sName;
            this.objValue = value;

            this.tEditorType = editortype;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
        }

        /// <summary>
        /// New constructor to add an editortype
        /// </summary> 
        public customProperty(string sCategory, string sName, string sHint, object value, object editortype, bool bReadOnly, bool bVisible)
        {
            this.sCategory = sCategory;
            this.sName = sName;
            this.sHint = sHint;
            this.objValue = value;

            this.tEditorType = editortype;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
        }

        /// <summary>
        /// Extends the property by an editortype
        /// </summary>
        public object EditorType
        {
            // Stored as a plain object with no type check, so any value the caller passes is kept
            // as is.
            get { return this.tEditorType; }
            set { this.tEditorType = value; }
        }


        /// <summary>
        /// ReadOnly allows you to determine if this property 
        /// can be edited by the user.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.bReadOnly; }
            set { this.bReadOnly = value; }
        }

        public string Name
        {
            get { return this.sName; }
            set { this.sName = value; }
        }

        public string Category
        {
            get { return this.sCategory; }
            set { this.sCategory = value; }
        }

        public string Hint
        {
            get { return this.sHint; }
            set { this.sHint = value; }
        }

        public bool Visible
        {
            get { return this.bVisible; }
            set { this.bVisible = value; }
        }

        public object Value
        {
            get { return objValue; }
            set { objValue = value; }
        }		

        /// <summary>
        /// Empty hook with no body here; derived classes can override it, and nothing in this class
        /// calls it.
        /// </summary>
        public virtual void ValueChanged() { }
    }
}
