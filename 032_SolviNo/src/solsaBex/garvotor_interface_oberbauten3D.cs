using valtenia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace solsaBex
{
    public interface garvotor_interface_oberbauten3D_schichtLink
    {
        System.Guid Guid { get; }

        garvotor_interface_oberbauten3D_schicht IF_GetOriginal();
    }

    public static class garvotor_interface_oberbauten3D_Definition
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change them. Do not renumber
        /// existing members.
        /// </summary>
        public enum HB_ObjectType
        {
            Wand = 0,
            Decke = 1,
            Bodenplatte = 2,
            Putz = 3,
            Bodenbelag = 4,
            Stütze = 5,
            Sturz = 6,
            Fenster = 7,
            Tür = 8,
            Durchbruch = 9,
            Tiefbau = 10,
            // Members named by 015 (caldeTec); appended, so saved values keep their meaning.
            ExternSchicht = 11,
            Feste_Fahrbahn = 12,
            GleisPlanumOK = 13,
            Hochbau = 14,
            OBERBAU = 15,
            Oberbau_Linie = 16,
            PAVEMENT = 17,
            ROHBAUP = 18,
            Rinne_HB = 19,
            Rohr_HB = 20,
            Schotterbett = 21,
            Schotteroberbau = 22,
            Sonderschicht_Linie = 23,
            Standard = 24,
            Trapez = 25,
            // Members named by 027 (evneVio).
            Bodenaufbau = 26,
            Dachdecke = 27,
            WandBekleidung = 28,
            GEBAEUDE = 29,
            RAUM = 30,
            UMRISS_DACH = 31,
            BAUGRUBE = 32
        }

        /// <summary>
        /// Tiefbau is 10 here, the same as HB_ObjectType.Tiefbau.
        /// </summary>
        public enum Sparte
        {
            Rohbau = 0,
            Tiefbau = 10,
            // Members named by 015 (caldeTec); appended, so saved values keep their meaning.
            Entwaesserung = 11,
            Gleis = 12,
            Graben = 13,
            HOCHBAU = 14,
            KG = 15,
            Keine = 16,
            RaumObjekt = 17,
            SONSTIGE = 18,
            STUETZE = 19,
            SpurweiteRegel04 = 20,
            SpurweiteSchmal = 21,
            Strasse = 22,
            Strassenkoerper = 23,
            Tunnel = 24,
            Unbekannt = 25
        }


        /// <summary>
        /// Rohbau is 0. The civil-engineering layer types start at 10.
        /// </summary>
        public enum SchichtTyp
        {
            Rohbau = 0,
            Asphaltschicht = 10,
            Pflaster = 11,
            Splitt = 12,
            Frostschutz = 13,
            Mutterboden = 14,
            Boden = 15,
            Ummantelung = 16,
            Auflager = 17,
            Schottertragschicht = 18,
            Bordstein = 19,
            // Members named by 015 (caldeTec); appended, so saved values keep their meaning.
            Upper = 20,
            Lowest = 21,
            Unknown = 22,
            TrennLage = 23,
            Frostschutz_extra = 24,
            InnenPlanumStuetze = 25,
            InnenPlanumX = 26,
            Kabelband = 27,
            NetUndefined = 28,
            Oberflaeche = 29,
            ObjektFlaeche = 30,
            Strassenkoerper = 31,
            // Named by 025 (quaveNia).
            Planum = 32,
            Abteufpacklage = 33,
            Raute = 34,
            SelektiverAushub = 35,
            Untergrund = 36,
            vRKS = 37
        }

        public enum SchichtConstruction
        {
            Standard = 0,
            Virtual = 1,
            // Members named by 015 (caldeTec); appended, so saved values keep their meaning.
            Variabel = 2,
            Flaeche = 3,
            UNKNOWN = 4,
            // Named by 027 (evneVio): a layer taken from the bill of quantities.
            Leistungsverzeichnis = 5
        }

        /// <summary>
        /// No explicit values, so the member order defines the numbers. Add new members at the end.
        /// Description supplies the names with umlauts.
        /// </summary>
        public enum UserDefinedFormulaVariable
        {
            [Description ( "Länge" )]
            Laenge,
            Breite,
            Dicke,
            [Description ( "Fläche" )]
            Flaeche,
            Volumen
        }

        /// <summary>
        /// The TypeConverter shows the Description text where one is given and the member name
        /// otherwise.
        /// </summary>
        [TypeConverter(typeof(EnumToStringUsingDescription))]
        public enum GewerkTyp
        {
            Kein = 0,
            Erdarbeiten = 1,
            [Description("Entwässerungskanalarbeiten")]
            Entwaesserungskanalarbeiten = 2,
            Mauerarbeiten = 3,
            Betonarbeiten = 4,
            [Description("Putz-, Wärmedämmungsarbeiten")]
            PutzWaermedämmungsarbeiten = 5,
            [Description("Fliesen-, Plattenarbeiten")]
            FliesenPlattenarbeiten = 6,
            Estricharbeiten = 7,
            Bodenbelagarbeiten = 8,
            [Description("Straßen, Wege, Plätze")]
            StrassenWegePlaetze = 9,
            Stundenlohnarbeiten = 10,
            // Trades of markings and sleepers, named by 021's VOB rules.
            Merkmal_BODENMARKIERUNG = 11,
            Merkmal_SCHWELLEN = 12,
            // Members named by 015 (caldeTec); appended, so saved values keep their meaning.
            TT = 13,
            UB = 14,
            Obj = 15
        }
    }



    /// <summary>
    /// 
    /// Description: Das Interface für eine Schicht
    /// 
    /// </summary>
    public interface garvotor_interface_oberbauten3D_schicht : garvotor_interface_oberbauten3D_PositionAccess
    {
        string IF_GetName();
        /// <summary>
        /// 
        /// Der Name der Schicht
        /// 
        /// </summary>
        /// <param name="name">Der Name</param>
        void IF_SetName(string name);

        string IF_GetKennziffer();
        /// <summary>
        /// 
        /// Die Kennziffer der Schicht
        /// 
        /// </summary>
        /// <param name="kennziffer">Die Kennziffer</param>
        void IF_SetKennziffer(string kennziffer);

        double IF_GetDicke();
        /// <summary>
        /// 
        /// Die Dicke der Schicht
        /// 
        /// </summary>
        /// <param name="dicke">Die Dicke</param>
        void IF_SetDicke(double dicke);

        /// <summary>
        /// Gibt die Breite der Schicht zurück
        /// </summary>
        double IF_GetBreite();
        /// <summary>
        /// 
        /// Die Breite der Schicht
        /// 
        /// </summary>
        /// <param name="breite">Die Breite</param>
        void IF_SetBreite(double breite);

        /// <summary>
        /// Returned ob Dicke eine Variable sein soll
        /// </summary>
        bool IF_GetIsDickeVariable();
        /// <summary>
        /// Dicke ist Variable
        /// </summary>
        void IF_SetIsDickeVariable(bool flag);

        /// <summary>
        /// Neigungswinkel links
        /// </summary>
        double IF_GetWinkelLinks();
        /// <summary>
        /// Neigungswinkel links
        /// </summary>
        void IF_SetWinkelLinks(double winkel);

        /// <summary>
        /// Neigungswinkel rechts
        /// </summary>
        double IF_GetWinkelRechts();
        /// <summary>
        /// Neigungswinkel rechts
        /// </summary>
        void IF_SetWinkelRechts(double winkel);

        /// <summary>
        /// Überstand links
        /// </summary>
        double IF_GetUeberstandLinks();
        /// <summary>
        /// Überstand links
        /// </summary>
        void IF_SetUeberstandLinks(double ueberstand);

        /// <summary>
        /// Überstand rechts
        /// </summary>
        double IF_GetUeberstandRechts();
        /// <summary>
        /// Überstand rechts
        /// </summary>
        void IF_SetUeberstandRechts(double ueberstand);

        /// <summary>
        /// Der Typ der Schicht
        /// </summary>
        garvotor_interface_oberbauten3D_Definition.SchichtTyp IF_GetInternalTyp();
        void IF_SetInternalTyp(garvotor_interface_oberbauten3D_Definition.SchichtTyp typ);

        Color IF_GetFarbe();
        void IF_SetFarbe(Color farbe);

        /// <summary>
        /// Returns the Guid of the layer. (one layer can refer to the same not anymore)
        /// </summary>
        Guid IF_GetLayerID();

        string IF_GetGewerk();

        /// <summary>
        /// Returns linked material in oberiides
        /// </summary>
        ObreDex.GARVOTORMaterial IF_GetMaterial();


        /// <summary>
        /// return the componetTypeExport od Triangles and component. This is used in exorts (Dynamo, Gltf etc.) If set schichtDefinition overwrites component selction in process
        /// </summary>
        solvino.zalroRia.garvotor_ComponentType IF_GetComponentType();

        /// <summary>
        /// Standard or Virtual, as set when the layer was created.
        /// </summary>
        garvotor_interface_oberbauten3D_Definition.SchichtConstruction IF_GetConstruction();

        garvotor_interface_oberbauten3D_schicht IF_CreateCopy();

        garvotor_interface_DA11_userDefinedFormulaContainer IF_GetUserDefinedFormulaContainer();

        /// <summary>
        /// Compares this layer with another one.
        /// </summary>
        bool IF_CheckForEqualLayer(garvotor_interface_oberbauten3D_schicht other);

        List<garvotor_interface_DA11_lvPosition> IF_GetPositionListComplete();

        /// <summary>
        /// Returns the same four position lists as IF_SaveDA11_CreateLVPos: volume, upper area,
        /// lower area and average area.
        /// </summary>
        bool IF_GetPositionLists(out List<garvotor_interface_DA11_lvPosition> volumepos, out List<garvotor_interface_DA11_lvPosition> upperareaposlist, out List<garvotor_interface_DA11_lvPosition> lowerareaposlist, out List<garvotor_interface_DA11_lvPosition> averageareaposlist);

        /// <summary>
        /// Check the bool before using volumepos.
        /// </summary>
        bool IF_GetMainPosition(out garvotor_interface_DA11_lvPosition volumepos);
    }

    public interface garvotor_interface_oberbauten3D_PositionAccess
    {
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistVolumen();
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistOberflaeche();
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistUnterseite();
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistLaenge();
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistStueck();
        garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistMittlereFlaeche();
    }

    /// <summary>
    /// An external layer is a normal layer plus the object type it belongs to.
    /// </summary>
    public interface garvotor_interface_oberbauten3D_externalSchicht : garvotor_interface_oberbauten3D_schicht, garvotor_interface_oberbauten3D_PositionAccess
    {
        garvotor_interface_oberbauten3D_Definition.HB_ObjectType IF_GetObjectType();
    }

    /// <summary>
    /// Build-ups are serialised. ID identifies one across saving and loading.
    /// </summary>
    public interface garvotor_interface_oberbauten3D_oberbau : caldero.SerializationInterface
    {

        Guid ID { get; }
        string Name { get; }
        garvotor_interface_oberbauten3D_schicht IF_GetSchicht(int index);
        /// <summary>
        /// liefert eine Referenz auf die Schichtenliste
        /// </summary>
        List<garvotor_interface_oberbauten3D_schicht> IF_GetSchichten();

        /// <summary>
        /// Valid indexes for IF_GetSchicht run from 0 to this count - 1.
        /// </summary>
        int IF_getSchichtenCount();

        /// <summary>
        /// Appends a layer to the build-up.
        /// </summary>
        void IF_AddSchicht(garvotor_interface_oberbauten3D_schicht schicht);

        garvotor_interface_graphicInteractivePropertyData IF_GetPropertyData(garvotor_interface_property_data info);

        string IF_GetName();

        double IF_GetBreite();

        double IF_GetDicke();

        /// <summary>
        /// Total thickness without the variable part, as opposed to IF_GetDicke.
        /// </summary>
        double IF_GetNonVariableDicke();

        bool IF_HasType(garvotor_interface_oberbauten3D_Definition.HB_ObjectType typ);

    }


    /// <summary>
    /// A pavement placed over a station range. Station objects and plain station values have
    /// separate getters and setters.
    /// </summary>
    public interface garvotor_interface_oberbauten3D_sewerPavement
    {
        IStation GetStartStation();
        void SetStartStation(IStation station);
        IStation GetEndStation();
        void SetEndStation(IStation station);
        double GetStartStationValue();
        void SetStartStationValue(double stationValue);
        double GetEndStationValue();
        void SetEndStationValue(double stationValue);

        /// <summary>
        /// returns total thickness
        /// </summary>
        double IF_GetDickeGesamt();
        garvotor_interface_oberbauten3D_oberbau IF_GetOberbau();

        void IF_SetOberbau(garvotor_interface_oberbauten3D_oberbau oberbau);
        double IF_GetCutback();
        void IF_SetCutback(double cutback);
        Guid IF_GetOberbauID();
        void IF_SetOberbauID(Guid id);

        garvotor_interface_oberbauten3D_sewerPavement IF_CreateCopy();

        /// <summary>
        /// This overload also takes the parent line for the copy.
        /// </summary>
        garvotor_interface_oberbauten3D_sewerPavement IF_CreateCopy(isl_interface_commonDataNamedLine parentLine);

        double IF_GetDickeOberbau();


        double IF_GetDickeLeitungsZone();


        string IF_GetBezeichnung();


        string IF_GetTotalThicknesFormatted();

        /// <summary>
        /// used copy data
        /// </summary>
        /// <param name="parent">ParentLine</param>
        /// <param name="origin">original origin</param>
        void RestoreStationAfterLoading(IStationCreator parent, IAxisStation.StationOrigins origin);
    }

    /// <summary>
    /// List of pavements. Indexes run from 0 to IF_GetCount() - 1.
    /// </summary>
    public interface garvotor_interface_oberbauten3D_sewerPavementList
    {
        int IF_GetCount();

        /// <summary>
        /// gibts die Schichten in richtiger Reihenfolge zurück. Erst Bodenbelag dann Asphalt usw dann Boden.
        /// </summary>
        garvotor_interface_oberbauten3D_sewerPavement IF_GetPavement(int index);

        void IF_RemovePavement(int index);

        System.Collections.Generic.List<garvotor_interface_oberbauten3D_sewerPavement> IF_GetPavementList();

        void IF_AddPavement(garvotor_interface_oberbauten3D_sewerPavement pavement);

        /// <summary>
        /// Sorts into the order described for IF_GetPavement.
        /// </summary>
        void IF_SortPavementList();

        /// <summary>
        /// Fills the list from copies of the given pavements.
        /// </summary>
        void IF_CreateCopyByList(System.Collections.Generic.List<garvotor_interface_oberbauten3D_sewerPavement> pavementlist);

        /// <summary>
        /// This overload also takes the parent line for the copies.
        /// </summary>
        void IF_CreateCopyByList(isl_interface_commonDataNamedLine parentLine, System.Collections.Generic.List<garvotor_interface_oberbauten3D_sewerPavement> pavementlist);
    }
}
