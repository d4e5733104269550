/*
 * A user control that shows a property grid bound to one Options instance, where the user edits a
 * direction vector, a distance and three flags. The OK button raises Accepted only when the vector
 * is not zero. The Options reference is set once in the constructor and never replaced, so
 * subscribers read the edited values from SalamiOptions after Accepted fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using valtenia.VectorGeometry;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class xctrlSalamiOptions : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        public xctrlSalamiOptions()
        {
            InitializeComponent();
            // The grid only exists after InitializeComponent, so binding must come after it.
            SalamiOptions = new Options();
            propertyGridControl.SelectedObject = SalamiOptions;
        }

        public sealed class Options
        {
            /// <summary>
            /// The defaults give the vector (0,0,1), so OK passes without edits; CreateLevelTags is
            /// not set here and starts false.
            /// </summary>
            public Options()
            {
                X = 0.0;
                Y = 0.0;
                Z = 1.0;
                Distance = 1.0;
                RoundAbsolute = false;
                SimpleCut = false;
            }

            /// <summary>
            /// Category groups X, Y and Z under one grid heading, and Display supplies each row
            /// caption.
            /// </summary>
            [Display(Name = "X")]
            [Category("Richtungsvektor")]
            public double X { get; set; }

            [Category("Richtungsvektor")]
            [Display(Name = "Y")]
            public double Y { get; set; }

            [Category("Richtungsvektor")]
            [Display(Name = "Z")]
            public double Z { get; set; }

            [Display(Name = "Abstand")]
            public double Distance { get; set; }

            [Display(Name = "Minimalpunkt auf Abstand runden")]
            public bool RoundAbsolute { get; set; }

            [Display(Name = "Merkmale über Höhe erstellen")]
            public bool CreateLevelTags { get; set; }

            [Display(Name = "Einfacher Schnitt")]
            public bool SimpleCut { get; set; }

            public Vector3d ToVector()
            {
                return new Vector3d(X, Y, Z);
            }
        }

        public Options SalamiOptions { get; }

        public event Action Accepted;

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // The zero vector (0,0,0) has norm 0, so it shows the warning and returns without
            // raising Accepted.
            if (SalamiOptions.ToVector().Norm <= double.Epsilon)
            {
                var result = garvotorMessageBox.ShowMessage("the_vector_cannot_be_null",
                    "warning", this);

                return;
            }

            // With no subscribers, nothing happens.
            Accepted?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DefaultEditors maps every bool property to the check editor, so the three flags appear
        /// as checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
            propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)propertyGridControl).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            SuspendLayout();
            // 
            // propertyGridControl
            // 
            propertyGridControl.Cursor = Cursors.Default;
            propertyGridControl.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[]
            {
                new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), repositoryItemCheckEdit1)
            });
            propertyGridControl.Dock = DockStyle.Fill;
            propertyGridControl.Location = new System.Drawing.Point(0, 0);
            propertyGridControl.Name = "propertyGridControl";
            propertyGridControl.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                repositoryItemCheckEdit1
            });
            propertyGridControl.Size = new System.Drawing.Size(430, 216);
            propertyGridControl.TabIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // simpleButtonAccept
            // 
            simpleButtonAccept.Dock = DockStyle.Bottom;
            simpleButtonAccept.Location = new System.Drawing.Point(0, 193);
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Size = new System.Drawing.Size(430, 23);
            simpleButtonAccept.TabIndex = 1;
            simpleButtonAccept.Text = "OK";
            simpleButtonAccept.Click += new EventHandler(simpleButtonAccept_Click);
            // 
            // xctrlSalamiOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(simpleButtonAccept);
            Controls.Add(propertyGridControl);
            Name = "xctrlSalamiOptions";
            Size = new System.Drawing.Size(430, 216);
            ((ISupportInitialize)propertyGridControl).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ResumeLayout(false);
        }
    }
}
