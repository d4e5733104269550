using solsaBex;
using caldero;
using System.Collections.Generic;
using System.Linq;

namespace pririVan
{
	/// <summary>
	/// Class, that contains the cached PointCode-DB-Entries with its associated LV-Positions.
	/// </summary>
	public class GARVOTOR_CodeZuordnungen : SerializationInterface, garvotor_interface_node_iconname
    {
		/// <summary>
		/// Singleton-Instance.
		/// </summary>
		private static GARVOTOR_CodeZuordnungen instance;
		/// <summary>
		/// No uniqueness check on codes: the Add methods append even if an entry with the same code
		/// already exists.
		/// </summary>
		private List<GARVOTOR_PointcodeLVPosAllocation> allocationList = [];
		/// <summary>
		/// Initializes a new instance of the <see cref="GARVOTOR_CodeZuordnungen"/> class.
		/// Singleton-Constructor.
		/// </summary>
		private GARVOTOR_CodeZuordnungen()
		{
		}

		#region Getter

		/// <summary>
		/// Gets the singleton-instance.
		/// </summary>
		public static GARVOTOR_CodeZuordnungen _Instance {
			get {
				// Lazy creation is not locked, so first access from two threads at once can create
				// two instances.
				if (instance == null)
				{
					instance = new GARVOTOR_CodeZuordnungen();
				}

				return instance;
			}
		}
		#endregion

		#region Serialization
		/// <summary>
		/// Definition for serialization of data.
		/// </summary>
		/// <param name="cb">Serialization Callback.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCopAnalyzer", "SA1600:Elements should be documented", Justification = "Don't add documentation for this.")]
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1); //choose correct version
			if (cb.SerializationVersion == 1)
			{
				cb.AddGenericObjectList(this.allocationList);
			}
		}
		#endregion

		/// <summary>
		/// Returns the live list; changes through it affect the singleton directly and are what
		/// gets serialized.
		/// </summary>
		internal List<GARVOTOR_PointcodeLVPosAllocation> AllocationListInternal {
			get => this.allocationList;
		}
		public IReadOnlyList<GARVOTOR_PointcodeLVPosAllocation> Allocations {
			get => this.allocationList.AsReadOnly();
		}
		/// <summary>
		/// Gets a ReadOnly-List of all PointCode-Entries.
		/// </summary>
		public IReadOnlyList<GARVOTOR_PointcodeLVPosAllocation> Get_AllocationList {
			get => this.allocationList.AsReadOnly();
		}

		#region setterGeneral
		/// <summary>
		/// Adds new PointCode-Entries.
		/// </summary>
		/// <param name="newPointCodes">PointCodes-GARVOTORFunction.GARVOTOR_Code.</param>
		/// <returns>true: adding Entries successful.</returns>
		internal bool AddRangePointCode(IList<GARVOTOR_Code> newPointCodes)
		{
			// The Select is evaluated once by AddRange, creating one new allocation per code with
			// no positions or links.
			IEnumerable<GARVOTOR_PointcodeLVPosAllocation> allocations = newPointCodes.Select(x => new GARVOTOR_PointcodeLVPosAllocation() { Code = x });
			this.allocationList.AddRange(allocations);
			return true;
		}
		internal bool AddPointCode(GARVOTOR_Code newPointCode)
		{
			this.allocationList.Add(new GARVOTOR_PointcodeLVPosAllocation() { Code = newPointCode });
			return true;
		}
		internal bool AddPointCode(string pointCodeName)
		{
			GARVOTOR_PointcodeLVPosAllocation newAlloc = new GARVOTOR_PointcodeLVPosAllocation() { Code = new GARVOTOR_Code() { PointCode = pointCodeName } };
			this.allocationList.Add(newAlloc);
			return true;
		}
		#endregion
		#region inOut
		/// <summary>Creates a Deep-Copy of the Instance.</summary>
		/// <returns>Hard Copy of the Instance.</returns>
		public GARVOTOR_CodeZuordnungen CreateCopy()
		{
			// The copy is built by serializing and deserializing, so it holds new allocation
			// objects and is not the singleton instance.
			return SerializationTool.DeepClone(this);
		}

		/// <summary>
		/// Saves the Data to a given Path.
		/// </summary>
		/// <param name="savePath">Save-Path fo the File.</param>
		/// <returns>true: Saving successful.</returns>
		public bool SaveData(string savePath)
		{
			SerializationTool tool = new SerializationTool();
			// The result of WriteToFile is returned, so a failed write yields false.
			return tool.WriteToFile(this, savePath);
			}

		/// <summary>
		/// Loads the Data from a given Path.
		/// </summary>
		/// <param name="loadPath">Load-Path of the Data-File.</param>
		/// <returns>true: Loading successful.</returns>
		public bool LoadData(string loadPath)
		{
			SerializationTool tool = new SerializationTool();
			// The read result is passed on to the caller.
			bool result = tool.ReadFromFile(this, loadPath, true, false);
			return result;
			}

		public string GetNodeIconName()
		{
			return "LVAllocationGroup";
		}
		#endregion
	}
}
