using caldero;
using System.Collections.Generic;
using System.IO;

namespace gardeZo
{
	/// <summary>
	/// Lädt die FillWords aus der in die Assembly eingebetteten JSON-Ressource
	/// und stellt sie in einem <see cref="FillWordContainer"/> bereit.
	/// </summary>
	public static class FillWordTool
	{
		/// <summary>
		/// Name der eingebetteten JSON-Ressource des FillWord-Containers
		/// </summary>
		private const string JSON_FILENAME = "gardeZo.garvotor_pointcodeLVAllocation.Functions.fill_words.json";

		/// <summary>
		/// Lies die Beispielwörter ein. Hiese sind alle, die im alten Tool noch nicht gecodet sind.
		/// </summary>
		public static bool ReadData(out FillWordContainer container, out string mssg)
		{
			using (Stream stream = System.Reflection.Assembly.GetAssembly(typeof(FillWordContainer)).GetManifestResourceStream(JSON_FILENAME))
			{
				// The resource name must match the embedded manifest name exactly; lookup is
				// case-sensitive.
				if (stream == null)
				{
					mssg = "CommonTools.FillWordTool.MessageErrorResourceNotfound";
					container = null;
					return false;
				}
				using (StreamReader reader = new System.IO.StreamReader(stream))
				{
					// The JSON must be a flat array of strings. A literal null yields a null list,
					// which the container then holds.
					List<string> jsonContent = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(reader.ReadToEnd());
					container = new FillWordContainer(jsonContent);
					mssg = "";
					return true;
				}
			}
		}
	}

	/// <summary>
	/// Utitlitz-Klasse zum Einholen der FillWords
	/// </summary>
	public class FillWordContainer : SerializationInterface
	{
		/// <summary>
        /// R/O interne Wortliste. Zugriff über <see cref="FillWords"/>
        /// </summary>
        private List<string> _fillWords = new List<string>();

        /// <summary>
        /// Ctor
        /// </summary>
        public FillWordContainer()
		{ }

		/// <summary>
		/// Ctor mit Wortliste zum inital spürren der WWörter
		/// </summary>
		public FillWordContainer (List<string> words)
		{
			// The given list is stored, not copied, so later changes by the caller show up in
			// FillWords and AddWord changes the caller's list.
			_fillWords = words;
		}

        /// <summary>
        /// Liste der FillWords.
        /// Die FillWords werden in einer Datei hinterlegt und von der Assembly eingelesen.
        /// </summary>
        public IReadOnlyCollection<string> FillWords => _fillWords.AsReadOnly();

        /// <summary>
        /// Fügt der Liste ein Wort hinzu
        /// </summary>
        public void AddWord(string newWord)
        {
            _fillWords.Add(newWord);
        }

        /// <summary>
        /// Speichern des Containers.
        /// </summary>
		public void DefineSerializationData (SerializationCallback cb)
		{
			cb.HandleVersion (1); 

			// Passed by reference so that reading can replace the list with the deserialized one.
			cb.AddGenericValueListString (ref _fillWords);
			
		}
	}
}
