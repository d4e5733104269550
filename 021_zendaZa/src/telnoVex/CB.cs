/*
 * Overridable hooks whose base versions return an empty string or do nothing.
 */
namespace telnoVex
{
    public  class CB
    {
        public virtual string GetCurrentModuleName() { return string.Empty; }
        public virtual void CallImportFunction() { }
    }
}
