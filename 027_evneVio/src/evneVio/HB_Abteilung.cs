/*
 * A department is handled as a kind of floor: it inherits HB_Geschoss, looks up and caches its
 * parent floor through Fachkonzept by its own ID, and serializes a version-1 marker ahead of the
 * floor data. Deletion asks for confirmation unless suppressed, then passes the department and its
 * parent floor to Fachkonzept.
 */
using System.ComponentModel;
using GeometrieManager;
using caldero;

namespace evneVio
{
	/*! \brief HB-Abteilung
	   */
	public class HB_Abteilung : HB_Geschoss, SerializationInterface
	{
		#region constructors
		/*! \brief Klassenkonstruktor
		*/
		public HB_Abteilung() : base() { }
		#endregion
		#region methods
		#region get&set methods
		[ReadOnly(true), Category("Objektdaten"), Browsable(false)]
		public override HB_Geschoss.Ebene _MyEbene
		{
			get
			{
				return base._MyEbene;
			}
			
			set
			{
				base._MyEbene = value;
			}
		}
		#endregion
		/*! \brief Ausgabe Name
		   *
		   * \returns Name
		   */
		public override string ToString()
		{
			return "Abteilung:" + _Name;
		}
		
		/*! \brief Holt das Eltern-Geschoss
		   *
		   * \returns Eltern-Geschoss.
		   */
		public override HB_Geschoss GetParentGeschoss()
		{
			// A null lookup result is not cached, so the search runs again on the next call.
			if (parentGeschoss == null)
			{
				parentGeschoss = Fachkonzept._Instance.getParentGeschossByAbteilungGuid(myID);
			}
			return parentGeschoss;
		}
		
		/*! \brief Wird beim serialisieren aufgerufen und definiert das Geometrieobjekt
		*/
		public override void DefineSerializationData(SerializationCallback cb)
		{
			// This class's version marker comes before the base floor data, so reading must keep
			// that order.
			cb.HandleVersion(1);
			base.DefineSerializationData(cb);
		}
		
		public override void PerformDeleteObject(bool doSecurityQuery = true)
		{
			var parentGeschoss = GetParentGeschoss();
			if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage("Wollen Sie die Abteilung " + name + " löschen?"))
			{
				Fachkonzept._Instance.deleteAbteilung(this, parentGeschoss);
			}
		}
		#endregion
		#region members
		/*! \brief das eltern Geschoss */
		HB_Geschoss parentGeschoss;
		#endregion
	}
}
