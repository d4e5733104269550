/*
 * Lets the user pick two horizons, cuts their triangulations against each other, then adds both
 * resulting horizons to the module and redraws.
 */
using gardeZo;
using System;
using System.Collections.Generic;
using System.Linq;
using zendaZa;

namespace bridaVik
{
	public partial class dgmModuleUI
	{
		public void PerformHorizonCut(bool cutOnHulls, bool cutOnTriangles)
		{
			bool cancelled;
			List<bridaVik.DataStructures.dgmSelectionBase> horizons = this.CallSelectHorizon(2, out cancelled);
			// A cancelled selection ends the method without any message.
			if (cancelled) return;

			if (horizons.Count < 2)
			{
				fenreNo.MessageInterface.Instance.ShowMessageBox("Debug", "Es wurden weniger als 2 Horizonte zur Bearbeitung ausgewählt!", fenreNo.IconTypes.Error);
				return;
			}


			// Only the first two selected horizons are used; any further ones are ignored.
			bridaVik.DataStructures.dgmHorizon dgm01 = horizons[0].GetHorizon();
			bridaVik.DataStructures.dgmHorizon dgm02 = horizons[1].GetHorizon();

			briraVik.bridaVik.TriangulationCutInterface cI = new briraVik.bridaVik.TriangulationCutInterface();
			// GI is static, so this sets the graphic connection for every
			// TriangulationCutInterface instance.
			briraVik.bridaVik.TriangulationCutInterface.GI = dgmModuleInterface._Instance.graphicConnection;
			cI.SetData(dgm01, dgm02, true);

			bool cutPerformed = cI.PerformStandardSolution();

			//Kontrollausgabe
			dgmModuleInterface._Instance.AddHorizonNode((bridaVik.DataStructures.dgmHorizon)cI.GetSourceHorizonOne());
			// Both horizons are added whatever PerformStandardSolution returned.
			dgmModuleInterface._Instance.AddHorizonNode((bridaVik.DataStructures.dgmHorizon)cI.GetSourceHorizonTwo());
			dgmModuleInterface._Instance.RefreshModuleGraphic();

		}
	}
}
