/*
 * A Windows Forms window that runs one printer maintenance action at a time over a shared
 * PrinterComm connection. The Action menu only records which action is chosen and relabels the
 * button. buttonDo_Click checks the typed address, disables input, runs the chosen action and then
 * re-enables input. Each action connects first and then calls PrinterComm. Messages that
 * PrinterComm raises through its Info and Error events are appended to the read-only display box.
 * Everything runs on the UI thread, so output is repainted line by line while an action is in
 * progress.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using Bcn3d.Remote;

namespace snoop
{
    public partial class main_snoop : Form
    {
        /// <summary>
        /// The Peripherals menu item maps to updateMarlin. None is never assigned in this class, so
        /// it would reach the default branch of the dispatch and do nothing.
        /// </summary>
        private enum availableActions
        {
            None,
            extractLogs,
            cleanStorage,
            updatePatch,
            updateEmbedded,
            updateMarlin,
            updateMOS,
            updateFeeder
        }

        /// <summary>
        /// One PrinterComm instance serves every action, and each action calls connect on it again
        /// before using it.
        /// </summary>
        private PrinterComm ssh = new PrinterComm();
        /// <summary>
        /// Starts as extractLogs to match the designer, where Extract logs is checked and is also
        /// the button's text.
        /// </summary>
        private availableActions theAction = availableActions.extractLogs;

        public main_snoop()
        {
            InitializeComponent();

            // The handlers are attached after InitializeComponent, so tbDisplay already exists
            // when the first message arrives.
            ssh.Error += new PrinterComm.ErrorHandler(outError);
            ssh.Info += new PrinterComm.InfoHandler(outInfo);
        }

        #region Menu items

        /// <summary>
        /// Every menu handler passes the clicked item as sender, so setAction can check that item
        /// and copy its caption to the button.
        /// </summary>
        private void extractLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.extractLogs);
        }

        private void cleanStorageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.cleanStorage);
        }

        private void updatePatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.updatePatch);
        }
        private void updateEmbeddedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.updateEmbedded);
        }

        private void installPeripheralsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.updateMarlin);
        }

        private void installMOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.updateMOS);
        }

        private void installFeederToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAction(sender as ToolStripMenuItem, availableActions.updateFeeder);
        }

        #endregion



        // Unhide menu items
        private void menuStrip1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The two hidden items toggle only when both Ctrl and Alt are held during the
            // double-click. Available is read because it reports the item's own setting, while
            // Visible reads false whenever the dropdown is closed.
            if( ModifierKeys.HasFlag(Keys.Control))
                if (ModifierKeys.HasFlag(Keys.Alt))
                {
                    updatePatchToolStripMenuItem.Visible = !updatePatchToolStripMenuItem.Available;
                    softwareToolStripMenuItem.Visible = !softwareToolStripMenuItem.Available;
                }
        }



        private void outInfo(PrinterCommEventArgs e)
        {
            tbOut(e.Message);
        }

        private void outError(PrinterCommEventArgs e)
        {
            // A modal warning appears, and the same text is logged to the display with an Error
            // prefix.
            MessageBox.Show(e.Message, "Oi!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tbOut("Error: {0}", e.Message);
        }

        /// <summary>
        /// Appends the message and a newline, then moves the caret to the end and scrolls so the
        /// newest line stays visible. Refresh repaints at once, because the running action blocks
        /// the message loop until it returns.
        /// </summary>
        private void tbOut(string msg)
        {
            tbDisplay.AppendText(msg);
            tbDisplay.AppendText(Environment.NewLine);
            tbDisplay.SelectionStart = tbDisplay.Text.Length;
            tbDisplay.ScrollToCaret();
            tbDisplay.Refresh();
        }

        /// <summary>
        /// The format should hold one {0} placeholder; for example, ("Error: {0}", "timeout")
        /// prints "Error: timeout".
        /// </summary>
        private void tbOut(string format, string msg)
        {
            tbOut(String.Format(format, msg));
        }

        /// <summary>
        /// Unchecks the direct children of the Action menu before checking m, and stores a so the
        /// button knows what to run. For example, choosing Clean storage sets the button text to
        /// "Clean storage".
        /// </summary>
        private void setAction(ToolStripMenuItem m, availableActions a)
        {
            foreach (ToolStripMenuItem d in actionToolStripMenuItem.DropDownItems)
            {
                d.Checked = false;
            }
            theAction = a;
            buttonDo.Text = m.Text;
            m.Checked = true;
        }

        private void enableControls(bool enabled)
        {
            // Shows the wait cursor and blocks input and the button while an action runs.
            Cursor.Current = enabled ? Cursors.Default : Cursors.WaitCursor;
            tbInput.Enabled = enabled;
            buttonDo.Enabled = enabled;
        }

        private void notImplemented()
        {
            MessageBox.Show("Not today!", "Oi!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        private void buttonDo_Click(object sender, EventArgs e)
        {
            // The address is validated before anything else. Invalid text shows a warning and
            // returns focus to the input box, and no action runs.
            if (ssh.checkIP(tbInput.Text))
            {
                enableControls(false);

                switch(theAction)
                {
                    case availableActions.extractLogs: copylogs(); break;
                    case availableActions.updatePatch: notImplemented(); break;
                    case availableActions.cleanStorage: cleanStorage();  break;
                    case availableActions.updateEmbedded: updateEmbedded(); break;
                    case availableActions.updateMarlin: updateMarlin(); break;
                    case availableActions.updateMOS: updateMOS(); break;
                    case availableActions.updateFeeder: updateFeeder(); break;

                    default:
                        break;
                }

                enableControls(true);
            }
            else
            {
                MessageBox.Show("Please enter a valid IP address", "Oi!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbInput.Focus();
                return;
            }

        }

        /// <summary>
        /// Connects, asks PrinterComm to copy the logs, and gets back a local directory path. The
        /// user then picks a .bcn3d file, the directory is zipped into it, and the directory is
        /// removed.
        /// </summary>
        private void copylogs()
        {
            string srcdir = string.Empty;

            tbOut("Connecting to {0}...", tbInput.Text);
            try
            {
                if (ssh.connect(tbInput.Text))
                {
                    srcdir = ssh.copylogs();
                    // An empty path means nothing was copied, so the method stops before the save
                    // dialog.
                    if (srcdir == string.Empty)
                    {
                        tbOut("");
                        return;
                    }
                }
                else
                {
                    tbOut("Can't establish connection!", tbInput.Text);
                    return;
                }
            }
            catch (Exception e)
            {
                tbOut("Copy error: {0}", e.Message);
                return;
            }
            
            saveFileDialog.Filter = "BCN3D log files (*.bcn3d)|*.bcn3d";
            saveFileDialog.Title = "Save log file...";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // ZipFile.CreateFromDirectory throws if the destination exists. The save dialog
                // has already asked before overwriting, so the old file is deleted first.
                if (File.Exists(saveFileDialog.FileName))
                    File.Delete(saveFileDialog.FileName);
                ZipFile.CreateFromDirectory(srcdir, saveFileDialog.FileName);
                tbOut("saving to {0}...", saveFileDialog.FileName);
            }

            // The copied directory is deleted recursively, whether or not the user saved the
            // archive.
            System.IO.Directory.Delete(srcdir, true);
            tbOut("");
            tbOut("Done!");
        }

        /// <summary>
        /// Connects and asks PrinterComm to patch the configuration. Any exception is printed and
        /// the method returns without printing Done.
        /// </summary>
        private void updatePatch()
        {
            tbOut("Connecting to {0}...", tbInput.Text);
            try
            {
                if (ssh.connect(tbInput.Text))
                {
                    tbOut("Patching configuration...");
                    ssh.updatePatch();
                }
            }
            catch (Exception e)
            {
                tbOut(e.Message);
                return;
            }
            tbOut("");

            tbOut("Done!");
        }

       /// <summary>
       /// Connects and asks PrinterComm to clear the printer's download storage. Connection
       /// failures and exceptions are printed and end the method.
       /// </summary>
       private void cleanStorage()
        {
            tbOut("Connecting to {0}...", tbInput.Text);
            try
            {
                if (ssh.connect(tbInput.Text))
                {
                    ssh.cleanDownloadStorage();
                }
                else
                {
                    tbOut("Can't establish connection!", tbInput.Text);
                    return;
                }
            }
            catch (Exception e)
            {
                tbOut("Error: {0}", e.Message);
                return;
            }
           
            tbOut("");

            tbOut("Done!");
        }


        /// <summary>
        /// Returns the chosen path, or an empty string if the dialog is cancelled. The Check flags
        /// make the dialog accept only an existing single file.
        /// </summary>
        private string selectfile(string title, string filter)
        {
            string selectedPath = string.Empty;
            openFileDialog.Title = title;
            openFileDialog.Filter = filter;
            openFileDialog.CheckPathExists = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                selectedPath = openFileDialog.FileName;
            }
            return selectedPath;
        }

        /// <summary>
        /// Shared by the four install wrappers. A cancelled file choice returns before any
        /// connection is made.
        /// </summary>
        private void updateSoftware(string title, string filter, UpdatableSoftware what)
        {
            string selectedPath = selectfile(title, filter);

            if (selectedPath == string.Empty)
            {
                return;
            }
            tbOut("Selected update: {0}", selectedPath);

            tbOut("Connecting to {0}...", tbInput.Text);
            try
            {
                if (ssh.connect(tbInput.Text))
                {
                    tbOut("Updating software...");
                    // what picks the target component, and selectedPath is the local update file.
                    ssh.updateSoftware( what, selectedPath);
                }
            }
            catch (Exception e)
            {
                tbOut(e.Message);
                return;
            }

            tbOut("");

            tbOut("Done!");
        }

        /// <summary>
        /// Each wrapper supplies a dialog title, a "description|pattern" filter and the
        /// UpdatableSoftware target, here a *.swu2 file for Embedded.
        /// </summary>
        private void updateEmbedded()
        {
            // Select file

            updateSoftware("Select a software update...", "Software update files (*.swu2)|*.swu2", UpdatableSoftware.Embedded);

        }

        /// <summary>
        /// Peripherals firmware files go to the UpdatableSoftware.Marlin target.
        /// </summary>
        private void updateMarlin()
        {
            // Select file

            updateSoftware("Select a peripherals update...", "Peripherals firmware files (*.peripherals)|*.peripherals", UpdatableSoftware.Marlin);

        }

        private void updateMOS()
        {
            // Select file

            updateSoftware("Select a MOS update...", "MOS firmware files (*.mos)|*.mos", UpdatableSoftware.MOS);

        }

        private void updateFeeder()
        {
            // Select file

            updateSoftware("Select a FRS update...", "FRS firmware files (*.feeder)|*.feeder", UpdatableSoftware.Feeder);

        }
    }
}
