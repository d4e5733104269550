/*
 * Collects names that an object reports about itself. A fresh callback is passed to the object's
 * IF_GetObjectInformation, the object fills it through the IF_Set methods, and the static helpers
 * read the name back.
 */
using System;
using fennoNor.selbeLor;

namespace fennoNor.selbeLor {
	/// <summary>
	/// Dummy-Klasse zur Uebergabe von Object-Information
	///<seealso cref="garvotor_interface_objectInformation"/> 
	/// </summary>
	public class ObjectInformationCallback : garvotor_interface_objectInformationCallback {
		public string ModuleName = string.Empty;
		public string ObjectName = string.Empty;



		/// <summary>
		/// A null name is stored as an empty string.
		/// </summary>
		public void IF_SetModuleName(string name) {
			ModuleName = name ?? "";
		}

		public void IF_SetObjectName(string name) {
			ObjectName = name ?? "";
		}

		/// <summary>
		/// Objects without the interface fall back to ToString, so obj must not be null. The
		/// reported module name is not used.
		/// </summary>
		public static string GetObjectName(object obj) {
			string text = string.Empty;
			if (obj is garvotor_interface_objectInformation) {
				garvotor_interface_objectInformation garvotor_interface_objectInformation = (garvotor_interface_objectInformation)obj;
				ObjectInformationCallback objectInformationCallback = new ObjectInformationCallback();
				garvotor_interface_objectInformation.IF_GetObjectInformation(objectInformationCallback);
				text = objectInformationCallback.ObjectName;
			} else {
				text = obj.ToString();
			}
			return text;
		}


		public static string GetInfoString(object obj, string format = "") {
			string text = string.Empty;
			if (obj is garvotor_interface_objectInformation) {
				garvotor_interface_objectInformation garvotor_interface_objectInformation = (garvotor_interface_objectInformation)obj;
				ObjectInformationCallback objectInformationCallback = new ObjectInformationCallback();
				garvotor_interface_objectInformation.IF_GetObjectInformation(objectInformationCallback);
				text = objectInformationCallback.ObjectName;
			} else {
				text = obj.ToString();
			}
			// Unlike GetObjectName, an empty name falls back to the runtime type's name. For
			// example, an object that never calls IF_SetObjectName gives "" from GetObjectName but
			// its type name here.
			if (text.Length == 0) {
				text = obj.GetType().ToString();
			}
			return text;
		}
	}
}
