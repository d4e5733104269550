/*
 * Turns objects that implement SerializationInterface into a binary stream and back, for files,
 * file streams and memory streams. Every stream starts with a header string from the callback CB,
 * and on reading it is checked against the running assembly's version before CB reads the body. CB
 * does the per-object work and calls back into this tool through CurrentTool, for example to turn
 * stored type names into types with GetTypeObject. That lookup first tries the name as stored,
 * then the assembly-name and type-name translation tables, then the TypeParser identity map, and
 * caches each hit. The Simple variants skip the header, so bytes from GetBytes can only be read
 * back with ReadFromStreamSimple.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using fenreNo;
using System.IO;
using System.Linq;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.caldero;
namespace caldero
{
	public class SerializationTool
	{
		/// <summary>
		/// Does the actual object encoding and error reporting; each entry point sets
		/// CB.CurrentTool to this instance before handing over, so one callback is always tied to
		/// the tool that last used it.
		/// </summary>
		private SerializationCallback CB = new SerializationCallbackBinarySimple();
		/// <summary>
		/// Set only after the translation tables are fully built, so the tables are built at most
		/// once per instance.
		/// </summary>
		private bool IsTypeTranslatorReady;
		/// <summary>
		/// Starts as SerializationModeUndefined on a new instance and is switched by the write and
		/// read entry points before CB runs, so CB can tell which direction it is serving.
		/// </summary>
		public SerializationModeDef CurrentMode;
		private string currentAssemblyName = string.Empty;
		/// <summary>
		/// Used only in the text of error messages; set by the file-based read and write methods.
		/// </summary>
		private string currentFilePath = string.Empty;
		/// <summary>
		/// Stays null until a header with a version marker has been read by CheckReaderAndVersion.
		/// </summary>
		private Version currentFileVersion;
		private Version currentAssemblyVersion;
		/// <summary>
		/// Cache of resolved types, keyed both by the name as stored and by its translated form, so
		/// a repeated name skips the lookups.
		/// </summary>
		private Dictionary<string, Type> TypeDictionary = new Dictionary<string, Type>();
		/// <summary>
		/// Maps a stored assembly name to the assembly that now holds the type; used when a stored
		/// name has exactly one comma.
		/// </summary>
		private Dictionary<string, string> TranslationAssemblyName = new Dictionary<string, string>();
		/// <summary>
		/// Maps whole stored type strings, including generic arguments, to their current
		/// assembly-qualified form.
		/// </summary>
		private Dictionary<string, string> TranslationTypeName = new Dictionary<string, string>();

		// Advanced type translation via TypeIdentity
		private IReadOnlyDictionary<TypeParser.TypeIdentity, Type> _advancedTypeTranslationMap;

		public enum SerializationModeDef
		{
			SerializationModeUndefined = 0,
			SerializationModeRead = 1,
			SerializationModeWrite = 2
		}

		/// <summary>
		/// Round-trips the source through SerializationContainer's own memory stream and hands back
		/// the object found at index 0 after reading. Returns null when either the write or the
		/// read reports failure.
		/// </summary>
		public static SerializationInterface DeepClone(SerializationInterface sourcobj)
		{
			SerializationContainer serializationContainer = new SerializationContainer();
			serializationContainer.AddObject(sourcobj);
			if (serializationContainer.WriteToMemoryStream())
			{
				serializationContainer.Clear();
				if (serializationContainer.ReadFromMemoryStream())
				{
					return serializationContainer.GetObject(0);
				}
			}
			return null;
		}

		/// <summary>
		/// Casts the result of the non-generic overload back to T; a null result passes through as
		/// null for reference types.
		/// </summary>
		public static T DeepClone<T>(T source) where T : SerializationInterface
			=> (T)DeepClone((SerializationInterface)source);

		/// <summary>
		/// Unlike DeepClone, fills an existing target object instead of creating a new one; both
		/// halves use fresh tools, so header and version check apply as for a file.
		/// </summary>
		public static void DeepCopyInsideFromTo(SerializationInterface sourcobj, SerializationInterface targetobj)
		{
			MemoryStream outStream = new MemoryStream();
			DeepCopyWriteToMemoryStream(sourcobj, outStream);
			DeepCopyReadFromMemoryStream(targetobj, outStream);
		}

		/// <summary>
		/// The success flag is not checked, so a failed write leaves the stream partly written or
		/// empty without notice.
		/// </summary>
		public static void DeepCopyWriteToMemoryStream(SerializationInterface sourcobj, MemoryStream InternalMemoryStream)
		{
			SerializationTool serializationTool = new SerializationTool();
			bool flag = serializationTool.WriteToMemoryStream(sourcobj, InternalMemoryStream);
		}

		public static void DeepCopyReadFromMemoryStream(SerializationInterface targetobj, MemoryStream InternalMemoryStream)
		{
			// Writing leaves the position at the end of the data, so the stream is rewound before
			// the header is read; without it the first ReadString would hit end of stream.
			long position = InternalMemoryStream.Seek(0L, SeekOrigin.Begin);
			SerializationTool serializationTool = new SerializationTool();
			bool flag = serializationTool.ReadFromMemoryStream(targetobj, InternalMemoryStream);
		}

		/// <summary>
		/// FileMode.Create creates the file or truncates an existing one. Any failure is reported
		/// through CB with the shutdown flag set, and false is returned if control comes back.
		/// </summary>
		public bool WriteToFile(SerializationInterface obj, string filepath)
		{
			try
			{
				currentFilePath = filepath;
				using (BinaryWriter writer = new BinaryWriter((Stream)File.Open(filepath, FileMode.Create)))
				{
					WriteToStream(obj, writer);
					writer.Flush();
				}
				return true;
			}
			catch
			{
				CB.DisplayErrorMessage("Error opening file " + filepath, "Error", shutDownApplication: true);
			}
			return false;
		}

		/// <summary>
		/// Writes into a stream the caller already holds, so the file stays locked against others
		/// during the write.
		/// </summary>
		public bool WriteToFileWithExclusiveAccess(SerializationInterface obj, FileStream fileStream)
		{
			try
			{
				currentFilePath = fileStream.Name;
				// Disposing the BinaryWriter also closes the caller's FileStream, so the stream
				// cannot be used after this call.
				using (BinaryWriter Writer = new BinaryWriter((Stream)fileStream))
				{
					// Truncates first, so a shorter new content leaves no stale bytes from the old
					// file after it.
					fileStream.SetLength(0);
					WriteToStream(obj, Writer);
					Writer.Flush();
				}
				return true;
			}
			catch
			{
				CB.DisplayErrorMessage("Error opening file " + fileStream.Name, "Error", shutDownApplication: true);
			}
			return false;
		}

		/// <summary>
		/// The writer is not disposed, so the memory stream stays open for the caller; any
		/// exception is swallowed and gives false.
		/// </summary>
		public bool WriteToMemoryStream(SerializationInterface obj, MemoryStream memstream)
		{
			try
			{
				BinaryWriter Writer = new BinaryWriter((Stream)memstream);
				WriteToStream(obj, Writer);
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Writes the header string from CB as a length-prefixed string, then the body;
		/// ReadFromStream expects exactly this layout.
		/// </summary>
		public void WriteToStream(SerializationInterface obj, BinaryWriter Writer)
		{
			CurrentMode = SerializationModeDef.SerializationModeWrite;
			CB.CurrentTool = this;
			Writer.Write(CB.GetConnectionString());
			CB.WriteToStream(obj, Writer);
		}

		/// <summary>
		/// Same as WriteToStream but without the header, so the output must be read with
		/// ReadFromStreamSimple.
		/// </summary>
		public void WriteToStreamSimple(SerializationInterface obj, BinaryWriter Writer)
		{
			CurrentMode = SerializationModeDef.SerializationModeWrite;
			CB.CurrentTool = this;
			CB.WriteToStream(obj, Writer);
		}

		/// <summary>
		/// Reads the file version (AssemblyName and Major.Minor.Build) from a file.
		/// Returns "$Version-Major.Minor.Build" or string.Empty if not present.
		/// Should be called before ReadFromFile to obtain the file version.
		/// </summary>
		public string GetVersionForDisplayFromFile(string filepath)
		{
			// Stays empty when the header has no version marker. The file is opened read-only but
			// allows other handles to read and write; a missing file makes File.Open throw, as
			// nothing here catches it.
			string foundVersionString = string.Empty;
			BinaryReader Reader = null;
			using (Reader = new BinaryReader((Stream)File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				string Connection = Reader.ReadString();
				if (Connection.IndexOf("$Version") != -1)
				{
					// get version string
					foundVersionString = Connection.Substring(Connection.IndexOf("$Version") + 3);
					// cut of everything but digits and the dot
					while (!char.IsDigit(foundVersionString[foundVersionString.Length - 1]) && foundVersionString[foundVersionString.Length - 1] != '.')
					{
						foundVersionString = foundVersionString.Substring(0, foundVersionString.Length - 2);
					}
					// cut off the dot if it exists
					if (foundVersionString[foundVersionString.Length - 1] == '.')
						foundVersionString = foundVersionString.Substring(0, foundVersionString.Length - 1);
				}
			}
			return foundVersionString;
		}

		/// <summary>
		/// If there is no error, the data have been serialized correctly and the result is true.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="filepath"></param>
		/// <returns>True if successful</returns>
		public bool ReadFromFile(SerializationInterface obj, string filepath, bool showErrorMessage = true, bool shutDownOnError = false)
		{
			try
			{
				if (FileExistsAndNotEmpty(filepath))
				{
					currentFilePath = filepath;
					BinaryReader Reader = null;

					using (Reader = new BinaryReader((Stream)File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					{
						if (ReadFromStream(obj, Reader, showErrorMessage, shutDownOnError))
						{
							// The result of the end-of-data check does not change the return
							// value, so leftover bytes still count as a successful read.
							CheckReadyReadyOnEOF(Reader, filepath, CB);
							return true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (showErrorMessage)
				{
					CB.DisplayErrorMessage("error opening file " + ex.Message, "error", shutDownApplication: true);
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps an empty file from reaching ReadString, which would throw at end of stream.
		/// </summary>
		private bool FileExistsAndNotEmpty(string filepath)
		{
			var exists = File.Exists(filepath);
			if (exists)
			{
				var fileInfo = new FileInfo(filepath);
				return fileInfo.Length != 0;
			}
			return false;
		}

		/// <summary>
		/// If there is no error, the data have been serialized correctly and the result is true.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="fileStream"></param>
		/// <returns>True if successful.</returns>
		public bool ReadFromFile(SerializationInterface obj, FileStream fileStream, bool showErrorMessage = true, bool shutDownOnError = false)
		{
			try
			{
				currentFilePath = fileStream.Name;
				BinaryReader Reader = null;
				Reader = new BinaryReader((Stream)fileStream);
				if (ReadFromStream(obj, Reader, showErrorMessage, shutDownOnError))
				{
					CheckReadyReadyOnEOF(Reader, fileStream.Name, CB);
					return true;
				}
			}
			catch (Exception ex)
			{
				CB.DisplayErrorMessage("error opening file " + ex.Message, "error", shutDownApplication: true);
			}
			return false;
		}

		/// <summary>
		/// The stream is not rewound here; the caller must position it at the header first, as
		/// DeepCopyReadFromMemoryStream does. Exceptions are swallowed and give false.
		/// </summary>
		public bool ReadFromMemoryStream(SerializationInterface obj, MemoryStream memstream)
		{
			try
			{
				BinaryReader Reader = new BinaryReader((Stream)memstream);
				if (ReadFromStream(obj, Reader, showErrorMessage: true))
				{
					CheckReadyReadyOnEOF(Reader, "MemoryStream", CB);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// If there is no error, the data have been serialized correctly and the result is true.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="Reader"></param>
		/// <returns>True if successful</returns>
		public bool ReadFromStream(SerializationInterface obj, BinaryReader Reader, bool showErrorMessage = true, bool shutDownOnError = false)
		{
			CurrentMode = SerializationModeDef.SerializationModeRead;
			CB.CurrentTool = this;
			string connection = Reader.ReadString();
			if (CheckReaderAndVersion(connection))
			{
				CB.ReadFromStream(obj, Reader, showErrorMessage, shutDownOnError);
				return true;
			}
			// Reached only when a version marker was found and the file version is newer than the
			// assembly, for example file 2.1 against assembly 2.0, so both version fields are set.
			// The message is used only when shutDownOnError is true; otherwise the caller just
			// gets false.
			string errMessage = "Incompatible file version. File: " + currentFilePath + " " + currentFileVersion.ToString() + ", assembly " + this.currentAssemblyVersion.ToString() + "." +
				Environment.NewLine + Environment.NewLine + "implemented by GARVOTOR GmbH " + currentAssemblyName + ".";
			if (shutDownOnError) CB.ShutDownApplication(errMessage);
			return false;
		}

		/// <summary>
		/// Reads the version from a serialized file and compares a minimal Major.Minor.Revision with the current application
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns> True if reading was successful and Assembly Version of current application is larger or equal than the version in the file</returns>
		public static bool CheckFileVersionValid(string filepath, out string message)
		{
			message = string.Empty;
			try
			{
				if (File.Exists(filepath))
				{
					BinaryReader Reader = null;
					using (Reader = new BinaryReader((Stream)File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					{
						string connection = Reader.ReadString();
						return CheckVersionString(connection, filepath, out message);

					}
				}
				else message = "Incompatible file version. File: " + filepath + " could not be opened.";
			}
			catch (Exception ex)
			{
				MessageInterface.Instance.ShowMessageBox("error opening file " + ex.Message, "error");
			}
			return false;
		}
		/// <summary>
		/// Checks only the file version, not the name.
		/// if there is no matching file version, the application must not read this file.
		/// </summary>
		private bool CheckReaderAndVersion(string connection)
		{
			// A header starting with "$File" skips the version check entirely.
			if (connection.StartsWith("$File"))
				return true;
			int foundIndex = connection.LastIndexOf("$Version");
			// The marker must appear after at least one leading character; with no marker the
			// header is accepted. Every 'v' in the tail is removed, so a tail "v1.2.3" becomes
			// "1.2.3" before parsing; a tail that Version cannot parse throws.
			if (foundIndex > 0)
			{
				string sversion = connection.Substring(foundIndex + "$Version".Length);
				sversion = sversion.Replace("v", "");
				currentFileVersion = new Version(sversion);
				currentAssemblyVersion = SerializationTool.GetStartAssemblyVersion();
				currentAssemblyName = SerializationTool.GetStartAssemblyName();
				// Equal versions pass, so a file written by the same build is always readable; for
				// example assembly 3.0.0 reads a 2.5.1 file but not a 3.1 file.
				if (currentAssemblyVersion >= currentFileVersion)
					return true;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the version in the connection string against the version of the current application.
		/// </summary>
		private static bool CheckVersionString(string connection, string filepath, out string message)
		{
			message = string.Empty;
			if (connection.StartsWith("$File"))
				return true;
			int foundIndex = connection.LastIndexOf("$Version");
			if (foundIndex > 0)
			{
				Version fileVersion = new Version(connection.Substring(foundIndex + "$Version".Length).Replace("v", ""));
				Version assemblyVersion = SerializationTool.GetStartAssemblyVersion();
				if (assemblyVersion >= fileVersion)
					return true;
				message = "Incompatible file version. File: " + filepath + " " + fileVersion.ToString() + " is newer than assembly " + assemblyVersion.ToString() + ".";
				return false;
			}
			return false;
		}

		/// <summary>
		/// GetEntryAssembly can return null, for example when managed code is started from an
		/// unmanaged host; then the assembly containing this class supplies the version.
		/// </summary>
		public static Version GetStartAssemblyVersion()
		{
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			return entryAssembly?.GetName()?.Version ?? Assembly.GetExecutingAssembly().GetName().Version;
		}

		/// <summary>
		/// Same fallback as GetStartAssemblyVersion, so the name in messages and the version
		/// checked against always come from the same assembly.
		/// </summary>
		public static string GetStartAssemblyName()
		{
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			return entryAssembly?.GetName()?.Name ?? Assembly.GetExecutingAssembly().GetName().Name;
		}

		/// <summary>
		/// Checks if the there are no unread bytes left in the file.
		/// </summary>
		/// <param name="Reader"></param>
		/// <param name="filepath"></param>
		/// <param name="CB"></param>
		/// <returns>Returns true when there are no bytes left, returns false when there are bytes left</returns>
		/// <remarks>The method assumes, that the bytes in the file are aligned, saved and read in the same order. Otherwise no further assumptions can be made about whether the file
		/// is saved and read correctly.</remarks>
		public static bool CheckReadyReadyOnEOF(BinaryReader Reader, string filepath, SerializationCallback CB)
		{
			// Comparing the stream position with the length of the file
			if (Reader.BaseStream.Position == Reader.BaseStream.Length)
				return true;
			// Bytes left in the file
			if (fennoNor.fenreNo.BetaINI.FileExists()) CB.DisplayErrorMessage("Unverarbeitete Daten bei Datei" + filepath, "warning", shutDownApplication: true);
			return false;
		}

		public System.Version CurrentFileVersion
		{
			get
			{
				return currentFileVersion;
			}
		}

		/// <summary>
		/// Reads a body written by WriteToStreamSimple: no header and no version check, and errors
		/// shown but not shutting down.
		/// </summary>
		public void ReadFromStreamSimple(SerializationInterface obj, BinaryReader Reader)
		{
			CurrentMode = SerializationModeDef.SerializationModeRead;
			CB.CurrentTool = this;
			CB.ReadFromStream(obj, Reader, true, shutDownOnError: false);
		}

		public string GetTypeString(object obj)
		{
			Type type = obj.GetType();
			return type.FullName + "," + type.Assembly.FullName.Substring(0, type.Assembly.FullName.IndexOf(','));
		}

		private void CheckAndInitTypeTranslator()
		{
			if (IsTypeTranslatorReady) return;

			// Clearing first lets a retry after an exception half-way through rebuild the tables,
			// since Dictionary.Add would throw on keys left from the failed attempt. Keys must be
			// unique for the same reason.
			TranslationAssemblyName.Clear();
			TranslationTypeName.Clear();
			string garvotor_drawing = "garvotor_drawing";
			string fenreNo = "fenreNo";
			string garvotor_addCommon = "fennoNor";
			TranslationAssemblyName.Add("backup_V3.1.2_5_Nov_2020_4.4", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_4_4", garvotor_drawing);
			TranslationAssemblyName.Add("Version_5_9_2_x", garvotor_drawing);
			TranslationAssemblyName.Add("Version_5_9", garvotor_drawing);
			TranslationAssemblyName.Add("Version_5_9_3_0", garvotor_drawing);
			TranslationAssemblyName.Add("Version_5_9_4_0", fenreNo);
			TranslationAssemblyName.Add("fenreNo_fenreNo", fenreNo);
			TranslationAssemblyName.Add("Version_02_00", fenreNo);
			TranslationAssemblyName.Add("Version_5_9_5_0", fenreNo);
			TranslationAssemblyName.Add("Version_5_9_6_0", fenreNo);
			TranslationAssemblyName.Add("Version_5_9_7_0", fenreNo);
			TranslationAssemblyName.Add("Version_6_1_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_6_2_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_6_5_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_7_0_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_02_01", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_03_00_2015_02_03", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_3_3_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_4_0_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_5_0_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_8_2_0_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_5_9_2_3", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_5_9_8_0", garvotor_addCommon);
			TranslationAssemblyName.Add("Version_5_9_8_1", garvotor_addCommon);
			string garvotor_multilingual = "garvotor_multilingual";
			TranslationAssemblyName.Add("garvotor_multilingual_Version_6_5_0_0", garvotor_multilingual);
			string garvotor_recipe = "garvotor_recipe";
			TranslationAssemblyName.Add("garvotor_recipe_Version_5_9", garvotor_recipe);
			TranslationAssemblyName.Add("garvotor_recipe_Version_6_2_0_0", garvotor_recipe);
			string garvotor_filesystem = "garvotor_filesystem";
			TranslationAssemblyName.Add("garvotor_filesystem_Version_5_9_4_0", garvotor_filesystem);
			TranslationAssemblyName.Add("garvotor_filesystem_Version_5_9_5_0", garvotor_filesystem);
			TranslationAssemblyName.Add("garvotor_filesystem_Version_6_1_0_0", garvotor_filesystem);
			TranslationAssemblyName.Add("garvotor_filesystem_Version_6_5_0_0", garvotor_filesystem);
			string garvotor_plugins = "garvotor_PlugIns";
			TranslationAssemblyName.Add("garvotor_PlugIns_Version_5_9_5_0", garvotor_plugins);
			string garvotor_materialbearbeitung = "garvotor_materialbearbeitung";
			TranslationAssemblyName.Add("garvotor_materialbearbeitung_Version_5_9_5_0", garvotor_materialbearbeitung);
			TranslationAssemblyName.Add("garvotor_materialbearbeitung_Version_6_1_0_0", garvotor_materialbearbeitung);
			TranslationAssemblyName.Add("garvotor_materialbearbeitung_Version_6_2_0_0", garvotor_materialbearbeitung);
			TranslationAssemblyName.Add("garvotor_materialbearbeitung_Version_6_5_0_0", garvotor_materialbearbeitung);
			TranslationAssemblyName.Add("garvotor_materialbearbeitung_Version_7_0_0_0", garvotor_materialbearbeitung);
			string garvotor_unknown = "garvotor_unknown";
			TranslationAssemblyName.Add("garvotor_unknown_Version_5_9_7_0", garvotor_unknown);
			string garvotor_kaltformen = "garvotor_kaltformen";
			TranslationAssemblyName.Add("garvotor_kaltformen_Version_6_2_0_0", garvotor_kaltformen);
			TranslationAssemblyName.Add("garvotor_kaltformen_Version_6_5_0_0", garvotor_kaltformen);
			string garvotor_dataformgenerator = "garvotor_dataformgenerator";
			TranslationAssemblyName.Add("Version_7_0_0_5", garvotor_dataformgenerator);

			TranslationTypeName.Add("BasicMultiChannelArray`1[[garvotor_artikel.BasicMultiChannelArrayComponent, fennoNor, Version=3.1.2.61, Culture=neutral, PublicKeyToken=null]]",
				"garvotor_artikel.BasicMultiChannelArray`1[[garvotor_artikel.BasicMultiChannelArrayComponent, garvotor_artikel, Version=7.0.0.0, Culture=neutral, PublicKeyToken=null]]");
			TranslationTypeName.Add("List`1[[garvotor_unknown.EditablePath, garvotor_CoordinateAndOrientation, Version=3.1.2.45, Culture=neutral, PublicKeyToken=null]]", "System.Collections.Generic.List`1[[garvotor_unknown.EditablePath, garvotor_CoordinateAndOrientation, Version=7.0.0.0, Culture=neutral, PublicKeyToken=null]]");
			TranslationTypeName.Add("TriangleMesh;tallelin_3dCore, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null", "tallelin_3dCore." +
				"TriangleMesh, tallelin_3dCore, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null");
			TranslationTypeName.Add("List`1[[tallelin_3dCore.TriangleMesh, tallelin_3dCore.TriangleMesh;tallelin_3dCore, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null]]",
				"System.Collections.Generic.List`1[[tallelin_3dCore.TriangleMesh, tallelin_3dCore, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null]]");
			TranslationTypeName.Add("List`1[[garvotor_recipe.ProcessAttribute, garvotor_fileHandling, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null]]", "" +
				"System.Collections.Generic.List`1[[garvotor_recipe.ProcessAttribute, garvotor_recipe, Version=7.0.0.5, Culture=neutral, PublicKeyToken=null]]");


			// Advanced type translation - use TypeParser for complex generic type parsing
			// Custom mappings via [TypeAlias] for runtime rewrites
			var advancedTranslationMap = TypeParser.GetTypeTranslationsByNames<TypeAliasAttribute>(
				new[] { "tallelin_systemBase.GeometricRepresentationsSimplePart`2,tallelin_systemBase" });
			foreach (var (oldTypeName, newTypeName) in TranslationTypeName)
			{
				var parts = oldTypeName.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				// Only keys that split into exactly one type part and one assembly part are used;
				// all others are skipped.
				if (parts.Length != 2) continue;

				var typeIdentity = TypeParser.ResolveIdentity(parts[0]).WithAssembly(parts[1]);
				// Entries whose target type cannot be loaded are skipped, as GetType is told not
				// to throw.
				var resolvedNewType = Type.GetType(newTypeName, throwOnError: false);
				var newType = resolvedNewType == null ? null : System.Reflection.IntrospectionExtensions.GetTypeInfo(resolvedNewType);
				if (newType != null)
				{
					if (!advancedTranslationMap.ContainsKey(typeIdentity))
					{
						advancedTranslationMap.Add(typeIdentity, newType);
					}
				}
			}
			_advancedTypeTranslationMap = advancedTranslationMap;

			IsTypeTranslatorReady = true;
		}

		/// <summary>
		/// Only a name with exactly one comma is translated. A known old assembly replaces the
		/// assembly part, for example "Ns.Item,Version_4_4" becomes "Ns.Item,garvotor_drawing". An
		/// unknown one is reported through CB. Any other name comes back unchanged.
		/// </summary>
		private string TranslateTypeName(string oldtypename)
		{
			string result = oldtypename;
			List<string> splitString = oldtypename.Split(',').ToList();
			if (splitString.Count == 2)
			{
				string typeName = splitString[0];
				string assemblyName = splitString[1];
				if (TranslationAssemblyName.ContainsKey(assemblyName))
				{
					string newAssemblyName = TranslationAssemblyName[assemblyName];
					result = typeName + "," + newAssemblyName;
				}
				else if (TranslationTypeName.ContainsKey(oldtypename))
				{
					result = TranslationTypeName[oldtypename];
				}
				else
				{
					CB.ThrowAbortExceptionOrShutDown("TypeTranslation is missing for " + oldtypename);
				}
			}
			return result;
		}

		/// <summary>
		/// Resolves a type string using the advanced TypeParser system.
		/// Tries to resolve via [TypeAlias] attributes first, then simple translation.
		/// </summary>
		/// <param name="typeString">The type string to resolve (e.g., "System.Collections.Generic.List`1[[MyType, MyAssembly]]")</param>
		/// <returns>The resolved Type, or null if resolution fails</returns>
		private Type ResolveTypeStringAdvanced(string typeString)
		{
			// Parses the full string into an identity and looks it up in the map built by
			// CheckAndInitTypeTranslator, so it depends on that method having run first.
			var identity = TypeParser.ParseTypeString(typeString);
			if (identity.TryResolveType(_advancedTypeTranslationMap, out Type resolvedType))
			{
				return resolvedType;
			}
			return null;
		}

		/// <summary>
		/// Lookup order: cache, the name as stored, the translated name, then the advanced map. A
		/// type found only after translation is cached under both names, so later lookups of either
		/// string hit the cache.
		/// </summary>
		public Type GetTypeObject(string typename)
		{
			Type type = null;
			CheckAndInitTypeTranslator();
			if (TypeDictionary.ContainsKey(typename))
			{
				type = TypeDictionary[typename];
			}
			else
			{
				type = Type.GetType(typename);
				if (type == null)
				{
					string translatedTypeName = TranslateTypeName(typename);
					type = Type.GetType(translatedTypeName);
					// Fallback: Advanced TypeParser resolution for generic types
					if (type == null) type = ResolveTypeStringAdvanced(typename);
					if (type == null)
					{
						// The name is reported through CB; if CB returns instead of throwing, null
						// is returned to the caller.
						CB.ThrowAbortExceptionOrShutDown("Requested Typename does not exists: " + typename + ", translated is: " + translatedTypeName);
					}
					else
					{
						try
						{
							if (!TypeDictionary.ContainsKey(typename))
							{
								TypeDictionary.Add(typename, type);
							}
							if (!TypeDictionary.ContainsKey(translatedTypeName))
							{
								TypeDictionary.Add(translatedTypeName, type);
							}
						}
						catch (Exception ex)
						{
							CB.DisplayErrorMessage("An unexpected error has been occured: " + ex.Message + Environment.NewLine + "Requested typename is: " + typename + Environment.NewLine + "Translated typename is: " + translatedTypeName, "Error", shutDownApplication: true);
							throw;
						}
					}
				}
				else
				{
					try
					{
						TypeDictionary.Add(typename, type);
					}
					catch (Exception)
					{
						CB.ThrowAbortExceptionOrShutDown("wanted to add TypeDictionary");
						throw;
					}
				}
			}
			return type;
		}

		public object CreateObjectByType(string typename)
		{
			object obj = null;
			try
			{
				// nonPublic allows types whose parameterless constructor is private or internal. A
				// null type from GetTypeObject makes CreateInstance throw, which is reported here
				// and rethrown.
				obj = Activator.CreateInstance(GetTypeObject(typename), nonPublic: true);
			}
			catch (Exception ex)
			{
				CB.ThrowAbortExceptionOrShutDown("Error during creating object from " + typename + " : " + ex.Message);
				throw;
			}
			return obj;
		}

		/// <summary>
		/// Writes without a header, so the bytes carry no version and can only be read back with
		/// ReadFromStreamSimple. ToArray copies the whole buffer, whatever the stream position is.
		/// </summary>
		public static byte[] GetBytes(SerializationInterface obj)
		{
			SerializationTool tool = new SerializationTool();
			MemoryStream memoryStream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter((Stream)memoryStream);
			tool.WriteToStreamSimple(obj, writer);
			return memoryStream.ToArray();
		}
	}
}
