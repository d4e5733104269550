/*
 * Extends a volume object with a GUID that refers to a definition object.
 */
using System;

using lorlaZa;
using fennoNor;
using zalroRia;
using GeometrieManager;
using caldero;
using DevExpress.XtraEditors.Filtering;
using valtenia;

namespace zalroRia
{
	public class linkedVolumeObject3D : VolumeObject3D
	{
        /// <summary>
        /// Stays Guid.Empty until it is assigned through DefinitionObjektID.
        /// </summary>
        private Guid definitionObjektID = Guid.Empty;

        public linkedVolumeObject3D()
            : base()
        {
            // nothing to do
        }

        public Guid DefinitionObjektID
        {
            get { return definitionObjektID; }
            set { definitionObjektID = value; }
        }
	}
}
