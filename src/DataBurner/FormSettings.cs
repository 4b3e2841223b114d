using System.Windows.Forms;
using App.Startup;
using StringResources;

namespace DataBurner
{
    /// <summary>
    /// One check box per setting. OK writes them to the settings file, Cancel leaves them as they
    /// were.
    /// </summary>
    public class FormSettings : Form
    {
        private System.ComponentModel.IContainer components;

        private CheckBox ckbTestBurn;

        private CheckBox ckbEjectAfterBurn;

        private CheckBox ckbFinalizeDisk;

        private CheckBox ckbUpdateCheck;

        private CheckBox ckbBurnLog;

        private Button btnOk;

        private Button btnCancel;

        public FormSettings()
        {
            InitializeComponent();
            AppSettings settings = App.Startup.AppContext.GetInstance().GetSettings();
            ckbTestBurn.Checked = settings.TestBurn;
            ckbEjectAfterBurn.Checked = settings.EjectAfterBurn;
            ckbFinalizeDisk.Checked = settings.FinalizeDisk;
            ckbUpdateCheck.Checked = settings.UpdateCheck;
            ckbBurnLog.Checked = settings.BurnLog;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            AppSettings settings = App.Startup.AppContext.GetInstance().GetSettings();
            settings.TestBurn = ckbTestBurn.Checked;
            settings.EjectAfterBurn = ckbEjectAfterBurn.Checked;
            settings.FinalizeDisk = ckbFinalizeDisk.Checked;
            settings.UpdateCheck = ckbUpdateCheck.Checked;
            settings.BurnLog = ckbBurnLog.Checked;
            App.Startup.AppContext.GetInstance().SaveSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            ckbTestBurn = new CheckBox();
            ckbEjectAfterBurn = new CheckBox();
            ckbFinalizeDisk = new CheckBox();
            ckbUpdateCheck = new CheckBox();
            ckbBurnLog = new CheckBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            resources.ApplyResources(ckbTestBurn, StringTable.GetString35());
            ckbTestBurn.Name = StringTable.GetString35();
            ckbTestBurn.UseVisualStyleBackColor = true;
            resources.ApplyResources(ckbEjectAfterBurn, StringTable.GetString36());
            ckbEjectAfterBurn.Name = StringTable.GetString36();
            ckbEjectAfterBurn.UseVisualStyleBackColor = true;
            resources.ApplyResources(ckbFinalizeDisk, StringTable.GetString37());
            ckbFinalizeDisk.Name = StringTable.GetString37();
            ckbFinalizeDisk.UseVisualStyleBackColor = true;
            resources.ApplyResources(ckbUpdateCheck, StringTable.GetString47());
            ckbUpdateCheck.Name = StringTable.GetString47();
            ckbUpdateCheck.UseVisualStyleBackColor = true;
            resources.ApplyResources(ckbBurnLog, StringTable.GetString48());
            ckbBurnLog.Name = StringTable.GetString48();
            ckbBurnLog.UseVisualStyleBackColor = true;
            btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(btnOk, StringTable.GetString100());
            btnOk.Name = StringTable.GetString100();
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btnCancel, StringTable.GetString22());
            btnCancel.Name = StringTable.GetString22();
            btnCancel.UseVisualStyleBackColor = true;
            AcceptButton = btnOk;
            resources.ApplyResources(this, StringTable.GetString23());
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(ckbTestBurn);
            Controls.Add(ckbEjectAfterBurn);
            Controls.Add(ckbFinalizeDisk);
            Controls.Add(ckbUpdateCheck);
            Controls.Add(ckbBurnLog);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.GetString49();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
