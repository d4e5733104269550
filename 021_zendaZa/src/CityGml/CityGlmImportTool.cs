/*
 * Loads a GML file as an XML document and works out its CityGML version from the namespace
 * attributes of the root element. TryLoadXMLFile checks the path and its directory, loads the file
 * with line info and then calls GetVersion. Any failure leaves the document null, the version
 * unknown and a reason in the message. A progress bar is started before the load and stopped in
 * the finally block, so it closes after success, an unknown version or an exception.
 */
using ixderen;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CityGml
{
	/// <summary>
	/// This class holds any general settings or methods for the import of the CityGml files
	/// </summary>
	public static class CityGlmImportTool
	{
		/// <summary>
		/// Tries to read the giving file as an XML document
		/// </summary>
		public static bool TryLoadXMLFile(string filePath, out XDocument file, out GmlVersions version, out string mssg)
		{
			file = null;
			version = GmlVersions.UnKnown;
			mssg = "";
			if (string.IsNullOrWhiteSpace(filePath)) {
				mssg = "No Path for the GML was defined...";
				return false;
			}
			// Path.GetDirectoryName gives an empty string for a bare file name, and
			// Directory.Exists of that is false, so such a path is rejected here.
			if(!Directory.Exists(Path.GetDirectoryName(filePath)))
			{
				mssg = "The directory of the GML File dosn't exist...\n "+ filePath+ "\n Please export the file again";
				return false;
			}
			try {
				baseModuleInterface._Instance.GC.StartProgressBar("import one file: \n" + filePath);
				file = XDocument.Load(filePath, LoadOptions.SetLineInfo);
				version = GetVersion(file);
				if (version == GmlVersions.UnKnown) {
					mssg = "The Version number of the GML File was not defined...";
					file = null;
					return false;
				}

				return true;
			}
			catch (Exception ex) {
				mssg = "Reading an GML file failed due to the Error: \n  " + ex.Message;
				file = null;
				return false;
			}
			finally {
				baseModuleInterface._Instance.GC.StopProgressBar();
			}
		}

		public static GmlVersions GetVersion(XDocument xDocument)
		{
			var result = GmlVersions.UnKnown;
			// Only the root element's attributes are checked, in document order, and the first one
			// matching a known namespace value decides; both the 0.4.0 and the 1.0 namespace map
			// to Version1.
			foreach (var attribute in xDocument.Elements().First().Attributes()) {
				if (attribute.Value == "http://www.citygml.org/citygml/0/4/0") {
					return GmlVersions.Version1;
				}
				if (attribute.Value == "http://www.opengis.net/citygml/1.0") {
					return GmlVersions.Version1;
				}
				if (attribute.Value == "http://www.opengis.net/citygml/2.0") {
					return GmlVersions.Version2;
				}
			}

			return result;
		}
	}
}
