/*
 * Completes the XML export by closing record groups that were opened but left open and by writing
 * placeholder groups for record types that never appeared. The method reads has50/66/67/68 flags
 * kept on the partial class, so it depends on other export code having set them while writing
 * records. It must run after the last record is written and before the enclosing elements are
 * closed. Otherwise the placeholders would end up inside an unfinished group, or open groups would
 * stay unbalanced.
 */
using A = solvino;
using System.Data;
using System.Data.OleDb;
using telneDor.Client;
using System.Xml;
using fennoNor;
using BELVOLIO.Datenhaltung;

namespace BELVOLIO.Datenhaltung
{
    internal partial class Konvertierung
    {
        // Data type handed to the DA11 export of the cross-section areas.
        internal const string BERECHNUNG_QUERPROFIL = "BERECHNUNG_QUERPROFIL";
        /// <summary>
        /// Works in two phases. First it closes each stored but unterminated group, then it emits
        /// default content for each group whose stored flag is false.
        /// </summary>
        private void checkForEmptyNodes(XmlTextWriter swrite)
        {
            // A stored 50 group is closed with one WriteEndElement. The terminated flag is set so
            // a second call does not close an outer element by mistake.
            if(has50Stored)
            {
                if(!has50Terminated)
                {
                    swrite.WriteEndElement();
                    has50Terminated = true;
                }
            }

            // A 68 group leaves two elements open, so two WriteEndElement calls are needed here.
            if (has68Stored)
            {
                if (!has68Terminated)
                {
                    swrite.WriteEndElement();
                    swrite.WriteEndElement();
                    has68Terminated = true;
                }
            }

            // A 66 group leaves three elements open. The three calls must match that depth, or
            // later output lands under the wrong parent.
            if(has66Stored)
            {
                if(!has66Terminated)
                {
                    swrite.WriteEndElement();
                    swrite.WriteEndElement();
                    swrite.WriteEndElement();
                    has66Terminated = true;
                }
            }


            // With no customer record stored, the customer element is built from the config data
            // instead.
            if (!has67Stored)
            {
                swrite.WriteStartElement("Anfordernder_Kunde");
                // This needs at least one row in the kundeninfo table, since Rows[0] throws when
                // the table is empty. DBNull columns become empty attribute values through
                // ToString.
                swrite.WriteAttributeString("Kunden_ID", null, dsCfg.Tables["kundeninfo"].Rows[0]["Kunden_ID"].ToString());
                swrite.WriteAttributeString("Kunden_Name", null, dsCfg.Tables["kundeninfo"].Rows[0]["Kunden_Name"].ToString());
                swrite.WriteAttributeString("Kunden_PLZ", null, dsCfg.Tables["kundeninfo"].Rows[0]["Kunden_PLZ"].ToString());
                swrite.WriteAttributeString("Kunden_Ort", null, dsCfg.Tables["kundeninfo"].Rows[0]["Kunden_Ort"].ToString());
                swrite.WriteAttributeString("Kunden_Strasse", null, dsCfg.Tables["kundeninfo"].Rows[0]["Kunden_Strasse"].ToString());
                swrite.WriteAttributeString("Ansprechpartner", null, dsCfg.Tables["kundeninfo"].Rows[0]["Ansprechpartner"].ToString());
                swrite.WriteAttributeString("Telefon", null, dsCfg.Tables["kundeninfo"].Rows[0]["Telefon"].ToString());
                swrite.WriteEndElement();
            }
            // Writes a default AnforderungGruppe with one MassnahmeAuftrag child, closing both so
            // the writer is back at the same depth.
            if (!has50Stored)
            {
                swrite.WriteStartElement("AnforderungGruppe");
                swrite.WriteStartElement("MassnahmeAuftrag");
                swrite.WriteAttributeString("AnfMDatum", null, "2017-11-27");
                swrite.WriteAttributeString("AnfADatum", null, "2017-11-27");
                swrite.WriteAttributeString("Auftragsart", null, "");
                swrite.WriteAttributeString("Kostenstelle", null, "");
                swrite.WriteEndElement();
                swrite.WriteEndElement();
            }

            // Writes a default contractor group three levels deep and closes all three levels.
            if (!has68Stored)
            {
                swrite.WriteStartElement("Auftragnehmerinfo");
                swrite.WriteStartElement("Eigentuemer");
                swrite.WriteAttributeString("Eig_Name", null, "2017-11-27");
                swrite.WriteAttributeString("Eig_PLZ", null, "");
                swrite.WriteAttributeString("Eig_Ort", null, "");
                swrite.WriteAttributeString("Eig_IK", null, "");
                swrite.WriteStartElement("BetriebAnspr");
                swrite.WriteAttributeString("Name", null, "2017-11-27");
                swrite.WriteAttributeString("Zusatz1", null, "2017-11-27");
                swrite.WriteAttributeString("Zusatz2", null, "");
                swrite.WriteAttributeString("Telefon", null, "");
                swrite.WriteAttributeString("Fax", null, "");
                swrite.WriteAttributeString("Email", null, "");
                swrite.WriteEndElement();
                swrite.WriteEndElement();
                swrite.WriteEndElement();
            }
            // Writes a default protocol group four levels deep. The four WriteEndElement calls
            // return the writer to the level it had before.
            if (!has66Stored)
            {
                swrite.WriteStartElement("ProtokolldatenGruppe");
                swrite.WriteStartElement("Fahrauftrag");
                swrite.WriteAttributeString("FAID", null, "2017-11-27");
                swrite.WriteStartElement("Kundeninfo");
                swrite.WriteAttributeString("Adressat", null, "2017-11-27");
                swrite.WriteStartElement("Unterschrift");
                swrite.WriteAttributeString("UnterschriftDAT", null, "2017-11-27");
                swrite.WriteAttributeString("UnterschriftADD", null, "");
                swrite.WriteAttributeString("Zusatz3", null, "");
                swrite.WriteEndElement();
                swrite.WriteEndElement();
                swrite.WriteEndElement();
                swrite.WriteEndElement();
            }
        }
    }
}
