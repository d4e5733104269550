/*
 * Adds extra quantity positions to manholes and pipes from the rows of the dtPositionsExtra table
 * of WeldeLin.Get(). One instance, created on first access, serves all callers. Each
 * add...Positions method scans every row, keeps those whose PositionenExtraTyp matches its object
 * kind, maps MengenTyp to an enum and passes OZ, plus Text and Faktor for pipes, to the
 * single-item method. For pipes, every matching existing quantity is copied under the new OZ,
 * given the unit looked up for that OZ, optionally scaled and appended to NumericQuantities.
 */
using System;
using System.Data;
using System.Globalization;
using solvino;
using torvaRel;

namespace WeldeLin
{
    public sealed class clsExtraPosition
    {
        // Singelton
        static clsExtraPosition instance = null;

        clsExtraPosition()
        {
        }

        public static clsExtraPosition _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsExtraPosition();
                }
                return instance;
            }
        }

        public void addManholeExtraPositions(GarvotorSchacht manhole)
        {
            foreach (System.Data.DataRow row in WeldeLin.Get().dtPositionsExtra.Rows)
            {
                if (row["PositionenExtraTyp"].ToString() == "Positionstyp")
                {
                    isl_mengenTypen mengenTyp = WeldeLin.Get().getMassTypeByString(row["MengenTyp"].ToString());
                    string ozString = row["OZ"].ToString();
                    this.addManholeExtraPosition(manhole, mengenTyp, ozString);
                }
            }
        }

        public void addManholeExtraPosition(GarvotorSchacht manhole, isl_mengenTypen type, string OZ)
        {
            // Only Verbau adds a quantity: a copy of the trench shoring quantity under the new OZ,
            // with the type name as text and the shoring unit kept. The other cases, listed or
            // not, leave the manhole unchanged.
            switch (type)
            {
                case isl_mengenTypen.Aushub:
                    break;
                case isl_mengenTypen.Verbau:
                    manhole.TrenchShoring.CreateQuantityCopy(OZ, type.ToString(), manhole.TrenchShoring.MengeEinheit);
                    break;
                case isl_mengenTypen.Auflager:
                case isl_mengenTypen.Auflager_Teil_B:
                case isl_mengenTypen.Ummantelung:
                    break;
            }
        }

        public void addPipeExtraPositions(GarvotorHaltung pipe)
        {
            foreach (System.Data.DataRow row in WeldeLin.Get().dtPositionsExtra.Rows)
            {
                if (row["PositionenExtraTyp"].ToString() == "Positionstyp_Haltung")
                {
                    isl_mengenExtra mengeTyp = WeldeLin.Get().getMassTypeExtrByString(row["MengenTyp"].ToString());
                    string ozString = row["OZ"].ToString();
                    // Example: a Faktor cell of 1,5 becomes 1.5 below; an empty cell fails to
                    // parse.
                    double factor = 1d;
                    // The "," is replaced by "." so the value parses under the invariant
                    // culture. If parsing fails, factor becomes 0 and no factor is applied.
                    bool temp = double.TryParse(row["Faktor"].ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out factor);
                    string text = row["Text"].ToString();
                    this.addPipeExtraPosition(pipe, mengeTyp, ozString, text, factor);
                }
            }
        }

        public void addPipeExtraPosition(GarvotorHaltung pipe, isl_mengenExtra type, string OZ, string text, double factor)
        {
            // Every quantity in the matching collection is copied, so three support quantities
            // give three new entries; an empty collection or an unlisted type adds nothing.
            switch (type)
            {
                case isl_mengenExtra.Auflager:
                    foreach (QuantityContainer m in pipe.AuflagerMengen)
                    {
                        pipe.NumericQuantities.Add(createNewMass(m, OZ, text, factor));
                    }
                    break;
                case isl_mengenExtra.Einbau_Bodenaustausch:
                    foreach (QuantityContainer m in pipe.BodenAustauschMengeEinbau)
                    {
                        pipe.NumericQuantities.Add(createNewMass(m, OZ, text, factor));
                    }
                    break;
                case isl_mengenExtra.Ummantelung:
                    foreach (QuantityContainer m in pipe.UmmantelungsMengen)
                    {
                        pipe.NumericQuantities.Add(createNewMass(m, OZ, text, factor));
                    }
                    break;
                case isl_mengenExtra.Verfuellung_Ersatz:
                    foreach (QuantityContainer m in pipe.VerfuellungungErsatz)
                    {
                        pipe.NumericQuantities.Add(createNewMass(m, OZ, text, factor));
                    }
                    break;
            }
        }

        private QuantityContainer createNewMass(QuantityContainer m, string newOZ, string text, double factor)
        {
            string temp1 = "";

            // Blank or whitespace-only text keeps the source quantity's position text.
            if (text.Trim() != "")
            {
                temp1 = text;
            }
            else
            {
                temp1 = m.MengePosText;
            }

            QuantityContainer newMass = m.CreateQuantityCopy(newOZ, temp1, m.MengeEinheit);
            // The unit given to the copy is replaced at once by the one looked up for the new OZ.
            newMass.MengeEinheit = WeldeLin.Get().GetUnitFromLV(newOZ, Einheiten.Einheit.keine);

            // A factor of 1 changes nothing and 0 comes from a failed parse, so both, and negative
            // values, are skipped.
            if (factor > 0 && factor != 1)
            {
                newMass.AddFactor(factor);
            }

            return newMass;
        }
    }
}
