/*
 * A dialog that erases a rewritable medium through BurnerController's burner, kept as one shared
 * instance from GetInstance. OK starts Erase, and the burner's EraseDone event is posted back
 * through the SynchronizationContext captured in the constructor so the controls update on the UI
 * thread. eraseState blocks a second start while erasing, and Paint re-syncs buttons and progress
 * style from it. BurnController must be set before the form loads, because Load subscribes to its
 * burner; FormClosed unsubscribes, while Cancel only hides the form.
 */
using System.Threading;
using System.Windows.Forms;
using FoxSDK;
using StringResources;

namespace DataBurner
{
    public class FormEraseCDRW : Form
    {
        private static FormEraseCDRW instance;

        /// <summary>
        /// Captured in the constructor, so the form must be created on the UI thread for posted
        /// completions to run there.
        /// </summary>
        private SynchronizationContext syncContext;

        private App.Startup.EraseState eraseState;

        public App.Startup.BurnerController BurnController;

        private System.ComponentModel.IContainer components;

        private Label lblEraseInfo;

        private ProgressBar prgEraseCDRW;

        private Button btnCancel;

        private Button btnOk;

        private CheckBox ckbEraseVerify;

        private CheckBox ckbTestErase;

        public static FormEraseCDRW GetInstance()
        {
            if (instance == null)
            {
                instance = new FormEraseCDRW();
            }
            return instance;
        }

        /// <summary>
        /// May be raised away from the UI thread, so only the error string is passed on to
        /// HandleEraseDone through Post.
        /// </summary>
        private void OnEraseDone(object sender, EraseDoneEventArgs e)
        {
            syncContext.Post(HandleEraseDone, e.m_strError);
        }

        public FormEraseCDRW()
        {
            InitializeComponent();
            syncContext = SynchronizationContext.Current;
        }

        private void HandleEraseDone(object state)
        {
            string text = (string)state;
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
            prgEraseCDRW.Style = ProgressBarStyle.Blocks;
            eraseState = App.Startup.EraseState.Idle;
            // An error string that differs from the string table's entry 9 is shown as-is.
            // Otherwise a success message is looked up and shown.
            if (text != StringTable.GetString9())
            {
                App.Startup.AppContext.GetInstance().ShowMessage(text);
                return;
            }
            string message = App.Startup.AppContext.GetInstance().GetMessage(StringTable.GetString97());
            App.Startup.AppContext.GetInstance().ShowMessage(message);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Ignores clicks while an erase is running. On failure the state stays Idle and the
            // burner's error is shown; on success the controls are locked until HandleEraseDone.
            if (BurnController != null && eraseState == App.Startup.EraseState.Idle)
            {
                if (!BurnController.burner.Erase(ckbEraseVerify.Checked, ckbTestErase.Checked))
                {
                    BurnController.ShowLastError();
                }
                else
                {
                    eraseState = App.Startup.EraseState.Erasing;
                    btnOk.Enabled = false;
                    btnCancel.Enabled = false;
                    prgEraseCDRW.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only hides the form, so the singleton and its EraseDone subscription remain for the
            // next show.
            Hide();
        }

        private void FormEraseCDRW_Load(object sender, System.EventArgs e)
        {
            BurnController.burner.EraseDoneEvent += OnEraseDone;
        }

        private void FormEraseCDRW_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            BurnController.burner.EraseDoneEvent -= OnEraseDone;
        }

        /// <summary>
        /// Re-applies the control state from eraseState on each repaint, so buttons stay disabled
        /// while erasing.
        /// </summary>
        private void FormEraseCDRW_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (eraseState == App.Startup.EraseState.Erasing)
            {
                btnOk.Enabled = false;
                btnCancel.Enabled = false;
                prgEraseCDRW.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                btnOk.Enabled = true;
                btnCancel.Enabled = true;
                prgEraseCDRW.Style = ProgressBarStyle.Blocks;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEraseCDRW));
            lblEraseInfo = new Label();
            prgEraseCDRW = new ProgressBar();
            btnCancel = new Button();
            btnOk = new Button();
            ckbEraseVerify = new CheckBox();
            ckbTestErase = new CheckBox();
            SuspendLayout();
            resources.ApplyResources(lblEraseInfo, StringTable.GetString98());
            lblEraseInfo.Name = StringTable.GetString98();
            resources.ApplyResources(prgEraseCDRW, StringTable.GetString99());
            prgEraseCDRW.MarqueeAnimationSpeed = 50;
            prgEraseCDRW.Name = StringTable.GetString99();
            btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btnCancel, StringTable.GetString22());
            btnCancel.Name = StringTable.GetString22();
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            resources.ApplyResources(btnOk, StringTable.GetString100());
            btnOk.Name = StringTable.GetString100();
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            resources.ApplyResources(ckbEraseVerify, StringTable.GetString101());
            ckbEraseVerify.Checked = true;
            ckbEraseVerify.CheckState = CheckState.Checked;
            ckbEraseVerify.Name = StringTable.GetString101();
            ckbEraseVerify.UseVisualStyleBackColor = true;
            resources.ApplyResources(ckbTestErase, StringTable.GetString102());
            ckbTestErase.Checked = true;
            ckbTestErase.CheckState = CheckState.Checked;
            ckbTestErase.Name = StringTable.GetString102();
            ckbTestErase.UseVisualStyleBackColor = true;
            AcceptButton = btnOk;
            resources.ApplyResources(this, StringTable.GetString23());
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ControlBox = false;
            Controls.Add(ckbTestErase);
            Controls.Add(ckbEraseVerify);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(prgEraseCDRW);
            Controls.Add(lblEraseInfo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.GetString103();
            FormClosed += new FormClosedEventHandler(FormEraseCDRW_FormClosed);
            Load += new System.EventHandler(FormEraseCDRW_Load);
            Paint += new PaintEventHandler(FormEraseCDRW_Paint);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
