/*
 * Runs the main window of a burner application: the user builds a virtual folder tree of disk
 * files in a ProjectManager, chooses a device and a medium size, and the form copies that tree
 * into a BurnerController and burns it to a disc or an image file. Burner events may arrive off
 * the UI thread, so the burn-done, burn-file and progress handlers pack their data and post it
 * through the SynchronizationContext captured at load to UI-thread handlers that update the
 * progress bars, status texts and optional log. m_eBurnState is the shared switch that burning,
 * cancelling, the done and progress callbacks, the blink timer, the tool action and closing all
 * read or set. The capacity bar and size label are recomputed from file sizes on disk plus the
 * medium's used space whenever the media family, size radio or file list changes. Start-up has a
 * fixed order: Load captures the context, opens the log, wires the events and scans devices, and
 * the first Paint then runs the licence and expiry checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Startup;
using StringResources;
using AppContext = App.Startup.AppContext;

namespace DataBurner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Replaced at load by the product title, which then captions the main window, the closing
        /// question and the licence dialog.
        /// </summary>
        private string m_strTitle = StringTable.GetString9();
        /// <summary>
        /// The burner wrapper: its burner raises the events wired in Burn_SetCallback, and it holds
        /// the burn project that handleRequestBurn fills from m_vProject.
        /// </summary>
        private BurnerController m_vBurner = new BurnerController();
        private Queue<string> m_qImportedFolders = new Queue<string>();
        /// <summary>
        /// Holds the virtual folder tree the user builds and the burn target, disc or image file,
        /// that many methods below branch on.
        /// </summary>
        private ProjectManager m_vProject = new ProjectManager();
        private string m_strMakeISOAlphanumName = StringTable.GetString9();

        /// <summary>
        /// InitializeComponent builds the controls and wires every handler, including Load, Paint
        /// and the closing events; no burner work happens until Load runs.
        /// </summary>
        public FormMain() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Medium capacities in MB that updateIsoSize divides by and isFreeSpaceEnough compares
        /// with; each one divided by 1024 gives the figure written in the capacity texts, for
        /// example 4482 / 1024 = 4.376953125 for DVD_5.
        /// </summary>
        private const int CD_700 = 700;
        private const int DVD_5 = 4482;
        private const int DVD_9 = 8106;
        private const int BD_25 = 23841;
        private const int BD_50 = 47683;
        private const int BD_100 = 95367;

        /// <summary>
        /// Divides the MB total shown by label_iso_size, so 2241 MB appears as about 2.19.
        /// </summary>
        private const int BYTE_PER_KILOBYTE = 1024;
        private const int CAPACITY_CD_700 = 700;
        private const int CAPACITY_DVD_5 = 4700;
        private const int CAPACITY_DVD_9 = 8500;
        private const int CAPACITY_BD_25 = 25600;
        private const int CAPACITY_BD_50 = 51200;
        private const int CAPACITY_BD_100 = 102400;

        /// <summary>
        /// Last byte count reported by the burner's progress event; set only on the UI thread and
        /// shown in MB in the status bar.
        /// </summary>
        private long m_nBurnedSize = 0;
        /// <summary>
        /// Idle or Burning. Set to Burning just before the burn starts and back to Idle by a
        /// refused start, a taken abort or the done callback.
        /// </summary>
        private BurnState m_eBurnState;
        /// <summary>
        /// Visibility flag that each timer tick flips while a burn runs.
        /// </summary>
        private bool m_bBlink = false;
        /// <summary>
        /// Area type index read by the capacity, size and message methods; only the value 0 lets
        /// them fill in sizes. tab_control's handler sets it.
        /// </summary>
        private int m_nAreaType;
        /// <summary>
        /// Captured on the UI thread in FormMain_Load; the burner event handlers post to it, so no
        /// burn event may arrive before load.
        /// </summary>
        private System.Threading.SynchronizationContext m_SyncContext = null;

        /// <summary>
        /// Set at the end of load and cleared by the first paint, so the start-up licence checks
        /// run once.
        /// </summary>
        private bool m_bFirst;

        /// <summary>
        /// Open only when burn logging is enabled; opened at load and flushed and closed in
        /// FormClosed.
        /// </summary>
        private StreamWriter m_logFile = null;

        /// <summary>
        /// Runs on the UI thread from a post, so log writes never overlap; with logging off the
        /// line is dropped.
        /// </summary>
        private void Burn_CallbackLog(Object o)
        {
            string strLine = (string)o;
            if (m_logFile != null)
            {
                m_logFile.WriteLine(strLine);
            }
        }

        /// <summary>
        /// Shows the file the burner is writing, using the localized format whose first placeholder
        /// takes the file name.
        /// </summary>
        private void Burn_CallbackProcess(Object o)
        {
            string strFileName = (string)o;
            string strMessage = string.Format(AppContext.GetInstance().GetText(StringTable.GetString104()), strFileName);
            ms_status_message.Text = strMessage;
        }

        /// <summary>
        /// Only a burn still marked Burning gets the idle form and a result message. After a
        /// cancel, requestCancelBurn has already set Idle, so only the bar reset below runs.
        /// </summary>
        private void Burn_CallbackDone(Object o)
        {
            if (m_eBurnState == BurnState.Burning)
            {
                m_eBurnState = BurnState.Idle;

                // The controls are re-enabled before the result message is shown.
                BurnForm(false);

                string strError = (string)o;
                // The burner reports success as the GetString9 value; any other text is an error
                // shown as it is, and success shows the localized done text.
                if (strError != StringTable.GetString9())
                {
                    AppContext.GetInstance().ShowMessage(strError);
                }
                else
                {
                    string strMessage = AppContext.GetInstance().GetText(StringTable.GetString106());
                    AppContext.GetInstance().ShowMessage(strMessage);
                }
            }

            // Runs in both cases and empties both bars, since updateProgress(0) clears the file
            // bar too.
            updateProgress(0);
        }

        /// <summary>
        /// Raised by the burner, possibly off the UI thread, so it touches no control and only
        /// posts work to m_SyncContext.
        /// </summary>
        private void Burn_CallbackBurnDoneWrap(object sender, FoxSDK.BurnDoneEventArgs e)
        {
            string strError = e.m_strError;
            m_SyncContext.Post(Burn_CallbackDone, strError);
            // The log gets the same outcome as the message: the error text, or the localized done
            // text on success.
            m_SyncContext.Post(Burn_CallbackLog, strError != StringTable.GetString9() ? strError : AppContext.GetInstance().GetText(StringTable.GetString106()));
        }

        /// <summary>
        /// Posts the file name twice: once for the status line, once as a formatted log line.
        /// </summary>
        private void Burn_CallbackBurnFileWrap(object sender, FoxSDK.BurnFileEventArgs e)
        {
            string strFileName = e.m_strFileName;
            m_SyncContext.Post(Burn_CallbackProcess, strFileName);
            m_SyncContext.Post(Burn_CallbackLog, string.Format(AppContext.GetInstance().GetText(StringTable.GetString104()), strFileName));
        }

        /// <summary>
        /// Raised by the burner and posted like the others. Casting to int drops the fraction, so a
        /// percent of 37.9 shows as 37.
        /// </summary>
        private void Burn_CallbackProcessWrap(object sender, FoxSDK.ProcessEventArgs e)
        { 
            int nCacheFilling = (int)e.m_fCache;
            int nPercent = (int)e.m_fPercent;
            double nBytesWritten = e.m_dBytesWritten;
            double nImageSize = e.m_dImageSize;

            // The four values cross to the UI thread in a single posted object.
            SizeInfo tupleProgress = new SizeInfo();
            tupleProgress.CacheFill = nCacheFilling;
            tupleProgress.Percent = nPercent;
            tupleProgress.BytesWritten = nBytesWritten;
            tupleProgress.ImageSize = nImageSize;

            m_SyncContext.Post(Burn_CallbackProcessProgress, tupleProgress);
        }

        /// <summary>
        /// Progress that arrives after the burn has ended or been cancelled is dropped, so it cannot
        /// refill the bars that the end emptied.
        /// </summary>
        private void Burn_CallbackProcessProgress(Object o)
        {
            if (m_eBurnState != BurnState.Burning)
            {
                return;
            }

            SizeInfo tupleProgress = (SizeInfo)o;
            // BytesWritten is a double; the cast to long truncates it.
            m_nBurnedSize = (long)tupleProgress.BytesWritten;
            // Clamped to 0..100 because ProgressBar.Value rejects values outside its range; a
            // cache fill of 120 shows as 100.
            ms_progress_file.Value = Math.Max(0, Math.Min(100, tupleProgress.CacheFill));
            updateProgress(tupleProgress.Percent);
            string strFormat = AppContext.GetInstance().GetText(StringTable.GetString33());
            // The MB figures divide bytes by 1048576; 524288000 bytes written show as 500 MB. The
            // arguments are percent, MB written, image MB and cache fill.
            ms_status_size.Text = string.Format(strFormat, tupleProgress.Percent, m_nBurnedSize / (1024.0 * 1024.0), tupleProgress.ImageSize / (1024.0 * 1024.0), tupleProgress.CacheFill);
        }

        /// <summary>
        /// The total bar shows the percent. Zero or below, as after a cancel, empties both bars.
        /// </summary>
        private void updateProgress(int nPercent)
        {
            // Covers negative codes too, so a code passed after a cancel leads to empty bars.
            if (nPercent <= 0)
            {
                nPercent = 0;
                ms_progress_file.Value = 0;
            }

            // Values above 100 are capped, so 104 shows as 100.
            ms_progress_total.Value = Math.Min(nPercent, 100);
        }

        private void Burn_CallbackStartVerifyWrap(object sender, System.EventArgs e)
        {
        }

        private void Burn_CallbackJobDoneWrap(object sender, System.EventArgs e)
        {
        }

        private void Burn_CallbackVerifyFileWrap(object sender, FoxSDK.VerifyFileEventArgs e)
        {
        }

        private void Burn_CallbackVerifyErrorWrap(object sender, FoxSDK.VerifyErrorEventArgs e)
        {
        }

        private void Burn_CallbackVerifyDoneWrap(object sender, FoxSDK.VerifyDoneEventArgs e)
        {
        }

        private void Burn_CallbackFinalizeWrap(object sender, System.EventArgs e)
        {
        }

        private bool Burn_CallbackCompareFilesForArrangementWrap(object sender, FoxSDK.CompareFilesForArrangementEventArgs e)
        {
            return true;
        }

        private void Burn_CallbackAddFileWrap(object sender, FoxSDK.AddFileEventArgs e)
        {
        }

        delegate void ScannerDelegate(object sender, FoxSDK.VideoScannerEventArgs e);
        delegate void ScanDoneDelegate(object sender, FoxSDK.VideoScanDoneEventArgs e); 

        /// <summary>
        /// Unlike the posting handlers this one marshals with Invoke, which waits, so the burner's
        /// calling thread is held until the file bar is set.
        /// </summary>
        private void Burn_CallbackScannerWrap(object sender, FoxSDK.VideoScannerEventArgs e)
        {
            if (this.ms_status_bar.InvokeRequired)
            {
                ScannerDelegate D = new ScannerDelegate(Burn_CallbackScannerWrap);
                Invoke(D, new object[] { sender, e });
            }
            else
            {
                // Convert.ToInt32 rounds to the nearest integer, ties to even, where the cast in
                // Burn_CallbackProcessWrap truncates: 42.5 gives 42 and 42.6 gives 43.
                this.ms_progress_file.Value = Convert.ToInt32(e.m_fPercent);
            }
        }

        /// <summary>
        /// On another thread it re-invokes itself on the UI thread; once there it does nothing
        /// further.
        /// </summary>
        private void Burn_CallbackScanDoneWrap(object sender, FoxSDK.VideoScanDoneEventArgs e)
        {
            if (InvokeRequired)
            {
                ScanDoneDelegate D = new ScanDoneDelegate(Burn_CallbackScanDoneWrap);
                Invoke(D, new object[] { sender, e });
            }     
        }

        /// <summary>
        /// Fills the help menu and its thirteen items from localized menu text; called once at
        /// load.
        /// </summary>
        private void languageChange()
        {
            ms_menu_item_help_11.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString107());
            ms_menu_item_help_8.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString108());
            ms_menu_item_help_4.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString109());
            ms_menu_item_help_5.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString110());
            ms_menu_item_help_6.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString111());
            ms_menu_item_help_9.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString112());
            ms_menu_item_help_7.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString113());
            ms_menu_item_help_13.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString114());
            ms_menu_item_help_12.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString115());
            ms_menu_item_help_1.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString116());
            ms_menu_item_help_2.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString117());
            ms_menu_item_help_10.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString118());
            ms_menu_item_help_3.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString119());
            ms_menu_help.Text = AppContext.GetInstance().GetMenuText(StringTable.GetString120());
        }

        /// <summary>
        /// nSize 1, 2 and 3 pick the small, medium and large image lists for the main, help and
        /// View/Tools menus; any other value gets the small lists with the 32-pixel scaling of size
        /// 3.
        /// </summary>
        private void updateMenuIcons(int nSize)
        {
            if (nSize == 1)
            {
                this.ms_main_menu.ImageScalingSize = new System.Drawing.Size(16, 16);
                updateMainMenuIcons(this.imageList_smalls);
                updateHelpMenuIcons(this.imageList_erase_small);
                updateViewAndToolsMenuIcons(this.imageList_copy_small);
            }
            else if (nSize == 2)
            {
                this.ms_main_menu.ImageScalingSize = new System.Drawing.Size(24, 24);
                updateMainMenuIcons(this.imageList_mediums);
                updateHelpMenuIcons(this.imageList_erase_medium);
                updateViewAndToolsMenuIcons(this.imageList_copy_medium);
            }
            else if (nSize == 3)
            {
                this.ms_main_menu.ImageScalingSize = new System.Drawing.Size(32, 32);
                updateMainMenuIcons(this.imageList_larges);
                updateHelpMenuIcons(this.imageList_erase_large);
                updateViewAndToolsMenuIcons(this.imageList_copy_large);
            }
            else
            {
                // Default Icon Size 
                this.ms_main_menu.ImageScalingSize = new System.Drawing.Size(32, 32);
                updateMainMenuIcons(this.imageList_smalls);
                updateHelpMenuIcons(this.imageList_erase_small);
                updateViewAndToolsMenuIcons(this.imageList_copy_small);
            }
        }

        /// <summary>
        /// Reads indexes up to 10, so each list passed in needs at least 11 images.
        /// </summary>
        private void updateMainMenuIcons(ImageList imageList)
        {
            this.ms_menu_item_burn.Image = imageList.Images[0];
            this.ms_menu_item_exit.Image = imageList.Images[1];
            this.ms_menu_item_add_files.Image = imageList.Images[2];
            this.ms_menu_item_remove_files.Image = imageList.Images[3];
            this.ms_menu_item_clear_files.Image = imageList.Images[4];
            this.ms_menu_item_settings.Image = imageList.Images[7];
            this.ms_menu_item_erase_cd.Image = imageList.Images[8];
            this.ms_menu_item_disc_action.Image = imageList.Images[9];
            this.ms_menu_item_add_folder.Image = imageList.Images[10];
        }

        /// <summary>
        /// Needs seven images per list, read in menu order: two View items, then five Tools items.
        /// </summary>
        private void updateViewAndToolsMenuIcons(ImageList imageList)
        {
            this.ms_menu_item_view_1.Image = imageList.Images[0];
            this.ms_menu_item_view_2.Image = imageList.Images[1];
            this.ms_menu_item_tools_1.Image = imageList.Images[2];
            this.ms_menu_item_tools_2.Image = imageList.Images[3];
            this.ms_menu_item_tools_3.Image = imageList.Images[4];
            this.ms_menu_item_tools_4.Image = imageList.Images[5];
            this.ms_menu_item_tools_5.Image = imageList.Images[6];
        }

        /// <summary>
        /// Image 0 goes to the help menu itself, and images 1 to 13 to its items in order.
        /// </summary>
        private void updateHelpMenuIcons(ImageList imageList)
        {
            this.ms_menu_help.Image = imageList.Images[0];
            this.ms_menu_item_help_1.Image = imageList.Images[1];
            this.ms_menu_item_help_2.Image = imageList.Images[2];
            this.ms_menu_item_help_3.Image = imageList.Images[3];
            this.ms_menu_item_help_4.Image = imageList.Images[4];
            this.ms_menu_item_help_5.Image = imageList.Images[5];
            this.ms_menu_item_help_6.Image = imageList.Images[6];
            this.ms_menu_item_help_7.Image = imageList.Images[7];
            this.ms_menu_item_help_8.Image = imageList.Images[8];
            this.ms_menu_item_help_9.Image = imageList.Images[9];
            this.ms_menu_item_help_10.Image = imageList.Images[10];
            this.ms_menu_item_help_11.Image = imageList.Images[11];
            this.ms_menu_item_help_12.Image = imageList.Images[12];
            this.ms_menu_item_help_13.Image = imageList.Images[13];
        }

        /// <summary>
        /// Size 1 scales toolbar images to 32, size 2 to 48, and 3 or anything else to 64 pixels.
        /// </summary>
        private void updateToolbarIcons(int nSize)
        {
            ImageList imageList = null;

            if (nSize == 1)
            {
                this.ts_toolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
                imageList = this.imageList_toolbar_small;
            }
            else if (nSize == 2)
            {
                this.ts_toolbar.ImageScalingSize = new System.Drawing.Size(48, 48);
                imageList = this.imageList_toolbar_medium;
            }
            else
            {
                this.ts_toolbar.ImageScalingSize = new System.Drawing.Size(64, 64);
                imageList = this.imageList_toolbar_large;
            }

            // Images 0 to 6 go to the seven toolbar buttons in this order, so every toolbar list
            // must hold at least seven.
            this.tool_add_files.Image = imageList.Images[0];
            this.tool_remove_files.Image = imageList.Images[1];
            this.tool_settings.Image = imageList.Images[2];
            this.tool_license.Image = imageList.Images[3];
            this.tool_action.Image = imageList.Images[4];
            this.tool_command.Image = imageList.Images[5];
            this.tool_add_folder.Image = imageList.Images[6];
        }

        /// <summary>
        /// Only images 4 to 7 of each popup list are used, one per context menu item, so each list
        /// needs at least eight.
        /// </summary>
        private void updatePopupMenuIcons(int nSize)
        {
            ImageList imageList = null;

            if (nSize == 1)
            {
                this.context_menu_files.ImageScalingSize = new System.Drawing.Size(16, 16);
                imageList = this.imageList_popup_small;
            }
            else if (nSize == 2)
            {
                this.context_menu_files.ImageScalingSize = new System.Drawing.Size(24, 24);
                imageList = this.imageList_popup_medium;
            }
            else
            {
                this.context_menu_files.ImageScalingSize = new System.Drawing.Size(32, 32);
                imageList = this.imageList_popup_large;
            }

            this.context_add_files.Image = imageList.Images[4];
            this.context_remove_files.Image = imageList.Images[5];
            this.context_clear_files.Image = imageList.Images[6];
            this.context_add_folder.Image = imageList.Images[7];
        }

        /// <summary>
        /// 96 dpi picks size 1, 144 size 2, and 192 or more size 3, for the menus, the toolbar and
        /// the popup menu alike.
        /// </summary>
        private void updateIconsForDpi()
        {
            float fDpi;
            // CreateGraphics needs the window handle; the Graphics is disposed right after DpiX is
            // read.
            using (Graphics graphics = CreateGraphics())
            {
                fDpi = graphics.DpiX;
            }

            int nSize = 1;
            if (fDpi >= 192)
            {
                nSize = 3;
            }
            else if (fDpi >= 144)
            {
                nSize = 2;
            }

            updateMenuIcons(nSize);
            updateToolbarIcons(nSize);
            updatePopupMenuIcons(nSize);
        }

        /// <summary>
        /// The context is taken here, on the UI thread, before Init wires the burner events that
        /// post to it. m_bFirst lets the first paint run the start-up checks.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            m_SyncContext = SynchronizationContext.Current;
            m_strTitle = AppContext.GetInstance().GetProductTitle();
            this.Text = m_strTitle;
            languageChange();
            updateIconsForDpi();

            // The log opens in append mode, keeping earlier runs' lines, and AutoFlush writes each
            // line out as it comes.
            if (AppContext.GetInstance().IsBurnLogEnabled())
            {
                m_logFile = new StreamWriter(AppContext.GetInstance().GetLogFilePath(), true);
                m_logFile.AutoFlush = true;
            }

            // Init must follow the capture of m_SyncContext, because the burner events it wires
            // post to that context.
            Init();
            updateImportedFileList();
            updateImportedFileListView();
            // The first paint sees this flag and runs the licence checks once the window is on
            // screen.
            m_bFirst = true;
        }

        /// <summary>
        /// Wires the burner, lists the devices (which also sets the burn target), fills the media
        /// list, and leaves the controls in the idle state.
        /// </summary>
        private void Init()
        {
            Burn_SetCallback();
            updateDeviceListComboBox();
            updateAreaCombo();
            BurnForm(false);
        }

        private void Burn_SetCallback()
        {
            // The burner is initialised before any of its events is subscribed.
            m_vBurner.InitializeBurner();
            m_vBurner.burner.BurnDoneEvent += new FoxSDK.Burner.BurnDoneEventHandler(Burn_CallbackBurnDoneWrap);
            m_vBurner.burner.JobDoneEvent += new FoxSDK.Burner.JobDoneEventHandler(Burn_CallbackJobDoneWrap);
            m_vBurner.burner.ProcessEvent += new FoxSDK.Burner.ProcessEventHandler(Burn_CallbackProcessWrap);
            m_vBurner.burner.FinalizeEvent += new FoxSDK.Burner.FinalizeEventHandler(Burn_CallbackFinalizeWrap);
            m_vBurner.burner.StartVerifyEvent += new FoxSDK.Burner.StartVerifyEventHandler(Burn_CallbackStartVerifyWrap);
            m_vBurner.burner.VerifyDoneEvent += new FoxSDK.Burner.VerifyDoneEventHandler(Burn_CallbackVerifyDoneWrap);
            m_vBurner.burner.VerifyFileEvent += new FoxSDK.Burner.VerifyFileEventHandler(Burn_CallbackVerifyFileWrap);
            m_vBurner.burner.VerifyErrorEvent += new FoxSDK.Burner.VerifyErrorEventHandler(Burn_CallbackVerifyErrorWrap);
            m_vBurner.burner.BurnFileEvent += new FoxSDK.Burner.BurnFileEventHandler(Burn_CallbackBurnFileWrap);
            m_vBurner.burner.CompareFilesForArrangementEvent += new FoxSDK.Burner.CompareFilesForArrangementHandler(Burn_CallbackCompareFilesForArrangementWrap);
            m_vBurner.burner.AddFileEvent += new FoxSDK.Burner.AddFileEventHandler(Burn_CallbackAddFileWrap);
            m_vBurner.burner.VideoScannerEvent += new FoxSDK.Burner.VideoScannerEventHandler(Burn_CallbackScannerWrap);
            m_vBurner.burner.VideoScanDoneEvent += new FoxSDK.Burner.VideoScanDoneEventHandler(Burn_CallbackScanDoneWrap);
        }

        /// <summary>
        /// Removal with new delegate instances works because delegates compare equal when target
        /// and method match. Called from FormClosing once closing is allowed, so no event reaches a
        /// closing form.
        /// </summary>
        private void Burn_ClearCallback()
        {
            m_vBurner.burner.BurnDoneEvent -= new FoxSDK.Burner.BurnDoneEventHandler(Burn_CallbackBurnDoneWrap);
            m_vBurner.burner.JobDoneEvent -= new FoxSDK.Burner.JobDoneEventHandler(Burn_CallbackJobDoneWrap);
            m_vBurner.burner.ProcessEvent -= new FoxSDK.Burner.ProcessEventHandler(Burn_CallbackProcessWrap);
            m_vBurner.burner.FinalizeEvent -= new FoxSDK.Burner.FinalizeEventHandler(Burn_CallbackFinalizeWrap);
            m_vBurner.burner.StartVerifyEvent -= new FoxSDK.Burner.StartVerifyEventHandler(Burn_CallbackStartVerifyWrap);
            m_vBurner.burner.VerifyDoneEvent -= new FoxSDK.Burner.VerifyDoneEventHandler(Burn_CallbackVerifyDoneWrap);
            m_vBurner.burner.VerifyFileEvent -= new FoxSDK.Burner.VerifyFileEventHandler(Burn_CallbackVerifyFileWrap);
            m_vBurner.burner.VerifyErrorEvent -= new FoxSDK.Burner.VerifyErrorEventHandler(Burn_CallbackVerifyErrorWrap);
            m_vBurner.burner.BurnFileEvent -= new FoxSDK.Burner.BurnFileEventHandler(Burn_CallbackBurnFileWrap);
            m_vBurner.burner.CompareFilesForArrangementEvent -= new FoxSDK.Burner.CompareFilesForArrangementHandler(Burn_CallbackCompareFilesForArrangementWrap);
            m_vBurner.burner.AddFileEvent -= new FoxSDK.Burner.AddFileEventHandler(Burn_CallbackAddFileWrap);
            m_vBurner.burner.VideoScannerEvent -= new FoxSDK.Burner.VideoScannerEventHandler(Burn_CallbackScannerWrap);
            m_vBurner.burner.VideoScanDoneEvent -= new FoxSDK.Burner.VideoScanDoneEventHandler(Burn_CallbackScanDoneWrap);
        }

        /// <summary>
        /// Shows the burner label for a disc, and the file label, path box and browse button for an
        /// image; any other target leaves them as they are.
        /// </summary>
        private void updateTargetControls()
        {
            EditionKind eMode = m_vProject.burnTarget;

            if (eMode == EditionKind.Disc)
            {
                label_target_burner.Visible = true;
                label_target_file.Visible = false;
                text_source_directory.Visible = false;
                source_directory_button.Visible = false;
            }
            else if (eMode == EditionKind.ImageFile)
            {
                label_target_burner.Visible = false;
                label_target_file.Visible = true;
                text_source_directory.Visible = true;
                source_directory_button.Visible = true;

                // Fills in the default output path only while the box still holds the GetString9
                // value, so a path the user chose survives a device change.
                if (text_source_directory.Text == StringTable.GetString9())
                {
                    text_source_directory.Text = AppContext.GetInstance().GetDefaultOutputPath();
                }
            }
        }

        /// <summary>
        /// True disables every input that could change the project or settings and enables only the
        /// cancel button and menu item; false does the reverse and clears the two status texts.
        /// </summary>
        private void BurnForm(bool bBurning)
        {
            // Keeps the size label just to the right of the source label on every call.
            label_iso_size.Left = label_source_directory.Left + label_source_directory.Width;

            if (bBurning == false)
            {
                ms_burn_button.Enabled = true;
                ms_burn_cancel_button.Enabled = false;

                ms_menu_item_burn.Enabled = true;
                ms_menu_item_burn_cancel.Enabled = false;

                cbox_device_list.Enabled = true;
                cbox_burning_area_list.Enabled = true;
                radio_cd_700.Enabled = true;
                radio_dvd_5.Enabled = true;
                radio_dvd_9.Enabled = true;
                radio_bd_25.Enabled = true;
                radio_bd_50.Enabled = true;
                radio_bd_100.Enabled = true;
                btn_add_files.Enabled = true;
                btn_remove_files.Enabled = true;
                btn_clear_files.Enabled = true;
                btn_refresh_devices.Enabled = true;
                text_source_directory.Enabled = true;
                source_directory_button.Enabled = true;
                // Disabling the tab also covers the buttons, list and tree on tab_files, including
                // btn_add_folder, which is not toggled on its own.
                this.tab_control.Enabled = true;
                label_target_burner.Enabled = true;
                label_area_options.Enabled = true;
                ms_status_message.Text = StringTable.GetString9();
                ms_status_size.Text = StringTable.GetString9();
                tool_add_files.Enabled = true;
                tool_add_folder.Enabled = true;
                tool_remove_files.Enabled = true;
                ms_menu_item_add_files.Enabled = true;
                ms_menu_item_add_folder.Enabled = true;
                ms_menu_item_remove_files.Enabled = true;
                ms_menu_item_clear_files.Enabled = true;
            }
            else
            {
                ms_burn_button.Enabled = false;
                ms_burn_cancel_button.Enabled = true;

                ms_menu_item_burn.Enabled = false;
                ms_menu_item_burn_cancel.Enabled = true;

                cbox_device_list.Enabled = false;
                cbox_burning_area_list.Enabled = false;
                radio_cd_700.Enabled = false;
                radio_dvd_5.Enabled = false;
                radio_dvd_9.Enabled = false;
                radio_bd_25.Enabled = false;
                radio_bd_50.Enabled = false;
                radio_bd_100.Enabled = false;
                btn_add_files.Enabled = false;
                btn_remove_files.Enabled = false;
                btn_clear_files.Enabled = false;
                btn_refresh_devices.Enabled = false;
                text_source_directory.Enabled = false;
                source_directory_button.Enabled = false;
                this.tab_control.Enabled = false;
                label_target_burner.Enabled = false;
                label_area_options.Enabled = false;
                tool_add_files.Enabled = false;
                tool_add_folder.Enabled = false;
                tool_remove_files.Enabled = false;
                ms_menu_item_add_files.Enabled = false;
                ms_menu_item_add_folder.Enabled = false;
                ms_menu_item_remove_files.Enabled = false;
                ms_menu_item_clear_files.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the device list from a new scan and selects the last device found.
        /// </summary>
        private void updateDeviceListComboBox()
        {
            cbox_device_list.Items.Clear();
            foreach (string de in m_vBurner.ScanDevices())
            {
                cbox_device_list.Items.Add(de);
            }
            
            if (cbox_device_list.Items.Count > 0)
            {
                cbox_device_list.SelectedIndex = cbox_device_list.Items.Count - 1;
                // Called directly so the burn target and the burner's device follow the new
                // selection.
                cbox_device_list_SelectedValueChanged(cbox_device_list,System.EventArgs.Empty);
            }

            // Both refreshes run even when no device was found, so the target controls match the
            // current burn target.
            updateTargetControls();
            // For a disc or image target this resets the media list, and with it the media kind,
            // to DVD.
            updateAreaCombo();
        }

        /// <summary>
        /// Refills the three media families in the order CD, DVD, Blu-ray that getCurrentAreaType
        /// relies on.
        /// </summary>
        private void updateAreaCombo()
        {
            EditionKind eDevice = m_vProject.burnTarget;
            
            if (eDevice == EditionKind.Disc || eDevice == EditionKind.ImageFile)
            {
                cbox_burning_area_list.Items.Clear();
                String strCd = AppContext.GetInstance().GetText(StringTable.GetString121());
                String strDvd = AppContext.GetInstance().GetText(StringTable.GetString122());
                String strBluRay = AppContext.GetInstance().GetText(StringTable.GetString123());

                cbox_burning_area_list.Items.Add(strCd);
                cbox_burning_area_list.Items.Add(strDvd);
                cbox_burning_area_list.Items.Add(strBluRay);
                // Index 1 is DVD, so each refresh of the list starts from DVD and its DVD-5 radio.
                cbox_burning_area_list.SelectedIndex = 1;

                m_vProject.SetProjectKind(MediaKind.Dvd);
            }
        }

        /// <summary>
        /// Maps the combo index to a media kind: 0 CD, 1 DVD, 2 Blu-ray. Any other index, including
        /// -1 with nothing selected, and any other target give DVD.
        /// </summary>
        private MediaKind getCurrentAreaType()
        {
            int nAreaType = cbox_burning_area_list.SelectedIndex;

            EditionKind eDevice = m_vProject.burnTarget;

            if (eDevice == EditionKind.Disc || eDevice == EditionKind.ImageFile)
            {
                if (nAreaType == 0)
                {
                    return MediaKind.Cd;
                }
                else if (nAreaType == 1)
                {
                    return MediaKind.Dvd;
                }
                else if (nAreaType == 2)
                {
                    return MediaKind.BluRay;
                }

                return MediaKind.Dvd;
            }

            return MediaKind.Dvd;
        }

        /// <summary>
        /// CD always gives Cd700. For DVD and Blu-ray the checked radio decides; a case not
        /// matched, such as no checked radio, falls through to Dvd5.
        /// </summary>
        private CapacityKind getCapacityKind()
        {
            MediaKind eKind = getCurrentAreaType();

            if (eKind == MediaKind.Cd)
            {
                return CapacityKind.Cd700;
            }

            if (eKind == MediaKind.Dvd)
            {
                if (radio_dvd_5.Checked)
                {
                    return CapacityKind.Dvd5;
                }
                if (radio_dvd_9.Checked)
                {
                    return CapacityKind.Dvd9;
                }
            }
            else if (eKind == MediaKind.BluRay)
            {
                if (radio_bd_25.Checked)
                {
                    return CapacityKind.Bd25;
                }
                if (radio_bd_50.Checked)
                {
                    return CapacityKind.Bd50;
                }
                if (radio_bd_100.Checked)
                {
                    return CapacityKind.Bd100;
                }
            }

            return CapacityKind.Dvd5;
        }

        /// <summary>
        /// Stores the kind in the project, shows only that family's radios, sets the options
        /// caption and checks the family's first radio, then refreshes the capacity texts and the
        /// size.
        /// </summary>
        private void updateAdditionalOptions(MediaKind eAreaType)
        {
            m_vProject.SetProjectKind(eAreaType);
            
            if (eAreaType == MediaKind.Cd)
            {
                radio_cd_700.Visible = true;
                radio_dvd_5.Visible = false;
                radio_dvd_9.Visible = false;
                radio_bd_25.Visible = false;
                radio_bd_50.Visible = false;
                radio_bd_100.Visible = false;

                string strFormat = AppContext.GetInstance().GetText(StringTable.GetString124());
                string strWord = AppContext.GetInstance().GetText(StringTable.GetString125());
                String strOption = string.Format(strFormat, strWord);
                this.label_area_options.Text = strOption;

                // AutoCheck is off for these radios, so the code sets Checked itself; the checked
                // radio is what getCapacityKind reads next.
                radio_cd_700.Checked = true;

                updateCapacityTexts(getCapacityKind());
            }
            else if (eAreaType == MediaKind.Dvd)
            {
                radio_cd_700.Visible = false;
                radio_dvd_5.Visible = true;
                radio_dvd_9.Visible = true;
                radio_bd_25.Visible = false;
                radio_bd_50.Visible = false;
                radio_bd_100.Visible = false;

                string strFormat = AppContext.GetInstance().GetText(StringTable.GetString124());
                string strWord = AppContext.GetInstance().GetText(StringTable.GetString126());
                String strOption = string.Format(strFormat, strWord);
                this.label_area_options.Text = strOption;

                radio_dvd_5.Checked = true;
                radio_dvd_9.Checked = false;

                updateCapacityTexts(getCapacityKind());
            }
            else if (eAreaType == MediaKind.BluRay)
            {
                radio_cd_700.Visible = false;
                radio_dvd_5.Visible = false;
                radio_dvd_9.Visible = false;
                radio_bd_25.Visible = true;
                radio_bd_50.Visible = true;
                radio_bd_100.Visible = true;

                radio_bd_25.Checked = true;
                radio_bd_50.Checked = false;
                radio_bd_100.Checked = false;

                string strFormat = AppContext.GetInstance().GetText(StringTable.GetString124());
                string strWord = AppContext.GetInstance().GetText(StringTable.GetString127());
                String strOption = string.Format(strFormat, strWord);
                this.label_area_options.Text = strOption;

                updateCapacityTexts(getCapacityKind());
            }

            updateIsoSize();
        }

        /// <summary>
        /// Sets the capacity bar's four mark texts for the chosen size and refreshes the size; the
        /// DVD and Blu-ray sizes go through the overload below with their figure.
        /// </summary>
        private void updateCapacityTexts(CapacityKind eKind)
        {
            AppContext.GetInstance().GetText(StringTable.GetString128());

            if (eKind == CapacityKind.Cd700)
            {
                string strSecond = AppContext.GetInstance().GetText(StringTable.GetString129());
                string strEnd = AppContext.GetInstance().GetText(StringTable.GetString130());
                string strFormat = AppContext.GetInstance().GetText(StringTable.GetString131());
                string strStart = StringTable.GetString9();
                string strFirst = StringTable.GetString9();

                if (m_nAreaType == 0)
                {
                    int nSize = CD_700;
                    string strSize = string.Format(StringTable.GetString132(), nSize);
                    strStart = string.Format(strFormat, strSize);
                    // The first mark sits at 88% of the medium: 700 × 0.88 = 616 MB, truncated to
                    // int.
                    int nUsable = (int)(nSize * 0.88);
                    strFirst = string.Format(StringTable.GetString132(), nUsable);
                }

                setCapacityBarTexts(strSecond, strFirst, strEnd, strStart);
            }
            else if (eKind == CapacityKind.Dvd5)
            {
                // 4.376953125 is DVD_5 / 1024; the other sizes below follow the same rule with
                // their own constant.
                updateCapacityTexts(StringTable.GetString133(), StringTable.GetString134(), StringTable.GetString135(), 4.376953125);
            }
            else if (eKind == CapacityKind.Dvd9)
            {
                updateCapacityTexts(StringTable.GetString137(), StringTable.GetString138(), StringTable.GetString139(), 7.916015625);
            }
            else if (eKind == CapacityKind.Bd25)
            {
                updateCapacityTexts(StringTable.GetString140(), StringTable.GetString141(), StringTable.GetString142(), 23.2822265625);
            }
            else if (eKind == CapacityKind.Bd50)
            {
                updateCapacityTexts(StringTable.GetString143(), StringTable.GetString144(), StringTable.GetString145(), 46.5654296875);
            }
            else if (eKind == CapacityKind.Bd100)
            {
                updateCapacityTexts(StringTable.GetString146(), StringTable.GetString147(), StringTable.GetString148(), 93.1318359375);
            }

            updateIsoSize();
        }

        /// <summary>
        /// Looks up the second-mark, end and start-format texts by key; the start and first-mark
        /// texts stay at the GetString9 value unless the area type is 0.
        /// </summary>
        private void updateCapacityTexts(string strSecondKey, string strEndKey, string strFormatKey, double dSize)
        {
            string strSecond = AppContext.GetInstance().GetText(strSecondKey);
            string strEnd = AppContext.GetInstance().GetText(strEndKey);
            string strFormat = AppContext.GetInstance().GetText(strFormatKey);
            string strStart = StringTable.GetString9();
            string strFirst = StringTable.GetString9();

            if (m_nAreaType == 0)
            {
                string strSize = string.Format(StringTable.GetString136(), dSize);
                strStart = string.Format(strFormat, strSize);
                // The same 88% mark as the CD branch, kept as a double: 4.376953125 × 0.88 =
                // 3.85171875.
                double dUsable = dSize * 0.88;
                strFirst = string.Format(StringTable.GetString136(), dUsable);
            }

            setCapacityBarTexts(strSecond, strFirst, strEnd, strStart);
        }

        /// <summary>
        /// Arguments come in second, first, end, start order, which differs from the order the
        /// bar's setters are called in.
        /// </summary>
        private void setCapacityBarTexts(string strSecond, string strFirst, string strEnd, string strStart)
        {
            capacity_bar.SetSecondMarkText(strSecond);
            capacity_bar.SetFirstMarkText(strFirst);
            capacity_bar.SetEndText(strEnd);
            capacity_bar.SetStartText(strStart);
        }

        /// <summary>
        /// Sets the capacity bar's reserved part and fill, both in percent of the medium, and the
        /// size label.
        /// </summary>
        private void updateIsoSize()
        {
            double nDataSize = 0;
            double dUsedSize = 0;

            int total = 0;
            int percent = 0;

            string strTotal = StringTable.GetString9();

            AppContext.GetInstance().GetText(StringTable.GetString128());

            ProjectFolder root = m_vProject.project.Root;
            // Bytes of every project file, read from disk, turned into MB.
            nDataSize = getFolderSize(root) / (1024.0 * 1024.0);
            // Space the burner reports as already used on the medium, also in MB, is added so the
            // fill includes it.
            dUsedSize = m_vBurner.GetUsedSize() / (1024.0 * 1024.0);
            nDataSize += dUsedSize;

            if (m_nAreaType == 0)
            {
                CapacityKind eKind = getCapacityKind();
                double dCapacity = 0;

                if (eKind == CapacityKind.Cd700)
                {
                    dCapacity = CD_700;
                }
                else if (eKind == CapacityKind.Dvd5)
                {
                    dCapacity = DVD_5;
                }
                else if (eKind == CapacityKind.Dvd9)
                {
                    dCapacity = DVD_9;
                }
                else if (eKind == CapacityKind.Bd25)
                {
                    dCapacity = BD_25;
                }
                else if (eKind == CapacityKind.Bd50)
                {
                    dCapacity = BD_50;
                }
                else if (eKind == CapacityKind.Bd100)
                {
                    dCapacity = BD_100;
                }

                if (dCapacity > 0)
                {
                    // Ceiling rounds up. Worked: DVD-5 (4482 MB) with 241 MB used and 2000 MB of
                    // files gives reserved = ceil(24100 / 4482) = 6 and total = ceil(224100 /
                    // 4482) = 50.
                    percent = (int)Math.Ceiling(dUsedSize * 100 * 1 / dCapacity);
                    total = (int)Math.Ceiling(nDataSize * 100 * 1 / dCapacity);
                    // The label shows the MB total divided by 1024, so 2241 appears as about 2.19,
                    // with the GetString151 text as the second argument.
                    strTotal = string.Format(StringTable.GetString150(), nDataSize / BYTE_PER_KILOBYTE, StringTable.GetString151());
                }
            }

            // With no known capacity or another area type, both stay 0 and the label gets the
            // GetString9 value.
            capacity_bar.SetReserved(percent);
            capacity_bar.SetValue(total);
            label_iso_size.Text = strTotal;
        }

        /// <summary>
        /// Used for image targets. Compares free space in MB with a fixed need per size: 700 for CD
        /// and one figure for each of the others, which getRequiredSizeMessage shows divided by
        /// 1024.
        /// </summary>
        private bool isFreeSpaceEnough()
        {
            long nFree = AppContext.GetInstance().GetFreeSpaceMb();
            CapacityKind eKind = getCapacityKind();

            if (eKind == CapacityKind.Cd700)
            {
                return nFree >= CD_700;
            }

            long nRequired;
            if (eKind == CapacityKind.Dvd5)
            {
                // 14100 / 1024 = 13.76953125, the figure getRequiredSizeMessage shows for DVD-5.
                nRequired = 14100;
            }
            else if (eKind == CapacityKind.Dvd9)
            {
                nRequired = 25500;
            }
            else if (eKind == CapacityKind.Bd25)
            {
                nRequired = 51200;
            }
            else if (eKind == CapacityKind.Bd50)
            {
                nRequired = 102400;
            }
            else if (eKind == CapacityKind.Bd100)
            {
                nRequired = 204800;
            }
            else
            {
                return false;
            }

            // Only area type 0 can pass this check.
            if (m_nAreaType != 0)
            {
                return false;
            }

            return nFree >= nRequired;
        }

        /// <summary>
        /// The second limit is set to 100 in InitializeComponent, so a fill of 101% or more counts
        /// as over: 4483 MB on DVD-5 gives ceil(100.02) = 101.
        /// </summary>
        private bool isOverCapacity()
        {
            int nValue = capacity_bar.GetValue();
            int nLimit = capacity_bar.GetSecondLimit();
            return nValue > nLimit;
        }

        /// <summary>
        /// The medium is checked per family: CD for CD, DVD for both DVD sizes, Blu-ray for all
        /// Blu-ray sizes. An unknown kind never matches.
        /// </summary>
        private bool isMediumMatching()
        {
            AppContext.GetInstance().GetFreeSpaceMb();
            CapacityKind eKind = getCapacityKind();

            if (eKind == CapacityKind.Cd700)
            {
                return m_vBurner.IsCdMedium();
            }
            if (eKind == CapacityKind.Dvd5 || eKind == CapacityKind.Dvd9)
            {
                return m_vBurner.IsDvdMedium();
            }
            if (eKind == CapacityKind.Bd25 || eKind == CapacityKind.Bd50 || eKind == CapacityKind.Bd100)
            {
                return m_vBurner.IsBluRayMedium();
            }

            return false;
        }

        /// <summary>
        /// Builds the not-enough-space message; for sizes other than CD the figure is the
        /// requirement from isFreeSpaceEnough divided by 1024.
        /// </summary>
        private string getRequiredSizeMessage()
        {
            string strSize = StringTable.GetString9();
            CapacityKind eKind = getCapacityKind();

            if (eKind == CapacityKind.Cd700)
            {
                strSize = StringTable.GetString152();
            }
            else if (eKind == CapacityKind.Dvd5)
            {
                strSize = formatRequiredSize(13.76953125);
            }
            else if (eKind == CapacityKind.Dvd9)
            {
                strSize = formatRequiredSize(24.90234375);
            }
            else if (eKind == CapacityKind.Bd25)
            {
                strSize = formatRequiredSize(50);
            }
            else if (eKind == CapacityKind.Bd50)
            {
                strSize = formatRequiredSize(100);
            }
            else if (eKind == CapacityKind.Bd100)
            {
                strSize = formatRequiredSize(200);
            }

            return string.Format(AppContext.GetInstance().GetText(StringTable.GetString154()), strSize);
        }

        /// <summary>
        /// Gives 0 for area types other than 0.
        /// </summary>
        private string formatRequiredSize(double dSize)
        {
            double dRequired = 0;
            if (m_nAreaType == 0)
            {
                dRequired = dSize;
            }

            return string.Format(StringTable.GetString153(), dRequired);
        }

        /// <summary>
        /// Builds the over-capacity message from the same per-size formats and figures as the
        /// capacity texts.
        /// </summary>
        private string getCapacityMessage()
        {
            string strCapacity = StringTable.GetString9();
            AppContext.GetInstance().GetText(StringTable.GetString128());
            CapacityKind eKind = getCapacityKind();

            if (eKind == CapacityKind.Cd700)
            {
                string strFormat = AppContext.GetInstance().GetText(StringTable.GetString131());
                string strText = StringTable.GetString9();
                if (m_nAreaType == 0)
                {
                    int nSize = CD_700;
                    string strSize = string.Format(StringTable.GetString132(), nSize);
                    strText = string.Format(strFormat, strSize);
                }
                strCapacity = strText;
            }
            else if (eKind == CapacityKind.Dvd5)
            {
                strCapacity = formatCapacity(AppContext.GetInstance().GetText(StringTable.GetString135()), 4.376953125);
            }
            else if (eKind == CapacityKind.Dvd9)
            {
                strCapacity = formatCapacity(AppContext.GetInstance().GetText(StringTable.GetString139()), 7.916015625);
            }
            else if (eKind == CapacityKind.Bd25)
            {
                AppContext.GetInstance().GetText(StringTable.GetString140());
                AppContext.GetInstance().GetText(StringTable.GetString141());
                strCapacity = formatCapacity(AppContext.GetInstance().GetText(StringTable.GetString142()), 23.2822265625);
            }
            else if (eKind == CapacityKind.Bd50)
            {
                AppContext.GetInstance().GetText(StringTable.GetString143());
                AppContext.GetInstance().GetText(StringTable.GetString144());
                strCapacity = formatCapacity(AppContext.GetInstance().GetText(StringTable.GetString145()), 46.5654296875);
            }
            else if (eKind == CapacityKind.Bd100)
            {
                AppContext.GetInstance().GetText(StringTable.GetString146());
                AppContext.GetInstance().GetText(StringTable.GetString147());
                strCapacity = formatCapacity(AppContext.GetInstance().GetText(StringTable.GetString148()), 93.1318359375);
            }

            return string.Format(AppContext.GetInstance().GetText(StringTable.GetString155()), strCapacity);
        }

        /// <summary>
        /// Returns the GetString9 value unless the area type is 0.
        /// </summary>
        private string formatCapacity(string strFormat, double dSize)
        {
            string strText = StringTable.GetString9();
            if (m_nAreaType == 0)
            {
                string strSize = string.Format(StringTable.GetString136(), dSize);
                strText = string.Format(strFormat, strSize);
            }

            return strText;
        }

        /// <summary>
        /// The medium wording follows the same three families as isMediumMatching.
        /// </summary>
        private string getMediaTypeMessage()
        {
            string strMedia = StringTable.GetString9();
            CapacityKind eKind = getCapacityKind();

            if (eKind == CapacityKind.Cd700)
            {
                strMedia = StringTable.GetString156();
            }
            else if (eKind == CapacityKind.Dvd5 || eKind == CapacityKind.Dvd9)
            {
                strMedia = StringTable.GetString157();
            }
            else if (eKind == CapacityKind.Bd25 || eKind == CapacityKind.Bd50 || eKind == CapacityKind.Bd100)
            {
                strMedia = StringTable.GetString158();
            }

            return string.Format(AppContext.GetInstance().GetText(StringTable.GetString159()), strMedia);
        }

        /// <summary>
        /// Clears the burner's content and redraws the tree from the project root; the project tree
        /// itself is not cleared here.
        /// </summary>
        private void resetProject()
        {
            m_vBurner.ClearAll();
            rebuildProjectTree(m_vProject.project.Root, StringTable.GetString149());
        }

        /// <summary>
        /// Adds one node per subfolder, tagged with the folder's Id, and recurses depth first.
        /// Files get no nodes, so the tree shows folders only. The return value is always 0.
        /// </summary>
        private int addTreeNode(ProjectFolder parent_folder, TreeNode parent_node)
        {
            foreach (ProjectFolder child in parent_folder.Folders)
            {
                string strName = child.Name;
                string strId = child.Id;

                TreeNode node = parent_node.Nodes.Add(strName);
                node.Tag = strId;
                node.ImageIndex = 0;

                if (child.Folders.Count > 0)
                {
                    addTreeNode(child, node);
                }
            }

            return 0;
        }

        /// <summary>
        /// Only the tree is redrawn; callers refresh the list separately.
        /// </summary>
        private void updateImportedFileList()
        {
            rebuildProjectTree(m_vProject.project.Root, StringTable.GetString149());
        }

        /// <summary>
        /// Clearing the nodes also drops the selection, so a list refresh after a rebuild shows the
        /// root.
        /// </summary>
        private void rebuildProjectTree(ProjectFolder root, string rootName)
        {
            this.treeview_virtual_path.Nodes.Clear();
            addTreeNode(root, this.treeview_virtual_path.Nodes.Add(rootName));
        }

        /// <summary>
        /// The list shows the folders, then the files, of the folder selected in the tree. The root
        /// node has no Tag, so it and no selection both show the root. Each item's Tag is the
        /// entry's Id, which remove and double-click look up.
        /// </summary>
        private void updateImportedFileListView()
        {
            ProjectFolder folder = m_vProject.project.Root;
            TreeNode node = this.treeview_virtual_path.SelectedNode;
            if (node != null && node.Tag != null)
            {
                // An Id that no longer matches a folder falls back to the root rather than
                // failing.
                folder = m_vProject.FindFolderById(node.Tag as string, m_vProject.project.Root) ?? folder;
            }

            // BeginUpdate and EndUpdate keep the list from redrawing once per added item.
            tab1_imported_file_list.BeginUpdate();
            tab1_imported_file_list.Items.Clear();
            foreach (ProjectFolder child in folder.Folders)
            {
                ListViewItem item = tab1_imported_file_list.Items.Add(child.Name, 0);
                // Folder sizes come from a full walk of the folder and file sizes from the file on
                // disk; both are read anew on each refresh.
                item.SubItems.Add(string.Format(StringTable.GetString11(), getFolderSize(child)));
                item.Tag = child.Id;
            }

            foreach (ProjectFile file in folder.Files)
            {
                ListViewItem item = tab1_imported_file_list.Items.Add(Path.GetFileName(file.Path), 1);
                item.SubItems.Add(string.Format(StringTable.GetString11(), new FileInfo(file.Path).Length));
                item.Tag = file.Id;
            }

            tab1_imported_file_list.EndUpdate();
        }

        /// <summary>
        /// The bytes of every file below the folder, read from disk.
        /// </summary>
        private long getFolderSize(ProjectFolder folder)
        {
            // FileInfo.Length throws FileNotFoundException for a path that no longer exists, so a
            // project file deleted from disk makes this throw.
            long nSize = 0;
            foreach (ProjectFile file in folder.Files)
            {
                nSize += new FileInfo(file.Path).Length;
            }

            foreach (ProjectFolder child in folder.Folders)
            {
                nSize += getFolderSize(child);
            }

            return nSize;
        }

        /// <summary>
        /// Adds one file under the selected tree folder. With no selection the parent is the
        /// GetString9 value; the root node, having no Tag, passes null. Only the list is refreshed,
        /// since files do not appear in the tree.
        /// </summary>
        private void handleRequestAppendToTree(string strPath)
        {
            TreeNode parent_node = this.treeview_virtual_path.SelectedNode;

            if (parent_node == null)
            {
                m_vProject.AddFile(StringTable.GetString9(), strPath);
            }
            else
            {
                m_vProject.AddFile(parent_node.Tag as string, strPath);
            }

            updateImportedFileListView();
        }

        /// <summary>
        /// Adds a folder from disk under the selected tree folder, with the same parent rule as
        /// handleRequestAppendToTree, then rebuilds the tree because folders show there.
        /// </summary>
        private void createFolderImportedFileList(string strPath)
        {
            TreeNode parent_node = this.treeview_virtual_path.SelectedNode;

            if (parent_node == null)
            {
                m_vProject.AddFolder(StringTable.GetString9(), strPath);
            }
            else
            {
                m_vProject.AddFolder(parent_node.Tag as string, strPath);
            }

            updateImportedFileList();
            // The rebuild cleared the selection, so this shows the root folder's contents.
            updateImportedFileListView();
        }

        /// <summary>
        /// Adds every file picked in the multi-select dialog, then refreshes the size once; a
        /// cancelled dialog changes nothing.
        /// </summary>
        private void handleRequestAddFiles()
        {
            if (FileDialogPanel.ShowDialog() == DialogResult.OK)
            {
                foreach (string strFile in FileDialogPanel.FileNames)
                {
                    handleRequestAppendToTree(strFile);
                }

                updateIsoSize();
            }
        }

        /// <summary>
        /// One folder per dialog; the tree and list follow it, then the size.
        /// </summary>
        private void handleRequestAddFolder()
        {
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string strDirectory = FolderBrowserDialog1.SelectedPath;
                createFolderImportedFileList(strDirectory);
                updateIsoSize();
            }
        }

        /// <summary>
        /// Removes each selected list entry from the project, whether it is a file or a folder,
        /// then rebuilds the tree and selects the folder that was open before.
        /// </summary>
        private void handleRequestRemoveImportedFileList()
        {
            if (tab1_imported_file_list.SelectedItems.Count > 0)
            {
                string strSelectedId = null;
                // The tree selection is read before the rebuild below clears it.
                if (this.treeview_virtual_path.SelectedNode != null)
                {
                    strSelectedId = this.treeview_virtual_path.SelectedNode.Tag as string;
                }

                foreach (ListViewItem selitem in tab1_imported_file_list.SelectedItems)
                {
                    if (selitem != null)
                    {
                        string strId = (selitem.Tag as string);
                        if ( strId != null)
                        {
                            // Each Id is looked up both as a file and as a folder, and removed as
                            // whichever it matches.
                            if (m_vProject.FindFileById(strId, m_vProject.project.Root) != null)
                            {
                                m_vProject.RemoveRootFile(strId);
                                updateImportedFileListView();
                            }

                            if (m_vProject.FindFolderById(strId, m_vProject.project.Root) != null)
                            {
                                m_vProject.RemoveRootFolder(strId);
                            }
                        }
                    }
                }

                updateImportedFileList();
                if (strSelectedId != null)
                {
                    // Selecting the node raises AfterSelect, which refreshes the list for it; if
                    // that folder was itself removed, no node matches and the selection stays
                    // empty.
                    selectNodeById(strSelectedId, this.treeview_virtual_path.Nodes);
                }

                updateImportedFileListView();
            }

            // Runs even when nothing was selected.
            updateIsoSize();
        }

        /// <summary>
        /// Empties the project; the tree, list and size then follow it.
        /// </summary>
        private void handleRequestClearFileSystem()
        {
            m_vProject.ClearProject();
            updateImportedFileList();
            updateImportedFileListView();
            updateIsoSize();
        }

        /// <summary>
        /// This is a depth-first search that selects the first node whose Tag equals strId. It
        /// returns false when no node matches, including when strId is null and no node has a null
        /// Tag.
        /// </summary>
        private bool selectNodeById(string strId, TreeNodeCollection nodes)
        {
            // Setting SelectedNode raises AfterSelect, so a match also refreshes the file list.
            foreach (TreeNode n in nodes)
            {
                string strTag = (n.Tag as string);

                if (strId == strTag)
                {
                    this.treeview_virtual_path.SelectedNode = n;
                    return true;
                }

                if (selectNodeById(strId, n.Nodes))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// On double-click, opens the first selected entry if it is a folder: its tree node is
        /// selected and the list shows its contents. A file, or an Id with no tree node, leaves
        /// everything as it is.
        /// </summary>
        private void tryMoveFolderImportedFileList()
        {
            if (tab1_imported_file_list.SelectedItems.Count > 0)
            {
                ListViewItem listviewitem = tab1_imported_file_list.SelectedItems[0];
                if (listviewitem != null)
                {
                    /* Check Tag */
                    string strId = listviewitem.Tag as string;
                    if (strId != null)
                    {
                        m_vProject.FindFileById(strId, m_vProject.project.Root);

                        if (m_vProject.FindFolderById(strId, m_vProject.project.Root) != null
                            && selectNodeById(strId, this.treeview_virtual_path.Nodes))
                        {
                            updateImportedFileListView();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A refused or needless cancel shows an error and leaves the form as it is; a taken abort
        /// empties the bars and re-enables the controls.
        /// </summary>
        private void handleRequestCancelBurn()
        {
            if (requestCancelBurn() != 0)
            {
                handleCancelFailed();
                return;
            }

            updateProgress(ErrorCodes.Cancelled);
            BurnForm(false);
        }

        /// <summary>
        /// Refused while burning, for an expired trial, over capacity, and for a disc of the wrong
        /// family or an image with too little free space. The project tree then goes into a new
        /// burner project at the same virtual paths, and the burn starts. Any step the burner
        /// refuses shows its error and leaves the form idle.
        /// </summary>
        private void handleRequestBurn()
        {
            // checkLicenseEnableDisable returns true when the trial has expired, after offering
            // the purchase page.
            if (m_eBurnState == BurnState.Burning || checkLicenseEnableDisable())
            {
                return;
            }

            if (isOverCapacity())
            {
                AppContext.GetInstance().ShowMessage(getCapacityMessage());
                return;
            }

            if (m_vProject.burnTarget == EditionKind.Disc)
            {
                if (!isMediumMatching())
                {
                    AppContext.GetInstance().ShowMessage(getMediaTypeMessage());
                    return;
                }
            }
            else if (!isFreeSpaceEnough())
            {
                AppContext.GetInstance().ShowMessage(getRequiredSizeMessage());
                return;
            }

            // The && stops at the first failure, so files are added only once the project exists;
            // the root's virtual path is the GetString10 value.
            bool bResult = m_vBurner.CreateProject(getCurrentAreaType()) && addFolderToBurner(m_vProject.project.Root, StringTable.GetString10());
            if (bResult && m_vProject.burnTarget == EditionKind.ImageFile)
            {
                // For an image target the path from text_source_directory is handed over before
                // burning.
                bResult = m_vBurner.SetImageFilePath(text_source_directory.Text);
            }

            if (bResult)
            {
                // The state is set before Burn starts, so progress events that arrive during it
                // pass the Burning filter; the 500 ms timer drives the status blink.
                m_eBurnState = BurnState.Burning;
                BurnForm(true);
                timer_main.Interval = 500;
                timer_main.Start();
                bResult = m_vBurner.Burn();
            }

            if (!bResult)
            {
                // Shown for whichever step failed; the form is then idle again.
                m_vBurner.ShowLastError();
                m_eBurnState = BurnState.Idle;
                BurnForm(false);
            }
        }

        /// <summary>
        /// strPath is the folder's virtual path, ending with the separator: files go into it, and
        /// each subfolder is created in it before its own content.
        /// </summary>
        private bool addFolderToBurner(ProjectFolder folder, string strPath)
        {
            // Files go in before subfolders, and the first refused call stops the walk. The third
            // argument is the file's directory on disk.
            foreach (ProjectFile file in folder.Files)
            {
                if (!m_vBurner.AddFile(file.Path, strPath, Path.GetDirectoryName(file.Path)))
                {
                    return false;
                }
            }

            foreach (ProjectFolder child in folder.Folders)
            {
                // Worked: a root subfolder named a is created at the root path, then its content
                // is added at the root path plus a plus the separator, and so on down.
                if (!m_vBurner.CreateDirectory(child.Name, strPath) || !addFolderToBurner(child, strPath + child.Name + StringTable.GetString10()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0 once the burner has taken the abort. The form is then idle, so the done event
        /// that follows only resets the progress. NotBurning means no burn was running, and
        /// AbortRefused that the burner refused the abort.
        /// </summary>
        private int requestCancelBurn()
        {
            if (m_eBurnState != BurnState.Burning)
            {
                return ErrorCodes.NotBurning;
            }

            if (!m_vBurner.Abort())
            {
                return ErrorCodes.AbortRefused;
            }

            m_eBurnState = BurnState.Idle;
            return 0;
        }

        /// <summary>
        /// If the burner has no error to show, a generic localized message appears instead.
        /// </summary>
        private void handleCancelFailed()
        {
            if (!m_vBurner.ShowLastError())
            {
                AppContext.GetInstance().ShowMessage(AppContext.GetInstance().GetText(StringTable.GetString32()));
            }
        }

        /// <summary>
        /// label_status blinks while a burn runs. Once idle, the timer stops and the label stays
        /// shown.
        /// </summary>
        private void handleTimerTick()
        {
            // At 500 ms per tick the label is shown for half a second and hidden for half a
            // second.
            if (m_eBurnState == BurnState.Burning)
            {
                m_bBlink = !m_bBlink;
                label_status.Visible = m_bBlink;
            }
            else
            {
                timer_main.Stop();
                label_status.Visible = true;
            }
        }

        /// <summary>
        /// One action for the toolbar and the Tools menu: burn when idle, cancel while burning.
        /// </summary>
        private void handleRequestToolAction()
        {
            if (m_eBurnState == BurnState.Burning)
            {
                handleRequestCancelBurn();
            }
            else
            {
                handleRequestBurn();
            }
        }

        /// <summary>
        /// Shows the selected drive's medium: its family, the used and free MB, and whether it can
        /// be erased. The image writer holds no disc.
        /// </summary>
        private void handleRequestDiscAction()
        {
            // An image target has no medium to inspect, so only a note is shown.
            if (m_vProject.burnTarget == EditionKind.ImageFile)
            {
                AppContext.GetInstance().ShowMessage(AppContext.GetInstance().GetText(StringTable.GetString27()));
                return;
            }

            string strMedia = StringTable.GetString9();
            // The first matching family wins; with none, the media text stays at the GetString9
            // value.
            if (m_vBurner.IsCdMedium())
            {
                strMedia = StringTable.GetString156();
            }
            else if (m_vBurner.IsDvdMedium())
            {
                strMedia = StringTable.GetString157();
            }
            else if (m_vBurner.IsBluRayMedium())
            {
                strMedia = StringTable.GetString158();
            }

            double dUsed = m_vBurner.GetUsedSize() / (1024.0 * 1024.0);
            // Byte counts become MB by dividing by 1048576; used space comes from the burner, free
            // space for the selected device index.
            double dFree = m_vBurner.GetFreeSize(cbox_device_list.SelectedIndex) / (1024.0 * 1024.0);
            string strErasable = AppContext.GetInstance().GetText(m_vBurner.IsErasableMedium() ? StringTable.GetString28() : StringTable.GetString29());
            string strFormat = AppContext.GetInstance().GetText(StringTable.GetString26());
            AppContext.GetInstance().ShowMessage(string.Format(strFormat, strMedia, dUsed, dFree, strErasable));
        }

        /// <summary>
        /// The settings dialog is modal; nothing on this form is refreshed after it closes.
        /// </summary>
        private void handleRequestSettings()
        {
            FormSettings form_settings = new FormSettings();
            form_settings.ShowDialog();
        }
        
        /// <summary>
        /// The erase dialog is a shared instance and is handed this form's burner before it opens.
        /// </summary>
        private void handleRequestEraseCD()
        {
            FormEraseCDRW form = FormEraseCDRW.GetInstance();
            form.BurnController = m_vBurner;
            form.ShowDialog();
        }

        /// <summary>
        /// Opens the purchase page and always returns 0.
        /// </summary>
        private int handleRequestPurchase()
        {
            AppContext.GetInstance().ShowPurchasePage();
            return 0;
        }

        /// <summary>
        /// The licence dialog: the registration state or the trial days left, a key box whose key
        /// goes to the licence server, and a button for the purchase page.
        /// </summary>
        private void handleRequestLicenseDialog()
        {
            // Registered users see the registered text; others see the expired text or the days
            // left.
            AppContext app = AppContext.GetInstance();
            string strState = app.GetText(StringTable.GetString15());
            if (!app.IsRegistered())
            {
                strState = app.IsTrialExpired() ? app.GetText(StringTable.GetString170()) : string.Format(app.GetText(StringTable.GetString16()), app.GetTrialDaysLeft());
            }

            Form form_license = new Form();
            Label label_state = new Label();
            Label label_key = new Label();
            TextBox text_key = new TextBox();
            Button btn_register = new Button();
            Button btn_buy = new Button();
            Button btn_close = new Button();
            label_state.SetBounds(12, 12, 336, 20);
            label_state.Text = strState;
            label_key.SetBounds(12, 40, 336, 20);
            label_key.Text = app.GetText(StringTable.GetString17());
            text_key.SetBounds(12, 62, 336, 20);
            btn_register.SetBounds(12, 96, 104, 26);
            btn_register.Text = app.GetText(StringTable.GetString18());
            btn_buy.SetBounds(128, 96, 104, 26);
            btn_buy.Text = app.GetText(StringTable.GetString19());
            btn_close.SetBounds(244, 96, 104, 26);
            btn_close.Text = app.GetText(StringTable.GetString34());
            btn_close.DialogResult = DialogResult.Cancel;
            // A good key closes the dialog, which ends ShowDialog; a bad key keeps it open with an
            // error.
            btn_register.Click += delegate
            {
                if (app.RegisterKey(text_key.Text))
                {
                    app.ShowMessage(app.GetText(StringTable.GetString21()));
                    form_license.Close();
                }
                else
                {
                    app.ShowMessage(app.GetText(StringTable.GetString20()));
                }
            };
            btn_buy.Click += delegate { handleRequestPurchase(); };

            form_license.Controls.AddRange(new Control[] { label_state, label_key, text_key, btn_register, btn_buy, btn_close });
            form_license.Text = m_strTitle;
            form_license.ClientSize = new Size(360, 134);
            form_license.FormBorderStyle = FormBorderStyle.FixedDialog;
            form_license.StartPosition = FormStartPosition.CenterParent;
            form_license.MaximizeBox = false;
            form_license.MinimizeBox = false;
            // Enter registers the typed key, and Escape closes through btn_close's Cancel result.
            form_license.AcceptButton = btn_register;
            form_license.CancelButton = btn_close;
            // Modal to this form; the dialog and its controls are disposed after it closes.
            form_license.ShowDialog(this);
            form_license.Dispose();
        }

        /// <summary>
        /// Confirms the held licence with the server under a wait cursor. When the user asked, a
        /// message says how it went.
        /// </summary>
        private void StartBusyTask(bool userAsked)
        {
            // ConfirmLicense runs on the UI thread, so the window does not respond until it
            // returns; the wait cursor shows this.
            Cursor = Cursors.WaitCursor;
            bool bConfirmed = AppContext.GetInstance().ConfirmLicense();
            Cursor = Cursors.Default;

            if (userAsked)
            {
                string strKey = bConfirmed ? StringTable.GetString24() : StringTable.GetString25();
                AppContext.GetInstance().ShowMessage(AppContext.GetInstance().GetText(strKey));
            }
        }

        /// <summary>
        /// Only for registered users: the larger of two remaining times is compared with the
        /// warning span in seconds. With a span of 7 days the limit is 7 × 86400 = 604800; below
        /// it, the user is asked whether to open the renewal page.
        /// </summary>
        public void CheckExpiry()
        {
            if (AppContext.GetInstance().IsRegistered())
            {
                long nRemaining = AppContext.GetInstance().GetRemainingSeconds();
                long nRemaining2 = AppContext.GetInstance().GetSecondaryRemainingSeconds();
                long nMax = nRemaining;
                if (nRemaining2 > nMax)
                {
                    nMax = nRemaining2;
                }

                if (nMax < AppContext.ExpiryWarningDays * 24 * 60 * 60)
                {
                    string strCaption = AppContext.GetInstance().GetProductTitle();
                    string strMessage = AppContext.GetInstance().GetText(StringTable.GetString169());

                    if (MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        AppContext.GetInstance().OpenRenewalPage();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when unregistered with an expired trial, after showing the expiry
        /// question; registered or still in trial returns false.
        /// </summary>
        private bool checkLicenseEnableDisable()
        {
            if (AppContext.GetInstance().IsRegistered())
            {
                return false;
            }

            if (AppContext.GetInstance().IsTrialExpired())
            {
                string strCaption = AppContext.GetInstance().GetProductTitle();
                string strMessage = AppContext.GetInstance().GetText(StringTable.GetString170());
                string strMessage2 = AppContext.GetInstance().GetText(StringTable.GetString171());

                if (MessageBox.Show(strMessage + Environment.NewLine + Environment.NewLine + strMessage2, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AppContext.GetInstance().ShowPurchasePage();
                }

                return true;
            }
            
            return false;
        }

        /// <summary>
        /// During a burn the user is asked first. A no, or an abort that the burner refuses, keeps
        /// the form open; a burn that ended while the question was open (NotBurning) needs no
        /// abort.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_eBurnState == BurnState.Burning)
            {
                string strMessage = AppContext.GetInstance().GetText(StringTable.GetString31());
                if (MessageBox.Show(strMessage, m_strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || requestCancelBurn() == ErrorCodes.AbortRefused)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when closing goes ahead, so a form that stays open keeps its burner
            // events.
            Burn_ClearCallback();
        }

        /// <summary>
        /// Flushes and closes the log before the burner project is deleted.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_logFile != null)
            {
                m_logFile.Flush();
                m_logFile.Close();
                m_logFile = null;
            }

            m_vBurner.DeleteProject();
        }

        private async void FormMain_Paint(object sender, PaintEventArgs e)
        {
            if (!m_bFirst)
            {
                return;
            }

            // Cleared first, so paints raised while the dialogs below are open do not run these
            // checks again.
            m_bFirst = false;

            if (!AppContext.GetInstance().IsRegistered())
            {
                handleRequestLicenseDialog();
            }
            else
            {
                if (AppContext.GetInstance().HasPendingStartupTask())
                {
                    StartBusyTask(false);
                }

                CheckExpiry();
            }

            // Runs once, after the licence step, whatever its outcome.
            AppContext.GetInstance().OnMainFormShown();

            if (!AppContext.GetInstance().IsUpdateCheckEnabled())
            {
                return;
            }

            // Awaiting lets the paint handler return while the check is still pending.
            await UpdateService.GetInstance().CheckForUpdateAsync(m_strTitle);
        }

        /// <summary>
        /// Reloads every icon set for the new DPI.
        /// </summary>
        private void FormMain_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            updateIconsForDpi();
        }

        /// <summary>
        /// Mono's forms have no DpiChanged event, and a method that names it fails to load there, so
        /// the subscription stands alone and runs only where the event exists.
        /// </summary>
        private void subscribeDpiChanged()
        {
            this.DpiChanged += new System.Windows.Forms.DpiChangedEventHandler(this.FormMain_DpiChanged);
        }

        /// <summary>
        /// These radios have AutoCheck off in InitializeComponent, so each click handler sets the
        /// whole family's state itself before refreshing the capacity texts.
        /// </summary>
        private void radio_dvd_5_Click(object sender, EventArgs e)
        {
            radio_dvd_5.Checked = true;
            radio_dvd_9.Checked = false;
            updateCapacityTexts(getCapacityKind());
        }

        private void radio_dvd_9_Click(object sender, EventArgs e)
        {
            radio_dvd_5.Checked = false;
            radio_dvd_9.Checked = true;
            updateCapacityTexts(getCapacityKind());
        }

        private void radio_bd_25_Click(object sender, EventArgs e)
        {
            radio_bd_25.Checked = true;
            radio_bd_50.Checked = false;
            radio_bd_100.Checked = false;
            updateCapacityTexts(getCapacityKind());
        }

        private void radio_bd_50_Click(object sender, EventArgs e)
        {
            radio_bd_25.Checked = false;
            radio_bd_50.Checked = true;
            radio_bd_100.Checked = false;
            updateCapacityTexts(getCapacityKind());
        }

        private void radio_bd_100_Click(object sender, EventArgs e)
        {
            radio_bd_25.Checked = false;
            radio_bd_50.Checked = false;
            radio_bd_100.Checked = true;
            updateCapacityTexts(getCapacityKind());
        }

        private void cbox_burning_area_list_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The area list also changes from code in updateAreaCombo, and that path
            // reaches this handler as well.
            updateAdditionalOptions(getCurrentAreaType());
        }

        /// <summary>
        /// Reads the device from a fresh scan at the selected index, so the scan order must match
        /// the combo's items. A device whose name contains the GetString168 text, ignoring case, is
        /// the image-file target; every other device is a disc drive.
        /// </summary>
        private void cbox_device_list_SelectedValueChanged(object sender, EventArgs e)
        {
            int nIndex = cbox_device_list.SelectedIndex;
            string[] devices = m_vBurner.ScanDevices();

            if (nIndex < devices.Length)
            {
                string strDevice = devices[nIndex];
                if (strDevice.Contains(StringTable.GetString168(), StringComparison.OrdinalIgnoreCase))
                {
                    m_vProject.burnTarget = EditionKind.ImageFile;
                }
                else
                {
                    m_vProject.burnTarget = EditionKind.Disc;
                }

                // The burn target is set before the combos refresh, because both refreshes read
                // it.
                m_vBurner.SelectBurnDevice(strDevice);
                updateTargetControls();
                updateAreaCombo();
            }
        }

        /// <summary>
        /// Rescans devices; for a disc or image target this also resets the media kind to DVD.
        /// </summary>
        private void btn_refresh_devices_Click(object sender, EventArgs e)
        {
            updateDeviceListComboBox();
        }

        /// <summary>
        /// The burn button, the burn menu item, the tool action and Tools item 1 all reach
        /// handleRequestBurn; the last two cancel instead while a burn runs.
        /// </summary>
        private void ms_burn_button_Click(object sender, EventArgs e)
        {
            handleRequestBurn();
        }

        private void ms_burn_cancel_button_Click(object sender, EventArgs e)
        {
            handleRequestCancelBurn();
        }

        private void ms_menu_item_burn_Click(object sender, EventArgs e)
        {
            handleRequestBurn();
        }

        private void ms_menu_item_burn_cancel_Click(object sender, EventArgs e)
        {
            handleRequestCancelBurn();
        }

        /// <summary>
        /// Close raises FormClosing, which asks first during a burn.
        /// </summary>
        private void ms_menu_item_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ms_menu_item_add_files_Click(object sender, EventArgs e)
        {
            handleRequestAddFiles();
        }

        private void ms_menu_item_remove_files_Click(object sender, EventArgs e)
        {
            handleRequestRemoveImportedFileList();
        }

        private void ms_menu_item_clear_files_Click(object sender, EventArgs e)
        {
            handleRequestClearFileSystem();
        }

        private void ms_menu_item_edit_extra_Click(object sender, EventArgs e)
        {
        }

        private void ms_menu_item_settings_Click(object sender, EventArgs e)
        {
            handleRequestSettings();
        }

        private void ms_menu_item_erase_cd_Click(object sender, EventArgs e)
        {
            handleRequestEraseCD();
        }

        private void ms_menu_item_disc_action_Click(object sender, EventArgs e)
        {
            handleRequestDiscAction();
        }

        private void ms_menu_item_help_4_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand4();
        }

        private void ms_menu_item_help_5_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand5();
        }

        private void ms_menu_item_help_6_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand6();
        }

        private void ms_menu_item_help_9_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand9();
        }

        private void ms_menu_item_help_8_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand8();
        }

        private void ms_menu_item_help_7_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand7();
        }

        private void ms_menu_item_help_11_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand11();
        }

        private void ms_menu_item_help_12_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand12();
        }

        private void ms_menu_item_help_13_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand13();
        }

        private void ms_menu_item_help_10_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand10();
        }

        /// <summary>
        /// The first View item opens the purchase page; the second opens the licence dialog.
        /// </summary>
        private void ms_menu_item_view_1_Click(object sender, EventArgs e)
        {
            handleRequestPurchase();
        }

        private void ms_menu_item_view_2_Click(object sender, EventArgs e)
        {
            handleRequestLicenseDialog();
        }

        private void ms_menu_item_tools_1_Click(object sender, EventArgs e)
        {
            handleRequestToolAction();
        }

        private void ms_menu_item_tools_2_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunToolCommand2();
        }

        private void ms_menu_item_tools_3_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunToolCommand3();
        }

        private void ms_menu_item_tools_4_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunToolCommand4();
        }

        /// <summary>
        /// The user asked here, so the outcome of the licence confirmation is shown.
        /// </summary>
        private void ms_menu_item_tools_5_Click(object sender, EventArgs e)
        {
            StartBusyTask(true);
        }

        private void tool_add_files_Click(object sender, EventArgs e)
        {
            handleRequestAddFiles();
        }

        private void tool_remove_files_Click(object sender, EventArgs e)
        {
            handleRequestRemoveImportedFileList();
        }

        private void tool_settings_Click(object sender, EventArgs e)
        {
            handleRequestSettings();
        }

        private void tool_license_Click(object sender, EventArgs e)
        {
            handleRequestLicenseDialog();
        }

        private void tool_action_Click(object sender, EventArgs e)
        {
            handleRequestToolAction();
        }

        /// <summary>
        /// Runs the same command as Tools item 4.
        /// </summary>
        private void tool_command_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunToolCommand4();
        }

        private void context_add_files_Click(object sender, EventArgs e)
        {
            handleRequestAddFiles();
        }

        private void context_remove_files_Click(object sender, EventArgs e)
        {
            handleRequestRemoveImportedFileList();
        }

        private void context_clear_files_Click(object sender, EventArgs e)
        {
            handleRequestClearFileSystem();
        }

        private void btn_add_files_Click(object sender, EventArgs e)
        {
            handleRequestAddFiles();
        }

        private void btn_add_folder_Click(object sender, EventArgs e)
        {
            handleRequestAddFolder();
        }

        private void btn_remove_files_Click(object sender, EventArgs e)
        {
            handleRequestRemoveImportedFileList();
        }

        private void btn_clear_files_Click(object sender, EventArgs e)
        {
            handleRequestClearFileSystem();
        }

        /// <summary>
        /// Runs when the tab changes and refreshes the capacity texts and size for the current
        /// medium size.
        /// </summary>
        private void tab_control_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_control.SelectedIndex == 0)
            {
                m_nAreaType = 0;
            }
            else
            {
                m_nAreaType = 0;
            }

            updateCapacityTexts(getCapacityKind());
        }

        private void timer_main_Tick(object sender, EventArgs e)
        {
            handleTimerTick();
        }

        /// <summary>
        /// The chosen file name becomes the image path that handleRequestBurn passes to the burner;
        /// a cancelled dialog keeps the old path.
        /// </summary>
        private void source_directory_button_Click(object sender, EventArgs e)
        {
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                text_source_directory.Text = SaveFileDialog1.FileName;
            }
        }

        private void ms_menu_item_help_1_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand1();
        }

        private void ms_menu_item_help_2_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunHelpCommand2();
        }

        /// <summary>
        /// Shows the contents of the newly selected folder; also runs when code sets SelectedNode.
        /// </summary>
        private void treeview_virtual_path_AfterSelect(object sender, TreeViewEventArgs e)
        {
            updateImportedFileListView();
        }

        /// <summary>
        /// A double-click on a folder entry opens that folder.
        /// </summary>
        private void tab1_imported_file_list_DoubleClick(object sender, EventArgs e)
        {
            tryMoveFolderImportedFileList();
        }

        private void ms_menu_item_add_folder_Click(object sender, EventArgs e)
        {
            handleRequestAddFolder();
        }

        private void context_add_folder_Click(object sender, EventArgs e)
        {
            handleRequestAddFolder();
        }

        private void tool_add_folder_Click(object sender, EventArgs e)
        {
            handleRequestAddFolder();
        }

        /// <summary>
        /// Runs the same command as Tools item 2.
        /// </summary>
        private void ms_menu_item_help_3_Click(object sender, EventArgs e)
        {
            AppContext.GetInstance().RunToolCommand2();
        }

        /// <summary>
        /// Disposing components also disposes the image lists, tooltip, timer and context menu
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and image list, loads texts, images and layout through
        /// ApplyResources, wires each click and form event, and sets the capacity bar's limits at
        /// 100 and 88 on a 112 scale. The size radios get AutoCheck off, and subscribeDpiChanged is
        /// called only when Form reports an event under the GetString50 name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.gbox_options = new System.Windows.Forms.GroupBox();
            this.label_target_burner = new System.Windows.Forms.Label();
            this.source_directory_button = new System.Windows.Forms.Button();
            this.label_target_file = new System.Windows.Forms.Label();
            this.text_source_directory = new System.Windows.Forms.TextBox();
            this.radio_bd_100 = new System.Windows.Forms.RadioButton();
            this.label_area_options = new System.Windows.Forms.Label();
            this.label_media_type = new System.Windows.Forms.Label();
            this.cbox_burning_area_list = new System.Windows.Forms.ComboBox();
            this.radio_bd_50 = new System.Windows.Forms.RadioButton();
            this.radio_bd_25 = new System.Windows.Forms.RadioButton();
            this.btn_refresh_devices = new System.Windows.Forms.Button();
            this.label_device = new System.Windows.Forms.Label();
            this.cbox_device_list = new System.Windows.Forms.ComboBox();
            this.radio_dvd_5 = new System.Windows.Forms.RadioButton();
            this.radio_dvd_9 = new System.Windows.Forms.RadioButton();
            this.radio_cd_700 = new System.Windows.Forms.RadioButton();
            this.ms_burn_button = new System.Windows.Forms.Button();
            this.ms_status_bar = new System.Windows.Forms.StatusStrip();
            this.ms_status_message = new System.Windows.Forms.ToolStripStatusLabel();
            this.ms_status_size = new System.Windows.Forms.ToolStripStatusLabel();
            this.ms_main_menu = new System.Windows.Forms.MenuStrip();
            this.ms_menu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_burn = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_burn_cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_file = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_add_files = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_add_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_remove_files = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_clear_files = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_edit = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_edit_extra = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_disc = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_erase_cd = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_disc_action = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_help_1 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_help_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_help_2 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_help_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_help_3 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_help_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_separator_help_4 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_menu_item_help_11 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_help_13 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_view = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_view_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_view_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_tools_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_tools_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_tools_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_tools_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_menu_item_tools_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_progress_total = new System.Windows.Forms.ProgressBar();
            this.label_progress = new System.Windows.Forms.Label();
            this.ms_progress_file = new System.Windows.Forms.ProgressBar();
            this.label_status = new System.Windows.Forms.Label();
            this.label_source_directory = new System.Windows.Forms.Label();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.ms_burn_cancel_button = new System.Windows.Forms.Button();
            this.tab_control = new System.Windows.Forms.TabControl();
            this.tab_files = new System.Windows.Forms.TabPage();
            this.btn_add_folder = new System.Windows.Forms.Button();
            this.treeview_virtual_path = new System.Windows.Forms.TreeView();
            this.imageList_tree = new System.Windows.Forms.ImageList(this.components);
            this.btn_clear_files = new System.Windows.Forms.Button();
            this.btn_remove_files = new System.Windows.Forms.Button();
            this.btn_add_files = new System.Windows.Forms.Button();
            this.tab1_imported_file_list = new System.Windows.Forms.ListView();
            this.column_name = new System.Windows.Forms.ColumnHeader();
            this.column_size = new System.Windows.Forms.ColumnHeader();
            this.context_menu_files = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_add_files = new System.Windows.Forms.ToolStripMenuItem();
            this.context_add_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.context_remove_files = new System.Windows.Forms.ToolStripMenuItem();
            this.context_clear_files = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_files = new System.Windows.Forms.ImageList(this.components);
            this.ts_toolbar = new System.Windows.Forms.ToolStrip();
            this.tool_add_files = new System.Windows.Forms.ToolStripButton();
            this.tool_add_folder = new System.Windows.Forms.ToolStripButton();
            this.tool_remove_files = new System.Windows.Forms.ToolStripButton();
            this.tool_separator_1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_settings = new System.Windows.Forms.ToolStripButton();
            this.tool_separator_2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_license = new System.Windows.Forms.ToolStripButton();
            this.tool_action = new System.Windows.Forms.ToolStripButton();
            this.tool_command = new System.Windows.Forms.ToolStripButton();
            this.label_iso_size = new System.Windows.Forms.Label();
            this.FileDialogPanel = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer_main = new System.Windows.Forms.Timer(this.components);
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.imageList_toolbar_medium = new System.Windows.Forms.ImageList(this.components);
            this.imageList_toolbar_large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_mediums = new System.Windows.Forms.ImageList(this.components);
            this.imageList_larges = new System.Windows.Forms.ImageList(this.components);
            this.imageList_erase_medium = new System.Windows.Forms.ImageList(this.components);
            this.imageList_erase_large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_copy_medium = new System.Windows.Forms.ImageList(this.components);
            this.imageList_copy_large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_popup_medium = new System.Windows.Forms.ImageList(this.components);
            this.imageList_popup_large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_smalls = new System.Windows.Forms.ImageList(this.components);
            this.imageList_copy_small = new System.Windows.Forms.ImageList(this.components);
            this.imageList_erase_small = new System.Windows.Forms.ImageList(this.components);
            this.imageList_toolbar_small = new System.Windows.Forms.ImageList(this.components);
            this.imageList_popup_small = new System.Windows.Forms.ImageList(this.components);
            this.capacity_bar = new CapacityBar();
            this.imageList_files_2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList_files_3 = new System.Windows.Forms.ImageList(this.components);
            this.imageList_files_4 = new System.Windows.Forms.ImageList(this.components);
            this.imageList_tree_2 = new System.Windows.Forms.ImageList(this.components);
            this.gbox_options.SuspendLayout();
            this.ms_status_bar.SuspendLayout();
            this.ms_main_menu.SuspendLayout();
            this.tab_control.SuspendLayout();
            this.tab_files.SuspendLayout();
            this.context_menu_files.SuspendLayout();
            this.ts_toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox_options
            // 
            this.gbox_options.Controls.Add(this.label_target_burner);
            this.gbox_options.Controls.Add(this.source_directory_button);
            this.gbox_options.Controls.Add(this.label_target_file);
            this.gbox_options.Controls.Add(this.text_source_directory);
            this.gbox_options.Controls.Add(this.radio_bd_100);
            this.gbox_options.Controls.Add(this.label_area_options);
            this.gbox_options.Controls.Add(this.label_media_type);
            this.gbox_options.Controls.Add(this.cbox_burning_area_list);
            this.gbox_options.Controls.Add(this.radio_bd_50);
            this.gbox_options.Controls.Add(this.radio_bd_25);
            this.gbox_options.Controls.Add(this.btn_refresh_devices);
            this.gbox_options.Controls.Add(this.label_device);
            this.gbox_options.Controls.Add(this.cbox_device_list);
            this.gbox_options.Controls.Add(this.radio_dvd_5);
            this.gbox_options.Controls.Add(this.radio_dvd_9);
            this.gbox_options.Controls.Add(this.radio_cd_700);
            resources.ApplyResources(this.gbox_options, StringTable.GetString174());
            this.gbox_options.Name = StringTable.GetString174();
            this.gbox_options.TabStop = false;
            // 
            // label_target_burner
            // 
            resources.ApplyResources(this.label_target_burner, StringTable.GetString175());
            this.label_target_burner.Name = StringTable.GetString175();
            // 
            // source_directory_button
            // 
            resources.ApplyResources(this.source_directory_button, StringTable.GetString176());
            this.source_directory_button.Name = StringTable.GetString176();
            this.source_directory_button.UseVisualStyleBackColor = true;
            this.source_directory_button.Click += new System.EventHandler(this.source_directory_button_Click);
            // 
            // label_target_file
            // 
            resources.ApplyResources(this.label_target_file, StringTable.GetString177());
            this.label_target_file.Name = StringTable.GetString177();
            // 
            // text_source_directory
            // 
            resources.ApplyResources(this.text_source_directory, StringTable.GetString178());
            this.text_source_directory.Name = StringTable.GetString178();
            // 
            // radio_bd_100
            // 
            this.radio_bd_100.AutoCheck = false;
            resources.ApplyResources(this.radio_bd_100, StringTable.GetString179());
            this.radio_bd_100.Name = StringTable.GetString179();
            this.radio_bd_100.UseVisualStyleBackColor = true;
            this.radio_bd_100.Click += new System.EventHandler(this.radio_bd_100_Click);
            // 
            // label_area_options
            // 
            resources.ApplyResources(this.label_area_options, StringTable.GetString180());
            this.label_area_options.Name = StringTable.GetString180();
            // 
            // label_media_type
            // 
            resources.ApplyResources(this.label_media_type, StringTable.GetString181());
            this.label_media_type.Name = StringTable.GetString181();
            // 
            // cbox_burning_area_list
            // 
            this.cbox_burning_area_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_burning_area_list.FormattingEnabled = true;
            this.cbox_burning_area_list.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString182()),
            resources.GetString(StringTable.GetString183()),
            resources.GetString(StringTable.GetString184())});
            resources.ApplyResources(this.cbox_burning_area_list, StringTable.GetString185());
            this.cbox_burning_area_list.Name = StringTable.GetString185();
            this.cbox_burning_area_list.SelectedIndexChanged += new System.EventHandler(this.cbox_burning_area_list_SelectedIndexChanged);
            // 
            // radio_bd_50
            // 
            this.radio_bd_50.AutoCheck = false;
            resources.ApplyResources(this.radio_bd_50, StringTable.GetString186());
            this.radio_bd_50.Name = StringTable.GetString186();
            this.radio_bd_50.UseVisualStyleBackColor = true;
            this.radio_bd_50.Click += new System.EventHandler(this.radio_bd_50_Click);
            // 
            // radio_bd_25
            // 
            this.radio_bd_25.AutoCheck = false;
            resources.ApplyResources(this.radio_bd_25, StringTable.GetString187());
            this.radio_bd_25.Name = StringTable.GetString187();
            this.radio_bd_25.UseVisualStyleBackColor = true;
            this.radio_bd_25.Click += new System.EventHandler(this.radio_bd_25_Click);
            // 
            // btn_refresh_devices
            // 
            resources.ApplyResources(this.btn_refresh_devices, StringTable.GetString188());
            this.btn_refresh_devices.Name = StringTable.GetString188();
            this.btn_refresh_devices.UseVisualStyleBackColor = true;
            this.btn_refresh_devices.Click += new System.EventHandler(this.btn_refresh_devices_Click);
            // 
            // label_device
            // 
            resources.ApplyResources(this.label_device, StringTable.GetString189());
            this.label_device.Name = StringTable.GetString189();
            // 
            // cbox_device_list
            // 
            this.cbox_device_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_device_list.FormattingEnabled = true;
            resources.ApplyResources(this.cbox_device_list, StringTable.GetString190());
            this.cbox_device_list.Name = StringTable.GetString190();
            this.cbox_device_list.SelectedValueChanged += new System.EventHandler(this.cbox_device_list_SelectedValueChanged);
            // 
            // radio_dvd_5
            // 
            this.radio_dvd_5.AutoCheck = false;
            resources.ApplyResources(this.radio_dvd_5, StringTable.GetString191());
            this.radio_dvd_5.Name = StringTable.GetString191();
            this.tooltip.SetToolTip(this.radio_dvd_5, resources.GetString(StringTable.GetString192()));
            this.radio_dvd_5.UseVisualStyleBackColor = true;
            this.radio_dvd_5.Click += new System.EventHandler(this.radio_dvd_5_Click);
            // 
            // radio_dvd_9
            // 
            this.radio_dvd_9.AutoCheck = false;
            resources.ApplyResources(this.radio_dvd_9, StringTable.GetString193());
            this.radio_dvd_9.Name = StringTable.GetString193();
            this.tooltip.SetToolTip(this.radio_dvd_9, resources.GetString(StringTable.GetString194()));
            this.radio_dvd_9.UseVisualStyleBackColor = true;
            this.radio_dvd_9.Click += new System.EventHandler(this.radio_dvd_9_Click);
            // 
            // radio_cd_700
            // 
            this.radio_cd_700.AutoCheck = false;
            resources.ApplyResources(this.radio_cd_700, StringTable.GetString195());
            this.radio_cd_700.Name = StringTable.GetString195();
            this.radio_cd_700.UseVisualStyleBackColor = true;
            // 
            // ms_burn_button
            // 
            resources.ApplyResources(this.ms_burn_button, StringTable.GetString196());
            this.ms_burn_button.Name = StringTable.GetString196();
            this.ms_burn_button.UseVisualStyleBackColor = true;
            this.ms_burn_button.Click += new System.EventHandler(this.ms_burn_button_Click);
            // 
            // ms_status_bar
            // 
            this.ms_status_bar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ms_status_bar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_status_message,
            this.ms_status_size});
            resources.ApplyResources(this.ms_status_bar, StringTable.GetString197());
            this.ms_status_bar.Name = StringTable.GetString197();
            // 
            // ms_status_message
            // 
            this.ms_status_message.Name = StringTable.GetString198();
            resources.ApplyResources(this.ms_status_message, StringTable.GetString198());
            // 
            // ms_status_size
            // 
            this.ms_status_size.Name = StringTable.GetString199();
            resources.ApplyResources(this.ms_status_size, StringTable.GetString199());
            // 
            // ms_main_menu
            // 
            this.ms_main_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_file,
            this.ms_menu_edit,
            this.ms_menu_settings,
            this.ms_menu_disc,
            this.ms_menu_view,
            this.ms_menu_tools});
            resources.ApplyResources(this.ms_main_menu, StringTable.GetString200());
            this.ms_main_menu.Name = StringTable.GetString200();
            // 
            // ms_menu_file
            // 
            this.ms_menu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_burn,
            this.ms_menu_item_burn_cancel,
            this.ms_menu_separator_file,
            this.ms_menu_item_exit});
            this.ms_menu_file.Name = StringTable.GetString201();
            resources.ApplyResources(this.ms_menu_file, StringTable.GetString201());
            // 
            // ms_menu_item_burn
            // 
            resources.ApplyResources(this.ms_menu_item_burn, StringTable.GetString202());
            this.ms_menu_item_burn.Name = StringTable.GetString202();
            this.ms_menu_item_burn.Click += new System.EventHandler(this.ms_menu_item_burn_Click);
            // 
            // ms_menu_item_burn_cancel
            // 
            this.ms_menu_item_burn_cancel.Name = StringTable.GetString203();
            resources.ApplyResources(this.ms_menu_item_burn_cancel, StringTable.GetString203());
            this.ms_menu_item_burn_cancel.Click += new System.EventHandler(this.ms_menu_item_burn_cancel_Click);
            // 
            // ms_menu_separator_file
            // 
            this.ms_menu_separator_file.Name = StringTable.GetString204();
            resources.ApplyResources(this.ms_menu_separator_file, StringTable.GetString204());
            // 
            // ms_menu_item_exit
            // 
            resources.ApplyResources(this.ms_menu_item_exit, StringTable.GetString205());
            this.ms_menu_item_exit.Name = StringTable.GetString205();
            this.ms_menu_item_exit.Click += new System.EventHandler(this.ms_menu_item_exit_Click);
            // 
            // ms_menu_edit
            // 
            this.ms_menu_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_add_files,
            this.ms_menu_item_add_folder,
            this.ms_menu_item_remove_files,
            this.ms_menu_item_clear_files,
            this.ms_menu_separator_edit,
            this.ms_menu_item_edit_extra});
            this.ms_menu_edit.Name = StringTable.GetString206();
            resources.ApplyResources(this.ms_menu_edit, StringTable.GetString206());
            // 
            // ms_menu_item_add_files
            // 
            resources.ApplyResources(this.ms_menu_item_add_files, StringTable.GetString207());
            this.ms_menu_item_add_files.Name = StringTable.GetString207();
            this.ms_menu_item_add_files.Click += new System.EventHandler(this.ms_menu_item_add_files_Click);
            // 
            // ms_menu_item_add_folder
            // 
            this.ms_menu_item_add_folder.Name = StringTable.GetString208();
            resources.ApplyResources(this.ms_menu_item_add_folder, StringTable.GetString208());
            this.ms_menu_item_add_folder.Click += new System.EventHandler(this.ms_menu_item_add_folder_Click);
            // 
            // ms_menu_item_remove_files
            // 
            resources.ApplyResources(this.ms_menu_item_remove_files, StringTable.GetString209());
            this.ms_menu_item_remove_files.Name = StringTable.GetString209();
            this.ms_menu_item_remove_files.Click += new System.EventHandler(this.ms_menu_item_remove_files_Click);
            // 
            // ms_menu_item_clear_files
            // 
            this.ms_menu_item_clear_files.Name = StringTable.GetString210();
            resources.ApplyResources(this.ms_menu_item_clear_files, StringTable.GetString210());
            this.ms_menu_item_clear_files.Click += new System.EventHandler(this.ms_menu_item_clear_files_Click);
            // 
            // ms_menu_separator_edit
            // 
            this.ms_menu_separator_edit.Name = StringTable.GetString211();
            resources.ApplyResources(this.ms_menu_separator_edit, StringTable.GetString211());
            // 
            // ms_menu_item_edit_extra
            // 
            resources.ApplyResources(this.ms_menu_item_edit_extra, StringTable.GetString212());
            this.ms_menu_item_edit_extra.Name = StringTable.GetString212();
            this.ms_menu_item_edit_extra.Click += new System.EventHandler(this.ms_menu_item_edit_extra_Click);
            // 
            // ms_menu_settings
            // 
            this.ms_menu_settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_settings});
            this.ms_menu_settings.Name = StringTable.GetString213();
            resources.ApplyResources(this.ms_menu_settings, StringTable.GetString213());
            // 
            // ms_menu_item_settings
            // 
            resources.ApplyResources(this.ms_menu_item_settings, StringTable.GetString214());
            this.ms_menu_item_settings.Name = StringTable.GetString214();
            this.ms_menu_item_settings.Click += new System.EventHandler(this.ms_menu_item_settings_Click);
            // 
            // ms_menu_disc
            // 
            this.ms_menu_disc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_erase_cd,
            this.ms_menu_item_disc_action,
            this.ms_menu_help});
            this.ms_menu_disc.Name = StringTable.GetString215();
            resources.ApplyResources(this.ms_menu_disc, StringTable.GetString215());
            // 
            // ms_menu_item_erase_cd
            // 
            resources.ApplyResources(this.ms_menu_item_erase_cd, StringTable.GetString216());
            this.ms_menu_item_erase_cd.Name = StringTable.GetString216();
            this.ms_menu_item_erase_cd.Click += new System.EventHandler(this.ms_menu_item_erase_cd_Click);
            // 
            // ms_menu_item_disc_action
            // 
            this.ms_menu_item_disc_action.Name = StringTable.GetString217();
            resources.ApplyResources(this.ms_menu_item_disc_action, StringTable.GetString217());
            this.ms_menu_item_disc_action.Click += new System.EventHandler(this.ms_menu_item_disc_action_Click);
            // 
            // ms_menu_help
            // 
            this.ms_menu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_help_1,
            this.ms_menu_item_help_2,
            this.ms_menu_separator_help_1,
            this.ms_menu_item_help_3,
            this.ms_menu_item_help_4,
            this.ms_menu_item_help_5,
            this.ms_menu_item_help_6,
            this.ms_menu_separator_help_2,
            this.ms_menu_item_help_7,
            this.ms_menu_separator_help_3,
            this.ms_menu_item_help_8,
            this.ms_menu_item_help_9,
            this.ms_menu_item_help_10,
            this.ms_menu_separator_help_4,
            this.ms_menu_item_help_11,
            this.ms_menu_item_help_12,
            this.ms_menu_item_help_13});
            this.ms_menu_help.Name = StringTable.GetString218();
            resources.ApplyResources(this.ms_menu_help, StringTable.GetString218());
            // 
            // ms_menu_item_help_1
            // 
            this.ms_menu_item_help_1.Name = StringTable.GetString219();
            resources.ApplyResources(this.ms_menu_item_help_1, StringTable.GetString219());
            this.ms_menu_item_help_1.Click += new System.EventHandler(this.ms_menu_item_help_1_Click);
            // 
            // ms_menu_item_help_2
            // 
            this.ms_menu_item_help_2.Name = StringTable.GetString220();
            resources.ApplyResources(this.ms_menu_item_help_2, StringTable.GetString220());
            this.ms_menu_item_help_2.Click += new System.EventHandler(this.ms_menu_item_help_2_Click);
            // 
            // ms_menu_separator_help_1
            // 
            this.ms_menu_separator_help_1.Name = StringTable.GetString221();
            resources.ApplyResources(this.ms_menu_separator_help_1, StringTable.GetString221());
            // 
            // ms_menu_item_help_3
            // 
            this.ms_menu_item_help_3.Name = StringTable.GetString222();
            resources.ApplyResources(this.ms_menu_item_help_3, StringTable.GetString222());
            this.ms_menu_item_help_3.Click += new System.EventHandler(this.ms_menu_item_help_3_Click);
            // 
            // ms_menu_item_help_4
            // 
            this.ms_menu_item_help_4.Name = StringTable.GetString223();
            resources.ApplyResources(this.ms_menu_item_help_4, StringTable.GetString223());
            this.ms_menu_item_help_4.Click += new System.EventHandler(this.ms_menu_item_help_4_Click);
            // 
            // ms_menu_item_help_5
            // 
            this.ms_menu_item_help_5.Name = StringTable.GetString224();
            resources.ApplyResources(this.ms_menu_item_help_5, StringTable.GetString224());
            this.ms_menu_item_help_5.Click += new System.EventHandler(this.ms_menu_item_help_5_Click);
            // 
            // ms_menu_item_help_6
            // 
            this.ms_menu_item_help_6.Name = StringTable.GetString225();
            resources.ApplyResources(this.ms_menu_item_help_6, StringTable.GetString225());
            this.ms_menu_item_help_6.Click += new System.EventHandler(this.ms_menu_item_help_6_Click);
            // 
            // ms_menu_separator_help_2
            // 
            this.ms_menu_separator_help_2.Name = StringTable.GetString226();
            resources.ApplyResources(this.ms_menu_separator_help_2, StringTable.GetString226());
            // 
            // ms_menu_item_help_7
            // 
            this.ms_menu_item_help_7.Name = StringTable.GetString227();
            resources.ApplyResources(this.ms_menu_item_help_7, StringTable.GetString227());
            this.ms_menu_item_help_7.Click += new System.EventHandler(this.ms_menu_item_help_7_Click);
            // 
            // ms_menu_separator_help_3
            // 
            this.ms_menu_separator_help_3.Name = StringTable.GetString228();
            resources.ApplyResources(this.ms_menu_separator_help_3, StringTable.GetString228());
            // 
            // ms_menu_item_help_8
            // 
            this.ms_menu_item_help_8.Name = StringTable.GetString229();
            resources.ApplyResources(this.ms_menu_item_help_8, StringTable.GetString229());
            this.ms_menu_item_help_8.Click += new System.EventHandler(this.ms_menu_item_help_8_Click);
            // 
            // ms_menu_item_help_9
            // 
            this.ms_menu_item_help_9.Name = StringTable.GetString230();
            resources.ApplyResources(this.ms_menu_item_help_9, StringTable.GetString230());
            this.ms_menu_item_help_9.Click += new System.EventHandler(this.ms_menu_item_help_9_Click);
            // 
            // ms_menu_item_help_10
            // 
            this.ms_menu_item_help_10.Name = StringTable.GetString231();
            resources.ApplyResources(this.ms_menu_item_help_10, StringTable.GetString231());
            this.ms_menu_item_help_10.Click += new System.EventHandler(this.ms_menu_item_help_10_Click);
            // 
            // ms_menu_separator_help_4
            // 
            this.ms_menu_separator_help_4.Name = StringTable.GetString232();
            resources.ApplyResources(this.ms_menu_separator_help_4, StringTable.GetString232());
            // 
            // ms_menu_item_help_11
            // 
            this.ms_menu_item_help_11.Name = StringTable.GetString233();
            resources.ApplyResources(this.ms_menu_item_help_11, StringTable.GetString233());
            this.ms_menu_item_help_11.Click += new System.EventHandler(this.ms_menu_item_help_11_Click);
            // 
            // ms_menu_item_help_12
            // 
            this.ms_menu_item_help_12.Name = StringTable.GetString234();
            resources.ApplyResources(this.ms_menu_item_help_12, StringTable.GetString234());
            this.ms_menu_item_help_12.Click += new System.EventHandler(this.ms_menu_item_help_12_Click);
            // 
            // ms_menu_item_help_13
            // 
            this.ms_menu_item_help_13.Name = StringTable.GetString235();
            resources.ApplyResources(this.ms_menu_item_help_13, StringTable.GetString235());
            this.ms_menu_item_help_13.Click += new System.EventHandler(this.ms_menu_item_help_13_Click);
            // 
            // ms_menu_view
            // 
            this.ms_menu_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_view_1,
            this.ms_menu_item_view_2});
            this.ms_menu_view.Name = StringTable.GetString236();
            resources.ApplyResources(this.ms_menu_view, StringTable.GetString236());
            // 
            // ms_menu_item_view_1
            // 
            resources.ApplyResources(this.ms_menu_item_view_1, StringTable.GetString237());
            this.ms_menu_item_view_1.Name = StringTable.GetString237();
            this.ms_menu_item_view_1.Click += new System.EventHandler(this.ms_menu_item_view_1_Click);
            // 
            // ms_menu_item_view_2
            // 
            resources.ApplyResources(this.ms_menu_item_view_2, StringTable.GetString238());
            this.ms_menu_item_view_2.Name = StringTable.GetString238();
            this.ms_menu_item_view_2.Click += new System.EventHandler(this.ms_menu_item_view_2_Click);
            // 
            // ms_menu_tools
            // 
            this.ms_menu_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ms_menu_item_tools_1,
            this.ms_menu_item_tools_2,
            this.ms_menu_item_tools_3,
            this.ms_menu_item_tools_4,
            this.ms_menu_item_tools_5});
            this.ms_menu_tools.Name = StringTable.GetString239();
            resources.ApplyResources(this.ms_menu_tools, StringTable.GetString239());
            // 
            // ms_menu_item_tools_1
            // 
            resources.ApplyResources(this.ms_menu_item_tools_1, StringTable.GetString240());
            this.ms_menu_item_tools_1.Name = StringTable.GetString240();
            this.ms_menu_item_tools_1.Click += new System.EventHandler(this.ms_menu_item_tools_1_Click);
            // 
            // ms_menu_item_tools_2
            // 
            resources.ApplyResources(this.ms_menu_item_tools_2, StringTable.GetString241());
            this.ms_menu_item_tools_2.Name = StringTable.GetString241();
            this.ms_menu_item_tools_2.Click += new System.EventHandler(this.ms_menu_item_tools_2_Click);
            // 
            // ms_menu_item_tools_3
            // 
            this.ms_menu_item_tools_3.Name = StringTable.GetString242();
            resources.ApplyResources(this.ms_menu_item_tools_3, StringTable.GetString242());
            this.ms_menu_item_tools_3.Click += new System.EventHandler(this.ms_menu_item_tools_3_Click);
            // 
            // ms_menu_item_tools_4
            // 
            this.ms_menu_item_tools_4.Name = StringTable.GetString243();
            resources.ApplyResources(this.ms_menu_item_tools_4, StringTable.GetString243());
            this.ms_menu_item_tools_4.Click += new System.EventHandler(this.ms_menu_item_tools_4_Click);
            // 
            // ms_menu_item_tools_5
            // 
            resources.ApplyResources(this.ms_menu_item_tools_5, StringTable.GetString244());
            this.ms_menu_item_tools_5.Name = StringTable.GetString244();
            this.ms_menu_item_tools_5.Click += new System.EventHandler(this.ms_menu_item_tools_5_Click);
            // 
            // ms_progress_total
            // 
            resources.ApplyResources(this.ms_progress_total, StringTable.GetString245());
            this.ms_progress_total.Name = StringTable.GetString245();
            // 
            // label_progress
            // 
            resources.ApplyResources(this.label_progress, StringTable.GetString246());
            this.label_progress.Name = StringTable.GetString246();
            // 
            // ms_progress_file
            // 
            resources.ApplyResources(this.ms_progress_file, StringTable.GetString247());
            this.ms_progress_file.Name = StringTable.GetString247();
            // 
            // label_status
            // 
            resources.ApplyResources(this.label_status, StringTable.GetString248());
            this.label_status.Name = StringTable.GetString248();
            // 
            // label_source_directory
            // 
            resources.ApplyResources(this.label_source_directory, StringTable.GetString249());
            this.label_source_directory.Name = StringTable.GetString249();
            // 
            // ms_burn_cancel_button
            // 
            resources.ApplyResources(this.ms_burn_cancel_button, StringTable.GetString250());
            this.ms_burn_cancel_button.Name = StringTable.GetString250();
            this.ms_burn_cancel_button.UseVisualStyleBackColor = true;
            this.ms_burn_cancel_button.Click += new System.EventHandler(this.ms_burn_cancel_button_Click);
            // 
            // tab_control
            // 
            this.tab_control.Controls.Add(this.tab_files);
            resources.ApplyResources(this.tab_control, StringTable.GetString251());
            this.tab_control.Name = StringTable.GetString251();
            this.tab_control.SelectedIndex = 0;
            this.tab_control.SelectedIndexChanged += new System.EventHandler(this.tab_control_SelectedIndexChanged);
            // 
            // tab_files
            // 
            this.tab_files.Controls.Add(this.btn_add_folder);
            this.tab_files.Controls.Add(this.treeview_virtual_path);
            this.tab_files.Controls.Add(this.btn_clear_files);
            this.tab_files.Controls.Add(this.btn_remove_files);
            this.tab_files.Controls.Add(this.btn_add_files);
            this.tab_files.Controls.Add(this.tab1_imported_file_list);
            resources.ApplyResources(this.tab_files, StringTable.GetString252());
            this.tab_files.Name = StringTable.GetString252();
            this.tab_files.UseVisualStyleBackColor = true;
            // 
            // btn_add_folder
            // 
            resources.ApplyResources(this.btn_add_folder, StringTable.GetString253());
            this.btn_add_folder.Name = StringTable.GetString253();
            this.btn_add_folder.UseVisualStyleBackColor = true;
            this.btn_add_folder.Click += new System.EventHandler(this.btn_add_folder_Click);
            // 
            // treeview_virtual_path
            // 
            resources.ApplyResources(this.treeview_virtual_path, StringTable.GetString254());
            this.treeview_virtual_path.ImageList = this.imageList_tree;
            this.treeview_virtual_path.Name = StringTable.GetString254();
            this.treeview_virtual_path.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeview_virtual_path_AfterSelect);
            // 
            // imageList_tree
            // 
            this.imageList_tree.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_tree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString255())));
            this.imageList_tree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_tree.Images.SetKeyName(0, StringTable.GetString256());
            // 
            // btn_clear_files
            // 
            resources.ApplyResources(this.btn_clear_files, StringTable.GetString257());
            this.btn_clear_files.Name = StringTable.GetString257();
            this.btn_clear_files.UseVisualStyleBackColor = true;
            this.btn_clear_files.Click += new System.EventHandler(this.btn_clear_files_Click);
            // 
            // btn_remove_files
            // 
            resources.ApplyResources(this.btn_remove_files, StringTable.GetString258());
            this.btn_remove_files.Name = StringTable.GetString258();
            this.btn_remove_files.UseVisualStyleBackColor = true;
            this.btn_remove_files.Click += new System.EventHandler(this.btn_remove_files_Click);
            // 
            // btn_add_files
            // 
            resources.ApplyResources(this.btn_add_files, StringTable.GetString259());
            this.btn_add_files.Name = StringTable.GetString259();
            this.btn_add_files.UseVisualStyleBackColor = true;
            this.btn_add_files.Click += new System.EventHandler(this.btn_add_files_Click);
            // 
            // tab1_imported_file_list
            // 
            this.tab1_imported_file_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_name,
            this.column_size});
            this.tab1_imported_file_list.ContextMenuStrip = this.context_menu_files;
            this.tab1_imported_file_list.FullRowSelect = true;
            this.tab1_imported_file_list.GridLines = true;
            this.tab1_imported_file_list.LargeImageList = this.imageList_files;
            resources.ApplyResources(this.tab1_imported_file_list, StringTable.GetString260());
            this.tab1_imported_file_list.Name = StringTable.GetString260();
            this.tab1_imported_file_list.UseCompatibleStateImageBehavior = false;
            this.tab1_imported_file_list.DoubleClick += new System.EventHandler(this.tab1_imported_file_list_DoubleClick);
            // 
            // column_name
            // 
            resources.ApplyResources(this.column_name, StringTable.GetString261());
            // 
            // column_size
            // 
            resources.ApplyResources(this.column_size, StringTable.GetString262());
            // 
            // context_menu_files
            // 
            this.context_menu_files.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_add_files,
            this.context_add_folder,
            this.context_remove_files,
            this.context_clear_files});
            this.context_menu_files.Name = StringTable.GetString263();
            resources.ApplyResources(this.context_menu_files, StringTable.GetString263());
            // 
            // context_add_files
            // 
            resources.ApplyResources(this.context_add_files, StringTable.GetString264());
            this.context_add_files.Name = StringTable.GetString264();
            this.context_add_files.Click += new System.EventHandler(this.context_add_files_Click);
            // 
            // context_add_folder
            // 
            this.context_add_folder.Name = StringTable.GetString265();
            resources.ApplyResources(this.context_add_folder, StringTable.GetString265());
            this.context_add_folder.Click += new System.EventHandler(this.context_add_folder_Click);
            // 
            // context_remove_files
            // 
            resources.ApplyResources(this.context_remove_files, StringTable.GetString266());
            this.context_remove_files.Name = StringTable.GetString266();
            this.context_remove_files.Click += new System.EventHandler(this.context_remove_files_Click);
            // 
            // context_clear_files
            // 
            this.context_clear_files.Name = StringTable.GetString267();
            resources.ApplyResources(this.context_clear_files, StringTable.GetString267());
            this.context_clear_files.Click += new System.EventHandler(this.context_clear_files_Click);
            // 
            // imageList_files
            // 
            this.imageList_files.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_files.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString268())));
            this.imageList_files.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_files.Images.SetKeyName(0, StringTable.GetString269());
            this.imageList_files.Images.SetKeyName(1, StringTable.GetString270());
            // 
            // ts_toolbar
            // 
            this.ts_toolbar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ts_toolbar, StringTable.GetString271());
            this.ts_toolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ts_toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_add_files,
            this.tool_add_folder,
            this.tool_remove_files,
            this.tool_separator_1,
            this.tool_settings,
            this.tool_separator_2,
            this.tool_license,
            this.tool_action,
            this.tool_command});
            this.ts_toolbar.Name = StringTable.GetString271();
            // 
            // tool_add_files
            // 
            resources.ApplyResources(this.tool_add_files, StringTable.GetString272());
            this.tool_add_files.Name = StringTable.GetString272();
            this.tool_add_files.Click += new System.EventHandler(this.tool_add_files_Click);
            // 
            // tool_add_folder
            // 
            resources.ApplyResources(this.tool_add_folder, StringTable.GetString273());
            this.tool_add_folder.Name = StringTable.GetString273();
            this.tool_add_folder.Click += new System.EventHandler(this.tool_add_folder_Click);
            // 
            // tool_remove_files
            // 
            resources.ApplyResources(this.tool_remove_files, StringTable.GetString274());
            this.tool_remove_files.Name = StringTable.GetString274();
            this.tool_remove_files.Click += new System.EventHandler(this.tool_remove_files_Click);
            // 
            // tool_separator_1
            // 
            this.tool_separator_1.Name = StringTable.GetString275();
            resources.ApplyResources(this.tool_separator_1, StringTable.GetString275());
            // 
            // tool_settings
            // 
            resources.ApplyResources(this.tool_settings, StringTable.GetString276());
            this.tool_settings.Name = StringTable.GetString276();
            this.tool_settings.Click += new System.EventHandler(this.tool_settings_Click);
            // 
            // tool_separator_2
            // 
            this.tool_separator_2.Name = StringTable.GetString277();
            resources.ApplyResources(this.tool_separator_2, StringTable.GetString277());
            // 
            // tool_license
            // 
            resources.ApplyResources(this.tool_license, StringTable.GetString278());
            this.tool_license.Name = StringTable.GetString278();
            this.tool_license.Click += new System.EventHandler(this.tool_license_Click);
            // 
            // tool_action
            // 
            resources.ApplyResources(this.tool_action, StringTable.GetString279());
            this.tool_action.Name = StringTable.GetString279();
            this.tool_action.Click += new System.EventHandler(this.tool_action_Click);
            // 
            // tool_command
            // 
            resources.ApplyResources(this.tool_command, StringTable.GetString280());
            this.tool_command.Name = StringTable.GetString280();
            this.tool_command.Click += new System.EventHandler(this.tool_command_Click);
            // 
            // label_iso_size
            // 
            resources.ApplyResources(this.label_iso_size, StringTable.GetString281());
            this.label_iso_size.Name = StringTable.GetString281();
            // 
            // FileDialogPanel
            // 
            resources.ApplyResources(this.FileDialogPanel, StringTable.GetString282());
            this.FileDialogPanel.Multiselect = true;
            // 
            // timer_main
            // 
            this.timer_main.Tick += new System.EventHandler(this.timer_main_Tick);
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.DefaultExt = StringTable.GetString283();
            resources.ApplyResources(this.SaveFileDialog1, StringTable.GetString284());
            // 
            // imageList_toolbar_medium
            // 
            this.imageList_toolbar_medium.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_toolbar_medium.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString285())));
            this.imageList_toolbar_medium.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_toolbar_medium.Images.SetKeyName(0, StringTable.GetString286());
            this.imageList_toolbar_medium.Images.SetKeyName(1, StringTable.GetString287());
            this.imageList_toolbar_medium.Images.SetKeyName(2, StringTable.GetString288());
            this.imageList_toolbar_medium.Images.SetKeyName(3, StringTable.GetString289());
            this.imageList_toolbar_medium.Images.SetKeyName(4, StringTable.GetString290());
            this.imageList_toolbar_medium.Images.SetKeyName(5, StringTable.GetString291());
            this.imageList_toolbar_medium.Images.SetKeyName(6, StringTable.GetString292());
            // 
            // imageList_toolbar_large
            // 
            this.imageList_toolbar_large.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_toolbar_large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString293())));
            this.imageList_toolbar_large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_toolbar_large.Images.SetKeyName(0, StringTable.GetString294());
            this.imageList_toolbar_large.Images.SetKeyName(1, StringTable.GetString295());
            this.imageList_toolbar_large.Images.SetKeyName(2, StringTable.GetString296());
            this.imageList_toolbar_large.Images.SetKeyName(3, StringTable.GetString297());
            this.imageList_toolbar_large.Images.SetKeyName(4, StringTable.GetString298());
            this.imageList_toolbar_large.Images.SetKeyName(5, StringTable.GetString299());
            this.imageList_toolbar_large.Images.SetKeyName(6, StringTable.GetString300());
            // 
            // imageList_mediums
            // 
            this.imageList_mediums.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_mediums.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString301())));
            this.imageList_mediums.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_mediums.Images.SetKeyName(0, StringTable.GetString302());
            this.imageList_mediums.Images.SetKeyName(1, StringTable.GetString303());
            this.imageList_mediums.Images.SetKeyName(2, StringTable.GetString304());
            this.imageList_mediums.Images.SetKeyName(3, StringTable.GetString305());
            this.imageList_mediums.Images.SetKeyName(4, StringTable.GetString306());
            this.imageList_mediums.Images.SetKeyName(5, StringTable.GetString307());
            this.imageList_mediums.Images.SetKeyName(6, StringTable.GetString308());
            this.imageList_mediums.Images.SetKeyName(7, StringTable.GetString309());
            this.imageList_mediums.Images.SetKeyName(8, StringTable.GetString310());
            this.imageList_mediums.Images.SetKeyName(9, StringTable.GetString311());
            this.imageList_mediums.Images.SetKeyName(10, StringTable.GetString312());
            // 
            // imageList_larges
            // 
            this.imageList_larges.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_larges.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString313())));
            this.imageList_larges.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_larges.Images.SetKeyName(0, StringTable.GetString314());
            this.imageList_larges.Images.SetKeyName(1, StringTable.GetString315());
            this.imageList_larges.Images.SetKeyName(2, StringTable.GetString316());
            this.imageList_larges.Images.SetKeyName(3, StringTable.GetString317());
            this.imageList_larges.Images.SetKeyName(4, StringTable.GetString318());
            this.imageList_larges.Images.SetKeyName(5, StringTable.GetString319());
            this.imageList_larges.Images.SetKeyName(6, StringTable.GetString320());
            this.imageList_larges.Images.SetKeyName(7, StringTable.GetString321());
            this.imageList_larges.Images.SetKeyName(8, StringTable.GetString322());
            this.imageList_larges.Images.SetKeyName(9, StringTable.GetString323());
            this.imageList_larges.Images.SetKeyName(10, StringTable.GetString324());
            // 
            // imageList_erase_medium
            // 
            this.imageList_erase_medium.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_erase_medium.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString325())));
            this.imageList_erase_medium.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_erase_medium.Images.SetKeyName(0, StringTable.GetString326());
            this.imageList_erase_medium.Images.SetKeyName(1, StringTable.GetString327());
            this.imageList_erase_medium.Images.SetKeyName(2, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(3, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(4, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(5, StringTable.GetString329());
            this.imageList_erase_medium.Images.SetKeyName(6, StringTable.GetString330());
            this.imageList_erase_medium.Images.SetKeyName(7, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(8, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(9, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(10, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(11, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(12, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(13, StringTable.GetString328());
            this.imageList_erase_medium.Images.SetKeyName(14, StringTable.GetString328());
            // 
            // imageList_erase_large
            // 
            this.imageList_erase_large.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_erase_large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString331())));
            this.imageList_erase_large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_erase_large.Images.SetKeyName(0, StringTable.GetString332());
            this.imageList_erase_large.Images.SetKeyName(1, StringTable.GetString333());
            this.imageList_erase_large.Images.SetKeyName(2, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(3, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(4, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(5, StringTable.GetString335());
            this.imageList_erase_large.Images.SetKeyName(6, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(7, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(8, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(9, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(10, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(11, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(12, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(13, StringTable.GetString334());
            this.imageList_erase_large.Images.SetKeyName(14, StringTable.GetString334());
            // 
            // imageList_copy_medium
            // 
            this.imageList_copy_medium.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_copy_medium.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString336())));
            this.imageList_copy_medium.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_copy_medium.Images.SetKeyName(0, StringTable.GetString337());
            this.imageList_copy_medium.Images.SetKeyName(1, StringTable.GetString338());
            this.imageList_copy_medium.Images.SetKeyName(2, StringTable.GetString339());
            this.imageList_copy_medium.Images.SetKeyName(3, StringTable.GetString340());
            this.imageList_copy_medium.Images.SetKeyName(4, StringTable.GetString341());
            this.imageList_copy_medium.Images.SetKeyName(5, StringTable.GetString342());
            this.imageList_copy_medium.Images.SetKeyName(6, StringTable.GetString343());
            // 
            // imageList_copy_large
            // 
            this.imageList_copy_large.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_copy_large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString344())));
            this.imageList_copy_large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_copy_large.Images.SetKeyName(0, StringTable.GetString345());
            this.imageList_copy_large.Images.SetKeyName(1, StringTable.GetString346());
            this.imageList_copy_large.Images.SetKeyName(2, StringTable.GetString347());
            this.imageList_copy_large.Images.SetKeyName(3, StringTable.GetString348());
            this.imageList_copy_large.Images.SetKeyName(4, StringTable.GetString349());
            this.imageList_copy_large.Images.SetKeyName(5, StringTable.GetString350());
            this.imageList_copy_large.Images.SetKeyName(6, StringTable.GetString351());
            // 
            // imageList_popup_medium
            // 
            this.imageList_popup_medium.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_popup_medium.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString352())));
            this.imageList_popup_medium.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_popup_medium.Images.SetKeyName(0, StringTable.GetString353());
            this.imageList_popup_medium.Images.SetKeyName(1, StringTable.GetString354());
            this.imageList_popup_medium.Images.SetKeyName(2, StringTable.GetString307());
            this.imageList_popup_medium.Images.SetKeyName(3, StringTable.GetString308());
            this.imageList_popup_medium.Images.SetKeyName(4, StringTable.GetString304());
            this.imageList_popup_medium.Images.SetKeyName(5, StringTable.GetString305());
            this.imageList_popup_medium.Images.SetKeyName(6, StringTable.GetString306());
            this.imageList_popup_medium.Images.SetKeyName(7, StringTable.GetString312());
            // 
            // imageList_popup_large
            // 
            this.imageList_popup_large.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_popup_large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString355())));
            this.imageList_popup_large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_popup_large.Images.SetKeyName(0, StringTable.GetString356());
            this.imageList_popup_large.Images.SetKeyName(1, StringTable.GetString357());
            this.imageList_popup_large.Images.SetKeyName(2, StringTable.GetString319());
            this.imageList_popup_large.Images.SetKeyName(3, StringTable.GetString320());
            this.imageList_popup_large.Images.SetKeyName(4, StringTable.GetString316());
            this.imageList_popup_large.Images.SetKeyName(5, StringTable.GetString317());
            this.imageList_popup_large.Images.SetKeyName(6, StringTable.GetString318());
            this.imageList_popup_large.Images.SetKeyName(7, StringTable.GetString324());
            // 
            // imageList_smalls
            // 
            this.imageList_smalls.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_smalls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString358())));
            this.imageList_smalls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_smalls.Images.SetKeyName(0, StringTable.GetString359());
            this.imageList_smalls.Images.SetKeyName(1, StringTable.GetString360());
            this.imageList_smalls.Images.SetKeyName(2, StringTable.GetString361());
            this.imageList_smalls.Images.SetKeyName(3, StringTable.GetString362());
            this.imageList_smalls.Images.SetKeyName(4, StringTable.GetString363());
            this.imageList_smalls.Images.SetKeyName(5, StringTable.GetString364());
            this.imageList_smalls.Images.SetKeyName(6, StringTable.GetString365());
            this.imageList_smalls.Images.SetKeyName(7, StringTable.GetString366());
            this.imageList_smalls.Images.SetKeyName(8, StringTable.GetString367());
            this.imageList_smalls.Images.SetKeyName(9, StringTable.GetString368());
            this.imageList_smalls.Images.SetKeyName(10, StringTable.GetString369());
            // 
            // imageList_copy_small
            // 
            this.imageList_copy_small.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_copy_small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString370())));
            this.imageList_copy_small.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_copy_small.Images.SetKeyName(0, StringTable.GetString371());
            this.imageList_copy_small.Images.SetKeyName(1, StringTable.GetString372());
            this.imageList_copy_small.Images.SetKeyName(2, StringTable.GetString373());
            this.imageList_copy_small.Images.SetKeyName(3, StringTable.GetString374());
            this.imageList_copy_small.Images.SetKeyName(4, StringTable.GetString375());
            this.imageList_copy_small.Images.SetKeyName(5, StringTable.GetString376());
            this.imageList_copy_small.Images.SetKeyName(6, StringTable.GetString377());
            // 
            // imageList_erase_small
            // 
            this.imageList_erase_small.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_erase_small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString378())));
            this.imageList_erase_small.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_erase_small.Images.SetKeyName(0, StringTable.GetString379());
            this.imageList_erase_small.Images.SetKeyName(1, StringTable.GetString380());
            this.imageList_erase_small.Images.SetKeyName(2, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(3, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(4, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(5, StringTable.GetString382());
            this.imageList_erase_small.Images.SetKeyName(6, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(7, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(8, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(9, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(10, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(11, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(12, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(13, StringTable.GetString381());
            this.imageList_erase_small.Images.SetKeyName(14, StringTable.GetString381());
            // 
            // imageList_toolbar_small
            // 
            this.imageList_toolbar_small.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_toolbar_small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString383())));
            this.imageList_toolbar_small.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_toolbar_small.Images.SetKeyName(0, StringTable.GetString316());
            this.imageList_toolbar_small.Images.SetKeyName(1, StringTable.GetString317());
            this.imageList_toolbar_small.Images.SetKeyName(2, StringTable.GetString321());
            this.imageList_toolbar_small.Images.SetKeyName(3, StringTable.GetString346());
            this.imageList_toolbar_small.Images.SetKeyName(4, StringTable.GetString347());
            this.imageList_toolbar_small.Images.SetKeyName(5, StringTable.GetString350());
            this.imageList_toolbar_small.Images.SetKeyName(6, StringTable.GetString324());
            // 
            // imageList_popup_small
            // 
            this.imageList_popup_small.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_popup_small.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString384())));
            this.imageList_popup_small.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_popup_small.Images.SetKeyName(0, StringTable.GetString385());
            this.imageList_popup_small.Images.SetKeyName(1, StringTable.GetString386());
            this.imageList_popup_small.Images.SetKeyName(2, StringTable.GetString364());
            this.imageList_popup_small.Images.SetKeyName(3, StringTable.GetString365());
            this.imageList_popup_small.Images.SetKeyName(4, StringTable.GetString361());
            this.imageList_popup_small.Images.SetKeyName(5, StringTable.GetString362());
            this.imageList_popup_small.Images.SetKeyName(6, StringTable.GetString363());
            this.imageList_popup_small.Images.SetKeyName(7, StringTable.GetString369());
            // 
            // capacity_bar
            // 
            this.capacity_bar.SetSecondLimit(100);
            this.capacity_bar.SetSecondMarkText(StringTable.GetString41());
            this.capacity_bar.SetFirstLimit(88);
            this.capacity_bar.SetFirstMarkText(StringTable.GetString43());
            this.capacity_bar.SetReserved(0);
            this.capacity_bar.SetEndText(StringTable.GetString45());
            this.capacity_bar.SetValue(0);
            this.capacity_bar.SetCapacity(112);
            this.capacity_bar.SetStartText(StringTable.GetString39());
            resources.ApplyResources(this.capacity_bar, StringTable.GetString387());
            this.capacity_bar.Name = StringTable.GetString387();
            // 
            // imageList_files_2
            // 
            this.imageList_files_2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_files_2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString388())));
            this.imageList_files_2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_files_2.Images.SetKeyName(0, StringTable.GetString389());
            this.imageList_files_2.Images.SetKeyName(1, StringTable.GetString390());
            // 
            // imageList_files_3
            // 
            this.imageList_files_3.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_files_3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString391())));
            this.imageList_files_3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_files_3.Images.SetKeyName(0, StringTable.GetString392());
            this.imageList_files_3.Images.SetKeyName(1, StringTable.GetString393());
            // 
            // imageList_files_4
            // 
            this.imageList_files_4.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_files_4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString394())));
            this.imageList_files_4.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_files_4.Images.SetKeyName(0, StringTable.GetString269());
            // 
            // imageList_tree_2
            // 
            this.imageList_tree_2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_tree_2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString395())));
            this.imageList_tree_2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_tree_2.Images.SetKeyName(0, StringTable.GetString396());
            // 
            // FormMain
            // 
            resources.ApplyResources(this, StringTable.GetString23());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.capacity_bar);
            this.Controls.Add(this.label_iso_size);
            this.Controls.Add(this.ts_toolbar);
            this.Controls.Add(this.tab_control);
            this.Controls.Add(this.ms_burn_cancel_button);
            this.Controls.Add(this.label_source_directory);
            this.Controls.Add(this.ms_progress_total);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.ms_progress_file);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.ms_main_menu);
            this.Controls.Add(this.ms_status_bar);
            this.Controls.Add(this.ms_burn_button);
            this.Controls.Add(this.gbox_options);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = StringTable.GetString397();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            if (typeof(Form).GetEvent(StringTable.GetString50()) != null)
            {
                subscribeDpiChanged();
            }
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.gbox_options.ResumeLayout(false);
            this.gbox_options.PerformLayout();
            this.ms_status_bar.ResumeLayout(false);
            this.ms_status_bar.PerformLayout();
            this.ms_main_menu.ResumeLayout(false);
            this.ms_main_menu.PerformLayout();
            this.tab_control.ResumeLayout(false);
            this.tab_files.ResumeLayout(false);
            this.context_menu_files.ResumeLayout(false);
            this.ts_toolbar.ResumeLayout(false);
            this.ts_toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the timer, tooltip, image lists and context menu created in InitializeComponent,
        /// and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbox_options;
        private System.Windows.Forms.Button ms_burn_button;
        private System.Windows.Forms.ComboBox cbox_burning_area_list;
        private System.Windows.Forms.Label label_media_type;
        private System.Windows.Forms.RadioButton radio_dvd_9;
        private System.Windows.Forms.RadioButton radio_dvd_5;
        private System.Windows.Forms.Label label_area_options;
        private System.Windows.Forms.StatusStrip ms_status_bar;
        private System.Windows.Forms.MenuStrip ms_main_menu;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_file;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_burn;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_burn_cancel;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_file;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_exit;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_edit;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_add_files;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_remove_files;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_clear_files;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_settings;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_settings;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_disc;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_erase_cd;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_disc_action;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_help;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_6;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_9;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_8;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_7;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_view;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_view_1;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_view_2;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_tools;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_tools_1;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_tools_2;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_tools_3;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_tools_5;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_edit_extra;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_5;
        private System.Windows.Forms.ProgressBar ms_progress_total;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.ProgressBar ms_progress_file;
        private System.Windows.Forms.RadioButton radio_bd_25;
        private System.Windows.Forms.RadioButton radio_bd_100;
        private System.Windows.Forms.RadioButton radio_bd_50;
        private System.Windows.Forms.Label label_source_directory;
        private System.Windows.Forms.Button btn_refresh_devices;
        private System.Windows.Forms.Label label_device;
        private System.Windows.Forms.ComboBox cbox_device_list;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.OpenFileDialog FileDialogPanel;
        private System.Windows.Forms.Button ms_burn_cancel_button;
        private System.Windows.Forms.TabControl tab_control;
        private System.Windows.Forms.TabPage tab_files;
        /// <summary>
        /// Lists the open virtual folder's subfolders, then its files; each item's Tag holds the
        /// project Id.
        /// </summary>
        private System.Windows.Forms.ListView tab1_imported_file_list;
        private System.Windows.Forms.Button btn_clear_files;
        private System.Windows.Forms.Button btn_remove_files;
        private System.Windows.Forms.Button btn_add_files;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
        private System.Windows.Forms.ToolStripStatusLabel ms_status_message;
        private System.Windows.Forms.ToolStripStatusLabel ms_status_size;
        private System.Windows.Forms.ContextMenuStrip context_menu_files;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_edit;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.ToolStrip ts_toolbar;
        private System.Windows.Forms.ToolStripButton tool_add_files;
        private System.Windows.Forms.ToolStripButton tool_settings;
        private System.Windows.Forms.ToolStripSeparator tool_separator_2;
        private System.Windows.Forms.ToolStripButton tool_license;
        private System.Windows.Forms.ToolStripButton tool_command;
        private System.Windows.Forms.ToolStripButton tool_remove_files;
        private System.Windows.Forms.ToolStripSeparator tool_separator_1;
        private System.Windows.Forms.ToolStripButton tool_action;
        /// <summary>
        /// Started by handleRequestBurn and stopped by its own tick once the form is idle.
        /// </summary>
        private System.Windows.Forms.Timer timer_main;
        private System.Windows.Forms.ToolStripMenuItem context_add_files;
        private System.Windows.Forms.ToolStripMenuItem context_remove_files;
        private System.Windows.Forms.ToolStripMenuItem context_clear_files;
        /// <summary>
        /// Holds the image file path; shown and defaulted only for the image target.
        /// </summary>
        private System.Windows.Forms.TextBox text_source_directory;
        private System.Windows.Forms.Label label_target_file;
        private System.Windows.Forms.Button source_directory_button;
        private System.Windows.Forms.Label label_target_burner;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        private System.Windows.Forms.Label label_iso_size;
        private System.Windows.Forms.ColumnHeader column_size;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_help_2;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_4;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_11;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_10;
        private System.Windows.Forms.ImageList imageList_toolbar_medium;
        private System.Windows.Forms.ImageList imageList_toolbar_large;
        private System.Windows.Forms.ImageList imageList_mediums;
        private System.Windows.Forms.ImageList imageList_larges;
        private System.Windows.Forms.ImageList imageList_erase_medium;
        private System.Windows.Forms.ImageList imageList_erase_large;
        private System.Windows.Forms.ImageList imageList_copy_medium;
        private System.Windows.Forms.ImageList imageList_copy_large;
        private System.Windows.Forms.ImageList imageList_popup_medium;
        private System.Windows.Forms.ImageList imageList_popup_large;
        private System.Windows.Forms.ImageList imageList_smalls;
        private System.Windows.Forms.ImageList imageList_copy_small;
        private System.Windows.Forms.ImageList imageList_erase_small;
        private System.Windows.Forms.ImageList imageList_toolbar_small;
        private System.Windows.Forms.ImageList imageList_popup_small;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_tools_4;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_help_3;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_help_4;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_12;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_13;
        private System.Windows.Forms.ColumnHeader column_name;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_1;
        /// <summary>
        /// Shows the reserved and total fill in percent; its second limit, 100, is the
        /// over-capacity threshold.
        /// </summary>
        private CapacityBar capacity_bar;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_2;
        private System.Windows.Forms.ToolStripSeparator ms_menu_separator_help_1;
        private System.Windows.Forms.RadioButton radio_cd_700;
        /// <summary>
        /// Shows the project's folders only; node Tags are folder Ids and the root node has none.
        /// </summary>
        private System.Windows.Forms.TreeView treeview_virtual_path;
        private System.Windows.Forms.Button btn_add_folder;
        private System.Windows.Forms.ImageList imageList_files;
        private System.Windows.Forms.ImageList imageList_files_2;
        private System.Windows.Forms.ImageList imageList_files_3;
        private System.Windows.Forms.ImageList imageList_files_4;
        private System.Windows.Forms.ImageList imageList_tree;
        private System.Windows.Forms.ImageList imageList_tree_2;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_add_folder;
        private System.Windows.Forms.ToolStripButton tool_add_folder;
        private System.Windows.Forms.ToolStripMenuItem context_add_folder;
        private System.Windows.Forms.ToolStripMenuItem ms_menu_item_help_3;
    }
}
