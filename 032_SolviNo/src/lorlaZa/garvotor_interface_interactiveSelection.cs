using GeometrieManager;


namespace lorlaZa 
{
	public interface garvotor_interface_interactiveSelection
	{
		/// <summary>
		/// Returns the text shown while this object is selected.
		/// </summary>
		string IF_GetSelectionText();

	}

	/// <summary>
	/// the changeText interface is designed to use in references objects that want to descript
	/// the eventhandler MouseMove in an other text when the mouseover is over them
	/// Further this interface gets an string and returns a changed string...in mostly it addes the description
	/// </summary>
    public interface garvotor_interface_interactiveSelectionChangeText
    {
        string IF_SelectionChangeText(string oldtext);

    }


	/// <summary>
	/// for reference objects that the main object is held in an other place
	/// </summary>
    public interface garvotor_interface_interactiveSelectionGetParentObject
    {
        /// <summary>
        /// Returns the object that actually holds the main data.
        /// </summary>
        object IF_GetSelectionParentObject();
    }
}
