using System.Data;

namespace BELVOLIO.Visualisierung
{
    public partial class FlaechenQuerprofilOpenPosition
    {
        private System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems;
        private bool isCancelled = true;
        private string currentPositionOrdinal = "";
        private string currentPositionMeaning = "";
        private string currentPositionNumber = "";

        private bool isDelete;

        public System.Windows.Forms.ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return this.selectedItems; }
            set { this.selectedItems = value; }
        }
        public  bool IsCancelled
        {
            get { return this.isCancelled; }
            set { this.isCancelled = value; }
        }
        public string CurrentPositionOrdinal
        {
            get { return this.currentPositionOrdinal; }
            set { this.currentPositionOrdinal = value; }
        }

        public string CurrentPositionMeaning
        {
            get { return this.currentPositionMeaning; }
            set { this.currentPositionMeaning = value; }
        }

        public string CurrentPositionNumber
        {
            get { return this.currentPositionNumber; }
            set { this.currentPositionNumber = value; }
        }

        public FlaechenQuerprofilOpenPosition(DataSet mainDataSet, string actAxisName, bool isDelete)
        {
            this.InitializeComponent();
            this.isDelete = isDelete;
            if (isDelete)
            {
                this.listViewPositions.MultiSelect = true;
            }
            else
            {
                this.listViewPositions.MultiSelect = false;
            }

            DataView dv = new DataView(mainDataSet.Tables["Positionen"]);
            dv.RowFilter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(49874) + (actAxisName ?? "").Replace("'", "''") + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554);
            for (int i = 0; i < dv.Count; i++)
            {
                if (dv[i]["PosLaufende"].ToString().Trim() != "")
                {
                    if (dv[i]["PosBedeutung"].ToString() != "")
                    {
                        this.listViewPositions.Items.Add(dv[i]["PosOrdnungszahl"].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228) + dv[i]["PosBedeutung"].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dv[i]["PosLaufende"].ToString());
                    }
                    else
                    {
                        this.listViewPositions.Items.Add(dv[i]["PosOrdnungszahl"].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + dv[i]["PosLaufende"].ToString());
                    }
                }
                else if (dv[i]["PosBedeutung"].ToString() != "")
                {
                    this.listViewPositions.Items.Add(dv[i]["PosOrdnungszahl"].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56357) + dv[i]["PosBedeutung"].ToString());
                }
                else
                {
                    this.listViewPositions.Items.Add(dv[i]["PosOrdnungszahl"].ToString());
                }

            }

            if (isDelete)
            {
                this.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56362);
            }
            else
            {
                this.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(50333);
            }

        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (this.listViewPositions.SelectedItems.Count > 0)
            {
                this.selectedItems = this.listViewPositions.SelectedItems;
                string temp = this.listViewPositions.SelectedItems[0].Text.ToString();
                if (temp.Contains(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571)))
                {
                    int ds = temp.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571));                    
                    this.currentPositionOrdinal = temp.Substring(0, ds);
                    if (this.currentPositionOrdinal.Contains(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228)))
                    {
                        //ordnungszahl, bedeutung)laufende
                        int dsw = this.currentPositionOrdinal.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228));
                        this.CurrentPositionMeaning = temp.Substring(ds + 3);
                        this.CurrentPositionNumber = this.currentPositionOrdinal.Substring(dsw + 1);
                        this.currentPositionOrdinal = this.currentPositionOrdinal.Substring(0, dsw);
                    }
                    else
                    {
                        //ordnungszahl)laufende
                        this.CurrentPositionMeaning = temp.Substring(ds + 3);
                        this.CurrentPositionNumber = "";
                    }
                }
                else if (temp.Contains(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228)))
                {
                    //ordnungszahl, bedeutung
                    int dsw = temp.IndexOf(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3228));
                    this.CurrentPositionMeaning = "";
                    this.CurrentPositionNumber = temp.Substring(dsw + 1);
                    this.currentPositionOrdinal = temp.Substring(0, dsw);
                }
                else
                {
                    //ohne alles
                    this.CurrentPositionMeaning = "";
                    this.CurrentPositionNumber = "";
                    this.currentPositionOrdinal = temp;
                }

                if (this.isDelete)
                {
                    if (this.listViewPositions.SelectedItems.Count > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55004) + temp + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55061),
                            A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55227),
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (System.Windows.Forms.MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55260),
                            A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55227),
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                this.isCancelled = false;
                this.Close();
                return;
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            this.isCancelled = true;
            this.Close();
        }
    }
}
