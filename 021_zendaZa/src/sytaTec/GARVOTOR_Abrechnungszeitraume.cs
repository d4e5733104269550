/*
 * Keeps the ordered list of periods in a lazily created, replaceable singleton. The last entry of
 * that list drives the number, start date and sheet range of each new period.
 * GetNextNewBillingPeriod builds an unsaved period, CreateNewPeriod fills in its name, dates and
 * sheets, and CreateAndAddNewPeriod, TestOrCreatePeriod or SetFinalInvoice append it. A period's
 * IsInUse flag is set only by CloseAZ or by deserialization, and several methods treat a last
 * period with IsInUse false as still open. Deleting periods asks the user first and logs through
 * exportD11. IF is a replaceable set of empty virtual hooks.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using caldero;
using telsaLor;
using callator;

namespace sytaTec
{
    public class GARVOTOR_Abrechnungszeitraume : SerializationInterface
    {
        public const String SCHLUSSRECHNUNG_IDENT = "Schlußrechnung";

        /// <summary>
        /// Created on first read of _Instance, or replaced by Clear or by the setter.
        /// </summary>
        static GARVOTOR_Abrechnungszeitraume _instance;

        /// <summary>
        /// Index order is chronological: the last element is the most recent period, and most
        /// methods read only that element.
        /// </summary>
        public List<GARVOTOR_Abrechnungszeitraum> _AZList = new List<GARVOTOR_Abrechnungszeitraum>();
        public int lineStep = 1;
        public GARVOTOR_Abrechnungszeitraume()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.SetVersionHandled();
            // Writes the period list first, then lineStep; the read order must match.
            cb.AddGenericObjectList(_AZList);
            lineStep = cb.AddInt(lineStep);
        }

        /// <summary>
        /// Every hook is an empty virtual method. Assigning a subclass to _Instance changes what
        /// these calls do.
        /// </summary>
        public class IF
        {
            static IF _instance = new IF();

            public static IF _Instance
            {
                get { return IF._instance; }
                set { IF._instance = value; }
            }

            public virtual void PerformSelectedAZChanged()
            { }

            public virtual void DeleteLastAZ(int id)
            { }

            public virtual void DeleteAllAZ()
            { }

            public virtual void AZDialogClosing()
            { }

            public virtual void drawTemp(int id)
            { }

            public virtual void clearTemp()
            { }
        }

        public static GARVOTOR_Abrechnungszeitraume _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GARVOTOR_Abrechnungszeitraume();
                }

                return GARVOTOR_Abrechnungszeitraume._instance;
            }

            // Assigning null makes the next get create a fresh, empty instance.
            set { GARVOTOR_Abrechnungszeitraume._instance = value; }
        }

        public static void Clear()
        {
            // Any reference held to the previous instance keeps the old list.
            _instance = new GARVOTOR_Abrechnungszeitraume();
        }

        /// <summary>
        /// Returns the last period's start sheet, not its end sheet, and falls back to 1 when the
        /// list is empty or that start sheet is 0 or less.
        /// </summary>
        public int getNextNewPageNumber()
        {
            if (_AZList.Count > 0)
            {
                if (_AZList[_AZList.Count - 1].Von_Blatt > 0)
                {
                    return _AZList[_AZList.Count - 1].Von_Blatt;
                }
            }

            return 1;
        }
        public bool IsClosedAZ(String AZID)
        {
            // An empty or space-only ID is never reported as closed.
            if (AZID.Trim(new char[] { ' ' }) != string.Empty)
            {
                int i;
                // Leading zeros are stripped, so "07" parses as 7. "000" trims to an empty string,
                // fails to parse and leaves i at 0.
                bool parsed = int.TryParse(AZID.TrimStart(new char[] { '0' }), out i);
                foreach (GARVOTOR_Abrechnungszeitraum az in _AZList)
                {
                    // True only for a period with the parsed number that has been closed with
                    // CloseAZ.
                    if (az.Nummer.Equals(i) && az.IsInUse)
                        return true;
                }
            }
            return false;
        }

        public string getLastAZID(out string lastAZName)
        {
            try
            {
                // With three periods stored, this gives "4" and the name "4-AZ_Bezeichnung".
                int lastAZID = _AZList.Count + 1;
                lastAZName = lastAZID.ToString() + "-AZ_Bezeichnung";

                return lastAZID.ToString();
            }
            catch
            {
                lastAZName = "";
                return "";
            }
        }

        public void SetStartByLastDate(ref DateTime endDate)
        {
            // endDate is left unchanged when the list is empty.
            GARVOTOR_Abrechnungszeitraum oLastAZ = GetLastAZ();

            if (oLastAZ != null)
            {
                endDate = oLastAZ.Bis_Datum;
            }
        }

        public GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum GetLastCurrentPeriod()
        {
            if (_AZList.Count == 0)
                return null;

            return _AZList.Last();
        }

        public GARVOTOR_Abrechnungszeitraum GetLastAZ()
        {
            if (_AZList.Count > 0)
            {
                return _AZList[_AZList.Count - 1];
            }

            return null;
        }

        /// <summary>
        /// The returned period is not added to the list. Callers append it themselves.
        /// </summary>
        public GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum GetNextNewBillingPeriod()
        {
            DateTime oldEnd;

            GARVOTOR_Abrechnungszeitraum oAZ = new GARVOTOR_Abrechnungszeitraum();

            if (this._AZList.Count > 0)
            {
                oldEnd = _AZList[_AZList.Count - 1].Bis_Datum;
            }
            else
            {
                // With no periods yet, the first period starts at the project's construction
                // start.
                oldEnd = WelvaNix.Projekt.Projektinformationen._Instance._ProjektBaustelleInformationen.StartOfConstruction;
            }

            oAZ.Von_Datum = oldEnd;
            oAZ.Bis_Datum = DateTime.Now;
            // Numbers follow the list count, so after deletions a new period reuses the freed
            // number.
            oAZ.Nummer = _AZList.Count + 1;

            return oAZ;
        }

        /// <summary>
        /// True when no period exists, or when the only one is still open. As soon as one period is
        /// closed or a second exists, this is false.
        /// </summary>
        public bool askStartNumber()
        {
            if(_AZList.Count == 0)
            {
                return true;
            }

            if(_AZList.Count == 1)
            {
                if(_AZList[0].IsInUse == false)
                {
                    return true;
                }
            }

            return false;
        }

        public bool DeleteAllAZ()
        {

            // Answering No leaves the list untouched and returns false.
            if (MessageBox.Show("Sollen wirklich alle Abrechnungszeiträume gelöscht werden", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            _AZList.Clear();

            exportD11._Instance.logDel_AZ(true, "");

            return true;
        }

        public bool DeleteLastAZ(out int IDtoDel)
        {
            IDtoDel = 0;
            // Only the answer No cancels. Any other result proceeds. IDtoDel stays 0 when the user
            // cancels or the list is empty, and the method still returns true when nothing was
            // removed.
            if (garvotorMessageBox.ShowMessage("Soll wirklich der letzte Abrechnungszeitraum gelöscht werden", (IWin32Window)null) == DialogResult.No)
            {
                return false;
            }
            if (_AZList.Count > 0)
            {
                IDtoDel = _AZList[_AZList.Count - 1].Nummer;
                _AZList.RemoveAt(_AZList.Count - 1);

                exportD11._Instance.logDel_AZ(false, IDtoDel.ToString());
            }

            return true;
        }

        public GARVOTOR_Abrechnungszeitraum GetNextAZ(GARVOTOR_Abrechnungszeitraum AZ)
        {
            for (int i = 0; i < _AZList.Count; i++)
            {
                // This is reference comparison, so only the very object stored in the list is
                // found. A copy or an unknown period yields null, as does the last period.
                if (_AZList[i] == AZ)
                {
                    if (_AZList.Count > i + 1)
                    {
                        return _AZList[i + 1];
                    }
                }
            }

            return null;
        }

        public GARVOTOR_Abrechnungszeitraum GetPrevAZ(GARVOTOR_Abrechnungszeitraum AZ)
        {
            for (int i = 0; i < _AZList.Count; i++)
            {
                // Yields null for the first period or for an object not held in the list.
                if (_AZList[i] == AZ)
                {
                    if (i > 0)
                    {
                        return _AZList[i - 1];
                    }
                }
            }

            return null;
        }
        

        public GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum SetFinalInvoice(int vonBlattNr)
        {
            GARVOTOR_Abrechnungszeitraum oSchlussRechnung = this.GetNextNewBillingPeriod();

            if (oSchlussRechnung != null)
            {
                // The final invoice is closed at once and appended as the last entry, so
                // IsLastInvoiceExported reports true while it stays last.
                oSchlussRechnung.CloseAZ();
                oSchlussRechnung.Bezeichnung = "Schlusssrechnung";
                oSchlussRechnung.isLastInvoice = true;
                oSchlussRechnung.Von_Blatt = vonBlattNr;
                this._AZList.Add(oSchlussRechnung);
            }

            return oSchlussRechnung;
        }

        public bool IsLastInvoiceExported()
        {
            if (_AZList.Count < 1)
                return false;

            // Looks only at the last period, so appending any period after the final invoice makes
            // this false again.
            return _AZList[_AZList.Count - 1].isLastInvoice;
        }

        private GARVOTOR_Abrechnungszeitraum CreateNewPeriod(DateTime endDate, int startBlattZeileNummer, int EndBlattZieleNr)
        {
            GARVOTOR_Abrechnungszeitraum oNew = this.GetNextNewBillingPeriod();

            int idedited = oNew.Nummer;

            oNew.Bezeichnung = idedited.ToString() + "-AZ_Bezeichnung";
            // The start date is set again from the same source GetNextNewBillingPeriod used: the
            // last end date or the construction start.
            oNew.Von_Datum = this.GetPreviousEndDate();
            oNew.Bis_Datum = endDate;
            oNew.Von_Blatt = startBlattZeileNummer;
            oNew.Bis_Blatt = EndBlattZieleNr;

            return oNew;
        }

        public void TestOrCreatePeriod(DateTime endDate, DateTime startDate)
        {
            // While the last period is still open, no new one is created.
            if (_AZList.Count > 0)
                if (_AZList.Last().IsInUse == false)
                    return;

            GARVOTOR_Abrechnungszeitraum oNew = CreateAndAddNewPeriod(endDate, 0);
            // A MinValue start, coming from a last end date or construction start of MinValue, is
            // replaced by the caller's startDate.
            if (oNew.Von_Datum == DateTime.MinValue)
                oNew.Von_Datum = startDate;
        }


        public GARVOTOR_Abrechnungszeitraum CreateAndAddNewPeriod(DateTime endDate, int vonBlattNr)
        {
            // 0 means the start sheet is computed. With more than one stored period it is the last
            // Bis_Blatt plus 1, for example 12 gives 13. With zero or one stored period it is 1.
            if(vonBlattNr == 0)
            {
                if(_AZList.Count > 1)
                    vonBlattNr = _AZList.Last().Bis_Blatt + 1;
                else
                    vonBlattNr = 1;
            }

            // This goes through this instance, so the period is numbered and dated from the same
            // list it is added to.
            GARVOTOR_Abrechnungszeitraum oNew = this.CreateNewPeriod(endDate, vonBlattNr, vonBlattNr + 1);
            // Appended as the last element, so it becomes the base for the next period's number,
            // dates and sheets.
            _AZList.Add(oNew);
            return oNew;
        }

        public string GetNextNewAZNumber()
        {
            // Outside the Abrechnung phase, three stored periods give "04". PadLeft never
            // truncates, so 100 stays "100". In the Abrechnung phase the result is always "00".
            if (Leistungsverzeichnis.Instance.ProjektPhase != Leistungsverzeichnis.Projektphasen.Abrechnung)
            {
                return (_AZList.Count + 1).ToString().PadLeft(2, '0');
            }

            return "00";
        }

        public DateTime GetPreviousEndDate()
        {
            if (_AZList.Count > 0)
                return _AZList.Last().Bis_Datum;
            

            return WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.StartOfConstruction;
        }

        public string GetNextNewAZNumberBAP()
        {
            string tellMeNewBillingPeriod = (_AZList.Count + 1).ToString();

            if (_AZList.Count > 0)
            {
                // An open last period keeps its number. With three periods and the last one open
                // this returns "03"; otherwise it returns "04".
                if (_AZList.Last().IsInUse == false)
                {
                    tellMeNewBillingPeriod = _AZList.Count.ToString();
                }
            }

            return tellMeNewBillingPeriod.PadLeft(2, '0');
        }

        public class GARVOTOR_Abrechnungszeitraum : SerializationInterface
        {
            String bezeichnung = "";
            DateTime vonDatum = DateTime.Now, bisDatum = DateTime.Now;
            /// <summary>
            /// New periods start at sheet 0 with an end sheet of 500, until CreateNewPeriod sets
            /// both.
            /// </summary>
            int id = 0, vonBlatt = 0, bisBlatt = 500;
            bool isInUse = false;

            public bool isLastInvoice = false;
            public GARVOTOR_Abrechnungszeitraum()
            {
            }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // isLastInvoice is written after all other fields; the read order must match the
                // write order.
                cb.HandleVersion(2);
                this.Nummer = cb.AddInt(this.Nummer);
                this.Bezeichnung = cb.AddString(this.Bezeichnung);
                this.Von_Datum = cb.AddDateTime(this.Von_Datum);
                this.Bis_Datum = cb.AddDateTime(this.Bis_Datum);

                this.Von_Blatt = cb.AddInt(this.Von_Blatt);
                this.Bis_Blatt = cb.AddInt(this.Bis_Blatt);

                // The property has no setter, so apart from CloseAZ this is the only way isInUse
                // changes.
                this.isInUse = cb.AddBool(this.isInUse);

                this.isLastInvoice = cb.AddBool(this.isLastInvoice);
            }

            public override string ToString()
            {
                return "Abrechnungszeitraum z" + this.id.ToString();
            }

            /// <summary>
            /// True after CloseAZ, which the description shows as closed.
            /// </summary>
            [Category("Allgemein"), Description("Geschlossen"), ReadOnly(true)]
            public bool IsInUse
            {
                get { return isInUse; }
            }

            [Category("Allgemein"), Description("Nummer des Abrechnungszeitraums"), DefaultValue(1), ReadOnly(true)]
            public int Nummer
            {
                get { return id; }
                set { id = value; }
            }

            [Category("Allgemein"), Description("Bezeichnung des Abrechnungszeitraums"), DefaultValue(""), ReadOnly(false)]
            public string Bezeichnung
            {
                get { return bezeichnung; }
                set { bezeichnung = value; }
            }

            [Category("Zeitspanne"), Description("Startdatum des Abrechnungszeitraums"), DefaultValue(""), ReadOnly(false)]
            public DateTime Von_Datum
            {
                get { return vonDatum; }
                set { vonDatum = value; }
            }

            [Category("Zeitspanne"), Description("Enddatum des Abrechnungszeitraums"), DefaultValue(""), ReadOnly(false)]
            public DateTime Bis_Datum
            {
                get { return bisDatum; }
                set { bisDatum = value; }
            }

            [Category("Datenart 11"), Description("Startblatt des Abrechnungszeitraums in der DA11"), DefaultValue(""), ReadOnly(false)]
            public int Von_Blatt
            {
                get { return vonBlatt; }
                set { vonBlatt = value; }
            }

            [Category("Datenart 11"), Description("Endblatt des Abrechnungszeitraums in der DA11"), DefaultValue(""), ReadOnly(false)]
            public int Bis_Blatt
            {
                get { return bisBlatt; }
                set { bisBlatt = value; }
            }


            public void CloseAZ()
            {
                isInUse = true;
            }

            public string GetFormattedNumber()
            {
                // Number 7 gives "07". Numbers of two or more digits are not changed.
                return id.ToString().PadLeft(2, '0');
            }
        }

    }
}
