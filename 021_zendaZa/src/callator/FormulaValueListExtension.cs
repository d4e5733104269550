/*
 * Adds an index-based write to List<T>: an index at or past Count appends (Count 2, index 5 stores
 * the value at 2), any smaller index overwrites that slot.
 */
namespace callator {
    internal static class FormulaValueListExtension {

        public static void AddFormulaValue<T>(this System.Collections.Generic.List<T> valueList, int index, T value) {
            if (valueList.Count <= index) {
                valueList.Add(value);
            }else {
                valueList[index] = value;
            }
        }
    }
}
