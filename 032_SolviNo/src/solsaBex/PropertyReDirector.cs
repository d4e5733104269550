/*
 * Wraps one value of T and reports through HasData whether that value is non-null. The
 * parameterless constructor leaves default(T).
 */
namespace solsaBex
{
    public class PropertyReDirector<T>:isl_interface_PropertyRedirect<T>
    { 
        private T _propertyView;

        public PropertyReDirector()
        {
            
        }
        public PropertyReDirector(T propertyView)
        {
           _propertyView= propertyView;
        }

        public bool HasData
        {
            get
            {
                // For a non-nullable value type this is always true, for example with int 0.
                return _propertyView != null;
            }
        }

        public T GetOwnPropertyView()
        {
            return _propertyView;
        }
    }
}
