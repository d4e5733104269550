using System.IO;

namespace zendaZa.RestAPIs.OAuth2.B2C
{
	/// <summary>
	/// Form of an IFC model upload: the file travels in the multipart field named File.
	/// </summary>
	public sealed class IFCBimModels
	{
		public FileInfo File { get; set; }
	}
}
