using System.Collections.Generic;

namespace fennoNor.garvotor_List {
	/// <summary>
	/// List whose members a wrapper can hook; implemented by ExpandableList.
	/// </summary>
	public interface IExpandableList<T> : IList<T>, System.Collections.IList {
	}
}
