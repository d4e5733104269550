namespace telnezo
{
    public static class WrappingIndex
    {
        #region Methods

        /// <summary>
        /// Maps any index into 0..count-1; count 0 throws DivideByZeroException.
        /// </summary>
        public static int GetAdjustedIndex(int index, int count)
        {
            
            // C# % keeps the sign of the dividend, so -1 % 4 is -1; here -1 with count 4 gives 3
            // and -4 gives 0.
            if (index < 0)
            {
                // Implements a Floor rather than Truncate method of calculating the position.
                return (count - ((-index) % count)) % count;
            }

            return index % count;
        }

        #endregion
    }
    
}
