/*
 * Keeps the program-wide list of import logs in a lazily created singleton, storing each added log
 * as a deep clone. Logs can be searched for the highest point number or the newest object date.
 * The list is exported as JSON, plus a binary copy in the temp folder when it is not empty, and
 * importing replaces it from the JSON file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using caldero;

namespace zendaZa.bridaVo
{
	public class surveyLog : SerializationInterface
	{
		private List<importLog> imports = new List<importLog>();

		private static readonly Lazy<surveyLog> _instance = new Lazy<surveyLog>(() => new surveyLog());

		public static surveyLog _Instance => _instance.Value;

		private surveyLog()
		{
		}

		/// <summary>
		/// An empty list returns false and leaves the argument as it was. Ties go to the earliest
		/// added log, so numbers 5, 9, 9 pick the first 9, and an unset number counts as 0.
		/// </summary>
		public bool HighestPointValueLog(ref garvotor_interface_ImportLog highestImportLog)
		{
			if (imports.Count != 0)
			{
				int maxValue = imports.Max((importLog x) => x.IF_LastImportNumber);
				highestImportLog = imports.FirstOrDefault((importLog x) => x.IF_LastImportNumber == maxValue);
				return true;
			}
			return false;
		}

		public bool NewestObjectDateLog(ref garvotor_interface_ImportLog newstObjectDateLog)
		{
			if (imports.Count != 0)
			{
				// The same rules apply here, with unset dates taking part as the default DateTime.
				DateTime maxValue = imports.Max((importLog x) => x.IF_LastDateObject);
				newstObjectDateLog = imports.FirstOrDefault((importLog x) => x.IF_LastDateObject == maxValue);
				return true;
			}
			return false;
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				cb.AddGenericObjectList(imports);
			}
		}

		public bool AddImportLog(importLog log)
		{
			// The deep clone keeps later changes to the caller's object out of the stored list.
			importLog item = SerializationTool.DeepClone(log);
			imports.Add(item);
			return true;
		}

		public bool ClearLogs()
		{
			imports.Clear();
			return true;
		}

		public IEnumerable<importLog> GetLogs()
		{
			// Returns a new list that holds the stored objects themselves.
			return imports.ToList();
		}

		public bool ExportDataJson()
		{
			// With no entries, an empty list replaces an existing JSON file and no backup is made;
			// without the log folder there is no file to replace, and nothing is written.
			if (imports.Count == 0)
			{
				try
				{
					new SurveyLogJsonTool().exportData(imports.ToList());
				}
				catch (System.IO.DirectoryNotFoundException)
				{
				}
				return true;
			}
			SurveyLogJsonTool surveyLogJsonTool = new SurveyLogJsonTool();
			surveyLogJsonTool.exportData(imports.ToList());
			// Exceptions from the JSON export above propagate; only a failing temp-folder copy is
			// ignored, and the method still returns true.
			try
			{
				string text = caltaBex.projectManagermentInterface._Instance.GetProjectName();
				new SerializationTool().WriteToFile(this, System.IO.Path.GetTempPath() + "garvotor_3/xtAi3" + text + "3kftEf7.aef");
			}
			catch (Exception ex)
			{
				_ = ex;
			}
			return true;
		}

		private bool ImportBackupFile(string filepath)
		{
			SerializationTool serializationTool = new SerializationTool();
			return serializationTool.ReadFromFile(this, filepath, true, false);
		}

		public bool ImportDataJson()
		{
			SurveyLogJsonTool surveyLogJsonTool = new SurveyLogJsonTool();
			try
			{
				List<importLog> imports = new List<importLog>();
				surveyLogJsonTool.importData(ref imports);
				// The list is swapped only after importData returns, so an exception keeps the old
				// logs. With no file, the fresh tool has no data and the list becomes empty.
				this.imports = imports;
				return true;
			}
			catch (Exception ex)
			{
				_ = ex.Message;
				return false;
			}
		}
	}
}
