using solsaBex;

namespace zendaZa.RestAPIs.OAuth2.B2C
{
	/// <summary>
	/// Where files exchanged with the BRZ server are kept: the folder of the current project.
	/// </summary>
	public static class ProjectUpload
	{
		public static string BaseMainPath => InterfaceProjectManagement.Instance.IF_GetProjectBasePath();
	}
}
