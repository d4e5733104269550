/*
 * Reports whether a double is finite: NaN and either infinity return false.
 */
namespace fennoNor.mitaZo {
	public static class DataTool {
		public static bool CheckValueValid(double value) {
			if (double.IsNaN(value)) {
				return false;
			}

			if (double.IsInfinity(value)) {
				return false;
			}

			return true;
		}
	}
}
