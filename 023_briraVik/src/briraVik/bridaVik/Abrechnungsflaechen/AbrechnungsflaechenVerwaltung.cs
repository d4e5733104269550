using bridaVik;
using bridaVik.DataStructures;
using lorlaZa;
using caldero;
using System.Collections.Generic;

namespace briraVik.bridaVik.Abrechnungsflaechen
{
    /// <summary>
    /// Diese Klasse dient zur Verwaltung der Berechnungsflächentypen. 
    /// </summary>
    public class AbrechnungsflaechenVerwaltung : SerializationInterface
    {

        /// <summary>
        /// Hier werden verschiedene Typen von Abrechnungsflächen festgelegt.
        /// </summary>
        public enum AbrechnungsflaechenTyp
        {
            Planum,
            Boeschung,
            Verbau

        };

        /// <summary>
        /// Becomes true after the first CalculateTriangles and never returns to false.
        /// </summary>
        private bool isCalculated; // Gibt an, ob die Berechnungsvorgänge der Dreiecke ausgeführt worden sind.
        private List<Abrechnungsflaeche> abrechnungsflaechen = new List<Abrechnungsflaeche>();

        /// <summary>
        /// The three surfaces are fixed instances. The list, the properties and serialization all
        /// refer to the same objects.
        /// </summary>
        private Planum planum = new Planum();
        private Boeschung boeschung = new Boeschung();
        private Verbau verbau = new Verbau();

        private dgmHorizon horizon = new dgmHorizon(); // aktueller Horizont

        public AbrechnungsflaechenVerwaltung()
        {
            InitAbrechnungsflaechen();
        }

        /// <summary>
        /// Each surface needs its back reference before it can reach the horizon in FilterTriangles
        /// or CreateReport.
        /// </summary>
        private void InitAbrechnungsflaechen()
        {
            planum._AbrechnungsflaechenVerwaltung = this;
            boeschung._AbrechnungsflaechenVerwaltung = this;
            verbau._AbrechnungsflaechenVerwaltung = this;
            AddFlaechenToList();
        }

        //-----------
        //--PROPERTIES
        //-----------
        public List<Abrechnungsflaeche> Abrechnungsflaechen 
        {
            get { return abrechnungsflaechen; }
        }
        public Planum _Planum
        {
            get { return planum; }
        }
        public Boeschung _Boeschung
        {
            get { return boeschung; }
        }
        public Verbau _Verbau
        {
            get { return verbau; }
        }

        public dgmHorizon Horizon
        {
            get { return horizon; }
            set { horizon = value; }
        }
        public bool IsCalculated
        {
            get { return isCalculated; }
        }


        // ------------
        // METHODS
        // ------------

        /// <summary>
        /// Nötige Methode zur Übergabe des aktuell gewählten Horizontes.
        /// </summary>
        public void Init()
        {
            // Without a horizon nothing is filtered or drawn. The user gets only a notice.
            if (horizon == null)
            {
                garvotorMessageBox.ShowMessage("Bitten wählen Sie für die Baugruben-Berechnung zuerst einen geeigneten Gesamthorizont aus.!", "Hinweis");
                return;
            }
            Refresh();
        }


        //------
        //--private methods
        //------

        /// <summary>
        /// Methode zum Hinzufügen von Abrechnungsflächen in die Liste. Wird nur einmal im CTOR aufgerufen.
        /// </summary>
        private void AddFlaechenToList()
        {
            abrechnungsflaechen.Clear();
            abrechnungsflaechen.Add(planum);
            abrechnungsflaechen.Add(boeschung);
            abrechnungsflaechen.Add(verbau);
        } 

        /// <summary>
        /// Methode zum Aktualisieren von Abrechnungsflächeninformationen und sonstigen Änderungen
        /// </summary>
        private void Refresh()
        {
            CalculateTriangles();
            RefreshTemporaryGraphic();
        }

        /// <summary>
        /// Methode zur Berechnung der Dreiecke. Speichert Dreiecke in der jeweiligen Abrechnungsflaechenklasse.
        /// </summary>
        public void CalculateTriangles()
        {
            planum.FilterTriangles();
            boeschung.FilterTriangles();
            verbau.FilterTriangles();
            isCalculated = true;
        }

        /// <summary>
        /// Hierbei wird der aktuelle TemporaryGraphic aktualisiert. 
        /// </summary>
        private void RefreshTemporaryGraphic()
        {
            // The temporary display list is cleared first so that triangles from earlier states do
            // not remain.
            localDisplayList GL = dgmModuleInterface._Instance.graphicConnection.TGL;
            GL.Clear();

            dgmModuleInterface._Instance.graphicConnection.EnablePrintTempGraphic();

            // Drawing order is planum, embankment, shoring.
            planum.ShowColorized(GL);
            boeschung.ShowColorized(GL);
            verbau.ShowColorized(GL);

            dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Methode zur Änderung der Farben eines bestimmten Typs von Abrechnungsflaechen.
        /// </summary>
        /// <param name="abrechnungsflaeche"> AbrechnungsflaechenTyp des Objektes an dessen Farbe sich geändert werden soll.</param>
        /// <param name="newColor"> neue Farbe</param>
        public void ChangeAbrechnungsflaechenColorByFlaechentyp(AbrechnungsflaechenTyp abrechnungsflaeche, System.Drawing.Color newColor)
        {
            ChangeAbrechnungsflaechenColor(abrechnungsflaeche, newColor);
        }

        /// <summary>
        /// Methode zum An- oder Abschalten der Einfärbung einer Fläche.
        /// </summary>
        /// <param name="abrechnungsflaechen"> welcher Abrechnungsflaeche? </param>
        /// <param name="isColorized"> an oder aus? </param>
        public void ChangeColorizeState(AbrechnungsflaechenTyp abrechnungsflaechen, bool isColorized)
        {
            switch (abrechnungsflaechen)
            {
                case AbrechnungsflaechenTyp.Planum:
                    planum.ChangeColorizeState(isColorized);
                    break;
                case AbrechnungsflaechenTyp.Boeschung:
                    boeschung.ChangeColorizeState(isColorized);
                    break;
                case AbrechnungsflaechenTyp.Verbau:
                    verbau.ChangeColorizeState(isColorized);
                    break;
            }
            RefreshTemporaryGraphic();
        }

        /// <summary>
        /// Methode zur Änderung der Farben.
        /// </summary>
        private void ChangeAbrechnungsflaechenColor(AbrechnungsflaechenTyp abrechnungsflaeche, System.Drawing.Color color)
        {
            switch (abrechnungsflaeche)
            {
                case AbrechnungsflaechenTyp.Planum:
                    planum.ChangeColor(color);
                    break;
                case AbrechnungsflaechenTyp.Boeschung:
                    boeschung.ChangeColor(color);
                    break;
                case AbrechnungsflaechenTyp.Verbau:
                    verbau.ChangeColor(color);
                    break;
            }
            RefreshTemporaryGraphic();
        }

        /// <summary>
        /// Methode zum Ändern von Start- oder/und Endwinkeln von Abrechnungsflächen in Bezug auf ihrem Typ.
        /// </summary>
        /// <param name="abrechnungsflaeche">Typ von Abrechnungsfläche </param>
        /// <param name="startAngle">Anfangswinkel in Gon</param>
        public void ChangeStartAngle(AbrechnungsflaechenTyp abrechnungsflaeche, double startAngle)
        {
            switch (abrechnungsflaeche)
            {
                case AbrechnungsflaechenTyp.Boeschung:
                    boeschung.ChangeStartAngle(startAngle);
                    planum.ChangeEndAngle(startAngle);
                    break;

                case AbrechnungsflaechenTyp.Verbau:
                    verbau.ChangeStartAngle(startAngle);
                    boeschung.ChangeEndAngle(startAngle);
                    break;

                // Planum always starts at 0, so its start cannot be changed.
                case AbrechnungsflaechenTyp.Planum:
                    break;
            }
            // Unlike a colour change, an angle change refilters all triangles before redrawing.
            Refresh();
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // Only the three surfaces are written; the horizon and the calculated triangles are
            // not kept and must be recalculated after loading.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                SerializationInterface planumInterf = cb.AddObject(planum);
                SerializationInterface boeschungInterf = cb.AddObject(boeschung);
                SerializationInterface verbauInterf = cb.AddObject(verbau);
            }
        }
    }
}
