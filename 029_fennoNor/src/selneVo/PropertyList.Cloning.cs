namespace selneVo
{
    public partial class PropertyList
    {
        /// <summary>
        /// Copies the list with a clone of every entry, nested lists included.
        /// </summary>
        public override PropertyBase CloneBase()
        {
            PropertyList clone = new PropertyList();
            clone.Name = Name;
            clone.Comment = Comment;
            clone.IsActive = IsActive;
            clone.IsFix = IsFix;
            clone.PropertySource = PropertySource;
            foreach (PropertyBase prop in listOfProperties)
            {
                clone.listOfProperties.Add(prop.CloneBase());
            }
            return clone;
        }
    }
}
