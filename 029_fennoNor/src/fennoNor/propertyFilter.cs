/*
 * A fixed property name and value pair. Both are set only through the constructor, which can also
 * store null.
 */
namespace fennoNor
{
    public class propertyFilter
    {
        private string _propertyName = string.Empty;
        private string _propertyValue = string.Empty;

        public propertyFilter(string newName, string newVal)
        {
            _propertyName = newName;
            _propertyValue = newVal;
        }
        public string PropertyName { get => _propertyName;}
        public string PropertyValue { get => _propertyValue;}
    }
}
