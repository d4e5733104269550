/*
 * Saves a list of import logs as JSON to a per-project file and loads them back. Both directions
 * build the same path from the project base path, a fixed "3.log/" folder, the project name and a
 * fixed extension. Both go through the garvotor_surveyLog_JSONData held in importLogData.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using caltaBex;

namespace zendaZa.bridaVo
{
	public class SurveyLogJsonTool
	{
		private garvotor_surveyLog_JSONData importLogData;

		private readonly string fileExtention = ".3kftEf7.aef";

		public SurveyLogJsonTool()
		{
		}

		public garvotor_surveyLog_JSONData ImportLogData
		{
			get
			{
				return importLogData;
			}
			set
			{
				importLogData = value;
			}
		}

		public void exportData(List<importLog> imports, string optionalPath = "")
		{
			importLogData = new garvotor_surveyLog_JSONData();
			importLogData.FillData(imports);
			JsonSerializer jsonSerializer = new JsonSerializer();
			// File.CreateText overwrites an existing file and throws DirectoryNotFoundException
			// when the folder is missing.
			using (StreamWriter streamWriter = File.CreateText(createFileNameAndPath()))
			{
				jsonSerializer.Serialize((TextWriter)streamWriter, (object)importLogData);
			}
			List<importLog> list = new List<importLog>();
			importData(ref list);
			int num = imports.Count();
			int num2 = list.Count();
		}

		private string createFilename()
		{
			string path = string.Empty;
			string projectName = projectManagermentInterface._Instance.GetProjectName();
			return path + projectName;
		}

		public void importData(ref List<importLog> imports, string optionalpath = "")
		{
			string text = createFileNameAndPath();
			if (File.Exists(text))
			{
				using (StreamReader streamReader = new StreamReader(text))
				{
					string jLogData = streamReader.ReadToEnd();
					importLogData = JsonConvert.DeserializeObject<garvotor_surveyLog_JSONData>(jLogData);
				}
			}
			// Without a file, whatever importLogData already holds fills the list; while it is
			// null the list is left unchanged.
			importLogData?.GetData(ref imports);
		}

		private string createFileNameAndPath()
		{
			string path = projectManagermentInterface._Instance.IF_GetProjectBasePath();
			string path2 = createFilename();
			// The parts are joined as plain strings, so the base path needs its trailing
			// separator: base "B/" and project "P" give "B/3.log/P" plus the extension.
			return path + "3.log/" + path2 + fileExtention;
		}
	}
}
