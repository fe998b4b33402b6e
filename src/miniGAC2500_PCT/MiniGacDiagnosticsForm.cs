/*
 * Runs a diagnostics window for service technicians over a MiniGAC2500 device object that is
 * handed in at construction. Button and combo-box handlers on the UI thread call the device for
 * version, calibration, user-settings, product and error-log data and write the results into
 * read-only boxes, reporting progress in the status strip label and turning it red on failure. A
 * background thread, started when the form is shown, polls switch, accelerometer, load-cell and
 * analog readings for each group box that is enabled, then hands the values to the UI thread with
 * BeginInvoke. The monitoring check boxes steer that thread only through those Enabled flags.
 * Closing the form stops and joins the thread, then powers the cell board down. A static error
 * flag is shared by the version, calibration and user-file handlers and is cleared on a tab
 * change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using COMLIB.MINIGAC2500;

namespace miniGAC2500_PCT
{
    public partial class MiniGacDiagnosticsForm : Form
    {
        /// <summary>
        /// Device object used by every handler and by the background loop; only the one-argument
        /// constructor assigns it.
        /// </summary>
        MiniGAC2500 miniGAC;
        /// <summary>
        /// Static, so every instance of this form shares it. A failing getter sets it true; a
        /// successful version getter or a tab change resets it. The combined version, calibration
        /// and user-file handlers read it to decide whether the status turns red.
        /// </summary>
        static bool hasErrorPreviouslyOccured = false;
        /// <summary>
        /// Polling thread created in the Shown handler. It is null before that and again after
        /// FormClosing has joined it.
        /// </summary>
        Thread diagnosticsThread = null;
        /// <summary>
        /// Loop condition for the polling thread; FormClosing clears it, and the thread leaves
        /// after finishing its current pass.
        /// </summary>
        bool runDiagnosticsBackgoundProcess = true;
        /// <summary>
        /// Checked on each pass; while it is true the loop keeps sleeping but makes no device
        /// calls.
        /// </summary>
        bool pauseDiagnosticsBackgoundProcess = false;
        /// <summary>
        /// A product name equal to this text marks a slot with no product, and the language handler
        /// leaves such slots out of the product list.
        /// </summary>
        private string NAME_EMPTY = "<empty>"; // c.f. MiniGAC::NAME_EMPTY

        /// <summary>
        /// Constructors
        /// </summary>
        public MiniGacDiagnosticsForm()
        {
            // Builds the controls only; miniGAC stays null with this constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the passed device reference for all later calls; nothing in this form creates or
        /// disposes the device.
        /// </summary>
        public MiniGacDiagnosticsForm(MiniGAC2500 passedMiniGac)
        {
            InitializeComponent();
            miniGAC = passedMiniGac;
        }

        /// <summary>
        /// Display any exceptions that occurred
        /// </summary>
        /// <param name="ex"></param>
        private void HandleException(System.Exception ex)
        {
            // Shows only the exception's message in a modal box, with no stack trace or inner
            // exception. The background loop's catch calls it too.
            MessageBox.Show(ex.Message, "Exception Caught", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Start-up of background process
        /// </summary>
        private void MiniGacDiagnosticsForm_Shown(object sender, EventArgs e)
        {
            // Start background process for updating switch, accel, analog and load-cell data.
            diagnosticsThread = new Thread(diagnosticsBackGroundProcess);
            // The name makes this thread easy to pick out in a debugger's thread list.
            diagnosticsThread.Name = "MiniGacDiagnosticsForm_BackgroundProcess";
            // Starting here means the window handle already exists when the loop first calls
            // BeginInvoke, which needs one.
            diagnosticsThread.Start();
        }

        /// <summary>
        /// Background process to update switch, accel, analog and load-cell data.
        /// </summary>
        private void diagnosticsBackGroundProcess()
        {
            // We only keep looping while the thread is in the Running state (ThreadState::Running).
            while (runDiagnosticsBackgoundProcess && (diagnosticsThread.ThreadState == System.Threading.ThreadState.Running))
            {
                // No Update if form closing or pause condition.
                if ((miniGAC.IsConnected) && (!pauseDiagnosticsBackgoundProcess))
                {
                    // One pass reads every enabled group from the device on this thread, then
                    // posts a single UI update carrying those values.
                    try
                    {
                        // These defaults stand for groups that are switched off; the UI closure
                        // skips those groups, so the defaults are never displayed.
                        SwitchStatus switchStatus = new SwitchStatus();
                        AccelData accelData = new AccelData();
                        LoadCellData loadCellData = new LoadCellData();
                        double voltage = 0;
                        double rawCellTemp = 0;
                        double rawUnitTemp = 0;
                        double normalizedCellTemp = 0;
                        double normalizedUnitTemp = 0;

                        // The Enabled flag of each group is the only signal the check boxes give
                        // this loop, so a group's device call happens only while its box is
                        // checked.
                        if (groupBoxSwitchStatus.Enabled)
                        {
                            switchStatus = miniGAC.GetSwitchStatus();
                        }

                        // Get Accelerometer Data
                        if (groupBoxAccelerometer.Enabled)
                        {
                            accelData = miniGAC.GetAccelerometerData();
                        }

                        // Get load-cell data
                        if (groupBoxLoadCell.Enabled)
                        {
                            loadCellData = miniGAC.GetLoadCellData();
                        }

                        // Get Analog
                        if (groupBoxAnalogValues.Enabled)
                        {
                            // Five device calls run one after another on each pass. Both the cell
                            // and unit channels are read raw and normalized, and each pair is
                            // shown as "raw (normalized)".
                            voltage = miniGAC.GetAnalogValue(AnalogChan.BatteryVoltage);
                            rawCellTemp = miniGAC.GetRawTemperature(TemperatureChan.Cell);
                            normalizedCellTemp = miniGAC.GetNormalizedTemperature(TemperatureChan.Cell);
                            rawUnitTemp = miniGAC.GetRawTemperature(TemperatureChan.Unit);
                            normalizedUnitTemp = miniGAC.GetNormalizedTemperature(TemperatureChan.Unit);
                        }

                        // BeginInvoke queues the closure on the UI thread and returns at once, so
                        // the loop never waits for painting. The closure captures this pass's
                        // local values.
                        this.BeginInvoke((MethodInvoker)(() =>
                        {
                            // Enabled is tested again on the UI thread, so a group that was
                            // unchecked after its data was read is not redrawn.
                            if (groupBoxSwitchStatus.Enabled)
                            {
                                checkBoxUpPressed.Checked = switchStatus.UpPressed;
                                checkBoxDownPressed.Checked = switchStatus.DownPressed;
                                checkBoxEnterPressed.Checked = switchStatus.EnterPressed;
                                checkBoxHomePressed.Checked = switchStatus.HomePressed;
                            }

                            // Display Accelerometer Data
                            if (groupBoxAccelerometer.Enabled)
                            {
                                labelAccelX.Text = string.Format("{0}", accelData.X);
                                labelAccelY.Text = string.Format("{0}", accelData.Y);
                                labelAccelZ.Text = string.Format("{0}", accelData.Z);
                            }

                            // Display the load-cell data
                            if (groupBoxLoadCell.Enabled)
                            {
                                labelLoadCellIn.Text = string.Format("{0}", loadCellData.LoadCellIn);
                                labelLoadCellOut.Text = string.Format("{0}", loadCellData.LoadCellOut);
                                // Both values are converted to double before dividing: 500 out
                                // over 1000 in gives "0.500". A LoadCellIn of 0 yields infinity or
                                // NaN text rather than an exception.
                                labelLoadCellRatio.Text = string.Format("{0:0.000}", (double)(loadCellData.LoadCellOut) / (double)(loadCellData.LoadCellIn));
                                // This status text is written on every pass while the group is on.
                                // If analog is also on, the analog message wins because it is set
                                // later in the same closure.
                                toolStripStatusLabelDiagnostics.Text = "Load-cell data collected.";
                            }

                            // Display Analog
                            if (groupBoxAnalogValues.Enabled)
                            {
                                labelBatteryVoltage.Text = string.Format("{0:0.00}", voltage);
                                // Example: raw 25.04 and normalized 23.96 display as "25.0
                                // (24.0)".
                                labelCellTemp.Text = string.Format("{0:0.0} ({1:0.0})", rawCellTemp, normalizedCellTemp);
                                labelUnitTemp.Text = string.Format("{0:0.0} ({1:0.0})", rawUnitTemp, normalizedUnitTemp);
                                toolStripStatusLabelDiagnostics.Text = "Analog data collected.";
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        // We sometimes get this exception when the form is closing and miniGAC is cleaned up in the background. 
                        // Just eat it.
                        if (!(ex is System.NullReferenceException))
                            HandleException(ex);
                    }
                }

                // Finally, always yield a little time to other async threads...
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Shut-down of background process
        /// </summary>
        private void MiniGacDiagnosticsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null when the form closes before Shown has run.
            if (diagnosticsThread != null)
            {
                // Stop background process for updating switch, accel, analog and load-cell data.
                runDiagnosticsBackgoundProcess = false;
                // Join blocks the UI thread until the loop finishes its current pass, including
                // any device call in progress and up to the 10 ms sleep.
                diagnosticsThread.Join();
                diagnosticsThread = null;
            }

            // Ensure cell-board is powered down, in case we just left it powered up for load-cell and/or analog data collection.
            miniGAC.SetCellPowerState(false);
        }

        // Clear sticky red labels on diagnostics form when new tab is selected...
        private void tabControlDiagnostics_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the shared flag here means a later calibration or user-file fetch starts
            // without an older failure counted against it.
            hasErrorPreviouslyOccured = false;
            // Color.Empty returns the status label to its default back color.
            toolStripStatusLabelDiagnostics.BackColor = Color.Empty;
        }

        /// <summary>
        /// Reads the as-manufactured part and serial numbers. The all-version handler also calls
        /// this method directly.
        /// </summary>
        private void buttonGetModelInfo_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Getting A/M version info...";
                textBoxAsManufacturedPartNumber.Text = "";
                textBoxAsManufacturedSerial.Text = "";
                // DoEvents repaints the cleared boxes and the status text before the blocking
                // device reads.
                Application.DoEvents();

                // If this first read throws, the second is skipped and the serial box stays blank.
                textBoxAsManufacturedPartNumber.Text = miniGAC.GetAsManufacturedPartNmber();
                textBoxAsManufacturedSerial.Text = miniGAC.GetAsManufacturedSerialNmber();

                toolStripStatusLabelDiagnostics.Text = "A/M info received";
                // Each version getter overwrites the shared flag with its own outcome.
                // buttonGetAllVersionInfo_Click reads the flag after each of the three getters.
                hasErrorPreviouslyOccured = false;
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error getting A/M version info";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                hasErrorPreviouslyOccured = true;
                HandleException(ex);
            }
        }

        /// <summary>
        /// Fills five boxes for the main board: two firmware strings, then the board part number,
        /// revision and serial. The first call that throws leaves its box and every later box
        /// empty.
        /// </summary>
        private void buttonGetMainCbaInfo_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Getting Main board version info...";
                textBoxMainSwPartNumber.Text = "";
                textBoxMainSwVersion.Text = "";
                textBoxMainCbaPartNumber.Text = "";
                textBoxMainCbaVersion.Text = "";
                textBoxMainCbaSerial.Text = "";
                Application.DoEvents();

                textBoxMainSwPartNumber.Text = miniGAC.GetFirmwareInfo(FirmwareInfo.DigitalBoardSoftwarePartNumber);
                textBoxMainSwVersion.Text = miniGAC.GetFirmwareInfo(FirmwareInfo.DigitalBoardSoftwareVersion);
                // The part number and serial number are formatted with ToString before display.
                textBoxMainCbaPartNumber.Text = miniGAC.GetDigitalBoardPartNumber().ToString();
                textBoxMainCbaVersion.Text = miniGAC.GetDigitalBoardRevision();
                textBoxMainCbaSerial.Text = miniGAC.GetDigitalBoardSerialNumber().ToString();

                toolStripStatusLabelDiagnostics.Text = "Main board info received";
                hasErrorPreviouslyOccured = false;
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error getting Main board version info";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                hasErrorPreviouslyOccured = true;
                HandleException(ex);
            }
        }

        /// <summary>
        /// Runs the same sequence as the main-board handler, using the cell board's firmware and
        /// board queries.
        /// </summary>
        private void buttonGetCellCbaInfo_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Getting Cell board version info...";
                textBoxCellSwPartNumber.Text = "";
                textBoxCellSwVersion.Text = "";
                textBoxCellCbaPartNumber.Text = "";
                textBoxCellCbaVersion.Text = "";
                textBoxCellCbaSerial.Text = "";
                Application.DoEvents();

                textBoxCellSwPartNumber.Text = miniGAC.GetFirmwareInfo(FirmwareInfo.CellBoardSoftwarePartNumber);
                textBoxCellSwVersion.Text = miniGAC.GetFirmwareInfo(FirmwareInfo.CellBoardSoftwareVersion);
                textBoxCellCbaPartNumber.Text = miniGAC.GetCellBoardPartNumber().ToString();
                textBoxCellCbaVersion.Text = miniGAC.GetCellBoardRevision();
                textBoxCellCbaSerial.Text = miniGAC.GetCellBoardSerialNumber().ToString();

                toolStripStatusLabelDiagnostics.Text = "Cell board info received";
                hasErrorPreviouslyOccured = false;
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error getting Cell board version info";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                hasErrorPreviouslyOccured = true;
                HandleException(ex);
            }
        }

        /// <summary>
        /// Reads all three version groups in one click by calling the three single-group handlers
        /// with the same sender and arguments.
        /// </summary>
        private void buttonGetAllVersionInfo_Click(object sender, EventArgs e)
        {
            // Yellow marks work in progress; the summary below replaces it with red or the default
            // color.
            toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Yellow;
            // Cursor.Current changes the cursor immediately, and UseWaitCursor keeps the wait
            // cursor on the application's windows until it is cleared at the end.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            textBoxAsManufacturedPartNumber.Text = "";
            textBoxAsManufacturedSerial.Text = "";
            textBoxMainSwPartNumber.Text = "";
            textBoxMainSwVersion.Text = "";
            textBoxMainCbaPartNumber.Text = "";
            textBoxMainCbaVersion.Text = "";
            textBoxMainCbaSerial.Text = "";
            textBoxCellSwPartNumber.Text = "";
            textBoxCellSwVersion.Text = "";
            textBoxCellCbaPartNumber.Text = "";
            textBoxCellCbaVersion.Text = "";
            textBoxCellCbaSerial.Text = "";
            Application.DoEvents();

            // The three handlers run one after another on the UI thread. Each sets its own status
            // text and may show its own error box, and the summary below overwrites the last of
            // them. Each also overwrites the shared flag, so its outcome is collected after each.
            buttonGetModelInfo_Click(sender, e);
            bool versionInfoError = hasErrorPreviouslyOccured;
            buttonGetMainCbaInfo_Click(sender, e);
            versionInfoError |= hasErrorPreviouslyOccured;
            buttonGetCellCbaInfo_Click(sender, e);
            // Example: the model read fails, so the flag is true and versionInfoError becomes
            // true. The main read succeeds, so the flag is false but versionInfoError stays true.
            // The cell read succeeds, so the flag is false, and OR-ing gives true, which produces
            // the red summary.
            hasErrorPreviouslyOccured |= versionInfoError;

            if (hasErrorPreviouslyOccured)
            {
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                toolStripStatusLabelDiagnostics.Text = "Error while collecting version info.";
            }
            else
            {
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Empty;
                toolStripStatusLabelDiagnostics.Text = "All version info collected.";
            }

            // Restored on both paths. None of the three called handlers lets a device exception
            // escape, so these lines are reached.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Fetches three calibration files into three boxes. Each fetch has its own try, so one
        /// failing file does not stop the others from loading.
        /// </summary>
        private void buttonViewNormalizationData_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Yellow;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                //Clear all machine calibration contexts before execution..
                textBoxNormalization.Text = "";
                textBoxMachineCorrections.Text = "";
                textBoxCellModelParameters.Text = "";
                Application.DoEvents();

                #region "Mach-Cal Setup"
                try
                {
                    //Normalization Settings...
                    textBoxNormalization.Text = "";
                    toolStripStatusLabelDiagnostics.Text = "Getting normalization file...";
                    Application.DoEvents();

                    // The returned file text is shown as is in the multiline box.
                    textBoxNormalization.Text = miniGAC.GetNormalizationFile();
                    toolStripStatusLabelDiagnostics.Text = "Normalization file received";
                }
                catch (Exception ex)
                {
                    toolStripStatusLabelDiagnostics.Text = "Error getting normalization file.";
                    // A failure sets the shared flag but not the back color; the finally block
                    // turns the status red.
                    hasErrorPreviouslyOccured = true;
                    HandleException(ex);
                }

                try
                {
                    //Machine Calibration Settings
                    toolStripStatusLabelDiagnostics.Text = "Getting machine corrections file...";
                    Application.DoEvents();

                    textBoxMachineCorrections.Text = miniGAC.GetMachineCorrectionsFile();
                    toolStripStatusLabelDiagnostics.Text = "Machine corrections file received";
                }
                catch (Exception ex)
                {
                    toolStripStatusLabelDiagnostics.Text = "Error getting machine corrections file.";
                    hasErrorPreviouslyOccured = true;
                    HandleException(ex);
                }

                try
                {
                    //Cell Model Parameters
                    toolStripStatusLabelDiagnostics.Text = "Getting cell model parameters file...";
                    Application.DoEvents();

                    textBoxCellModelParameters.Text = miniGAC.GetCellModelParametersFile();
                    toolStripStatusLabelDiagnostics.Text = "Cell model parameters file received";
                }
                catch (Exception ex)
                {
                    toolStripStatusLabelDiagnostics.Text = "Error getting cell model parameters file.";
                    hasErrorPreviouslyOccured = true;
                    HandleException(ex);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Reached only by exceptions thrown outside the three inner tries, such as in the
                // setup lines.
                toolStripStatusLabelDiagnostics.Text = "Error getting factory calibration data.";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                hasErrorPreviouslyOccured = true;
                HandleException(ex);
            }
            finally
            {
                // The flag is not cleared when this handler starts. An earlier failure still on
                // it, which only a tab change or a successful version getter clears, also turns
                // the status red and suppresses the success text.
                if (hasErrorPreviouslyOccured)
                {
                    toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Empty;
                    // On success, the last per-file message is replaced with this summary. On
                    // failure, the last per-file message stays visible.
                    toolStripStatusLabelDiagnostics.Text = "Successfully collected all factory calibration data.";
                }
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Application.UseWaitCursor = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads the current backlight state and writes its inverse, so two clicks restore the
        /// starting state. A failed read skips the write.
        /// </summary>
        private void buttonToggleBacklight_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Toggling backlight...";
                Application.DoEvents();

                bool state = !miniGAC.GetBacklight();

                miniGAC.SetBacklight(state);

                // The status and label show the state that was requested, not a fresh read-back
                // from the device.
                toolStripStatusLabelDiagnostics.Text = state ? "Backlight turned ON" : "Backlight turned OFF";

                // ...no sync needed, we are running in the foreground.
                if (state)
                {
                    labelBacklightState.Text = "ON";
                    labelBacklightState.ForeColor = Color.LimeGreen;
                }
                else
                {
                    labelBacklightState.Text = "OFF";
                    labelBacklightState.ForeColor = Color.Empty;
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error toggling backlight";
                HandleException(ex);
            }
        }

        /// <summary>
        /// The list is cleared before the device read, so a failed read leaves it empty.
        /// </summary>
        private void buttonGetErrorCodeLog_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Getting error code log...";
                Application.DoEvents();

                // First clear the list...
                listBoxErrorCodes.Items.Clear();

                ErrorCode[] ecodes = miniGAC.GetErrorCodeLog();
                // Example: a log of [E1, NONE, E2, NONE] lists E1 and E2. A log of all NONE lists
                // a single entry, the name of ERROR_CODE_NONE, so an empty log still shows one
                // line.
                for (int i = 0; i < ecodes.Length; ++i)
                {
                    // Always list the first entry; skip the 'None's returned for empty slots..
                    if(i==0 || ecodes[i] != ErrorCode.ERROR_CODE_NONE)
                        listBoxErrorCodes.Items.Add(ecodes[i].ToString());
                }

                toolStripStatusLabelDiagnostics.Text = "Error code log received";
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error getting error code log";
                HandleException(ex);
            }
        }

        /// <summary>
        /// Clears only the log on the device; the list box keeps the old entries until the next
        /// Get.
        /// </summary>
        private void buttonClearErrorCodeLog_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Clearing error code log...";
                Application.DoEvents();

                // Clear the log on the device...
                miniGAC.ClearErrorCodeLog();

                toolStripStatusLabelDiagnostics.Text = "Error code log cleared";
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error clearing error code log";
                HandleException(ex);
            }
        }

        /// <summary>
        /// The polling loop reads this Enabled flag, so checking the box starts switch reads on the
        /// loop's next pass.
        /// </summary>
        private void checkBoxSwitchStatus_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxSwitchStatus.Enabled = checkBoxSwitchStatus.Checked;
        }

        /// <summary>
        /// Same rule as for the switch group: the accelerometer is read only while this box is
        /// checked.
        /// </summary>
        private void checkBoxAccelerometer_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxAccelerometer.Enabled = checkBoxAccelerometer.Checked;
        }

        /// <summary>
        /// The group is disabled first, so the polling loop issues no new load-cell reads before
        /// the power and abort steps below run.
        /// </summary>
        private void checkBoxLoadCell_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLoadCell.Enabled = checkBoxLoadCell.Checked;

            // When both monitoring boxes are now off, this call powers the cell board down.
            updateBatteryUsageWarningState();

            // Tell user what is happening...
            if (checkBoxLoadCell.Checked)
            {
                // Checking makes no device call here; the polling loop starts load-cell reads on
                // its next pass.
                toolStripStatusLabelDiagnostics.Text = "Please wait... Powering up cell-board and collecting load-cell data...";
            }
            else
            {
                miniGAC.AbortLoadCellDataCollection = true; // Trip abort flag to exit data wait loop early
                toolStripStatusLabelDiagnostics.Text = "Powered down the cell-board.";
            }
        }

        /// <summary>
        /// Mirrors the load-cell handler for the analog group and its own abort flag.
        /// </summary>
        private void checkBoxAnalogValues_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxAnalogValues.Enabled = checkBoxAnalogValues.Checked;

            updateBatteryUsageWarningState();

            // Tell user what is happening...
            if (checkBoxAnalogValues.Checked)
            {
                toolStripStatusLabelDiagnostics.Text = "Please wait... Powering up cell-board and collecting analog data...";
            }
            else
            {
                miniGAC.AbortAnalogDataCollection = true; // Trip abort flag to exit data wait loop early
                toolStripStatusLabelDiagnostics.Text = "Powered down the cell-board.";
            }
        }

        /// <summary>
        /// Shared by both high-drain monitors. It keeps the cell board powered down whenever
        /// neither load-cell nor analog collection is checked.
        /// </summary>
        private void updateBatteryUsageWarningState()
        {
            bool highBatteryUsage = checkBoxLoadCell.Checked || checkBoxAnalogValues.Checked;

            if (highBatteryUsage)
            {
                // Only the label's color changes; this method neither shows nor hides the warning
                // labels.
                labelMiscWarning.ForeColor = Color.Red;
            }
            else
            {
                labelMiscWarning.ForeColor = Color.Empty;
                // Cell-board power is not needed when neither load-cell nor analog data is collected...
                miniGAC.SetCellPowerState(false);
            }
        }

        /// <summary>
        /// Setting each box to unchecked runs its CheckedChanged handler only if the value actually
        /// changes. That handler disables the group, trips the abort flag and powers the board
        /// down. The explicit call below then powers down even when both boxes were already off.
        /// </summary>
        private void buttonCellBoardPowerDown_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.Text = "Powering down the cell-board...";
                Application.DoEvents();

                // Turn off all background data collection before pulling power...
                checkBoxLoadCell.Checked = false;
                checkBoxAnalogValues.Checked = false;

                // Pull power on cell-board...
                miniGAC.SetCellPowerState(false);
                // The state is read back from the device, so the status reports the board's actual
                // state rather than the request.
                bool state = miniGAC.GetCellPowerState();

                toolStripStatusLabelDiagnostics.Text = state ? "Cell-board powered ON" : "Cell-board powered OFF";
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error powering down the cell-board.";
                HandleException(ex);
            }
        }

        /// <summary>
        /// Clears both boxes, repaints, then pauses 250 ms on the UI thread so the blank boxes stay
        /// on screen before the values are written again.
        /// </summary>
        private void buttonDiagnosticsGetNumberSupportedLanguagesProducts_Click(object sender, EventArgs e)
        {
            textBoxNumLanguagesSupported.Text = "";
            textBoxNumProductsSupported.Text = "";
            Application.DoEvents();

            Thread.Sleep(250);

            // Both counts come from the same MaxNumberLanguagesAndProductsSupported member, which
            // is read once for each box.
            textBoxNumLanguagesSupported.Text = System.Convert.ToString(miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages);
            textBoxNumProductsSupported.Text = System.Convert.ToString(miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang);
        }
        
        /// <summary>
        /// Wired to the page's Enter event, so the counts refresh each time focus enters the Device
        /// Capabilities page.
        /// </summary>
        private void tabDiagnosticsDeviceCapabilities_Selected(object sender, EventArgs e)
        {
            textBoxNumLanguagesSupported.Text = System.Convert.ToString(miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages);
            textBoxNumProductsSupported.Text = System.Convert.ToString(miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang);
        }

        /// <summary>
        /// This is also wired to Enter, so it runs each time focus enters the Product Data page;
        /// the installed languages are listed the first time only, so that a position keeps
        /// naming its language.
        /// </summary>
        private void tabDiagnosticsProductData_Selected(object sender, EventArgs e)
        {
            if (comboBoxDiagnosticsProductData_InstalledLanguages.Items.Count > 0)
            {
                return;
            }

            // Update the list of installed languages..
            for (uint i=0; i < miniGAC.LanguageList.Length; i++)
            {
                // Entries with a negative language index are skipped. Each listed entry reads
                // "number: name", for example "2: French", which the later handlers parse back
                // into a number.
                if (miniGAC.LanguageList[i].languageIndex >= 0)
                {
                    string language = miniGAC.LanguageList[i].languageIndex + ": " + miniGAC.LanguageList[i].name;
                    comboBoxDiagnosticsProductData_InstalledLanguages.Items.Add(language);
                }
            }

            // The selection has no context until user clicks "Get Product Data" button.
            comboBoxDiagnosticsProductData_InstalledLanguages.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the product list for the chosen language and re-enables Get only after the
        /// rebuild succeeds. Save stays off until product data has been fetched.
        /// </summary>
        private void comboBoxDiagnosticsProductData_InstalledLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Update the toolstrip...
                toolStripStatusLabelDiagnostics.Text = "Building product index list... Please wait...";

                // Notify user of background process and do it. :)
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Yellow;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                // Reset all contexts from selection of language.
                comboBoxDiagnosticsProductData_ProductIndexes.Items.Clear();
                buttonDiagnosticsProductData_GetProductData.Enabled = false;
                buttonDiagnosticsProductData_SaveProductData.Enabled = false;
                Application.DoEvents();
                
                // Set current language selection; the entry starts with its language number, as
                // languages with a negative index are not listed.
                int languageIndex = int.Parse(comboBoxDiagnosticsProductData_InstalledLanguages.Text.Split(':')[0]);

                // Use product names to validate product is installed
                for (uint i = 0; i < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; i++)
                {
                    // Example: with four slots named "A", "<empty>", "B" and "<empty>", the list
                    // becomes "0: A" and "2: B", so each entry keeps its device slot number.
                    string productName = miniGAC.ProductList[languageIndex, i].name;
                    
                    // Don't list "<empty>" products - they are not installed...
                    if (!(productName.Equals(NAME_EMPTY)))
                    {
                        string productIndex = i + ": " + productName;
                        comboBoxDiagnosticsProductData_ProductIndexes.Items.Add(productIndex);
                    }
                }

                comboBoxDiagnosticsProductData_ProductIndexes.Refresh();

                comboBoxDiagnosticsProductData_ProductIndexes.Enabled = true;

                // Update the toolstrip...
                toolStripStatusLabelDiagnostics.Text = "Build of product index list is complete.";

                // Set UI context: Ready for get product data (not waiting); a language and product must be selected...
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Empty;
                buttonDiagnosticsProductData_GetProductData.Enabled = true;
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error occurred while building product list.";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                HandleException(ex);
            }
            finally
            {
                // Runs after success and after failure alike.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Application.UseWaitCursor = false;
            Application.DoEvents();
            }
        }

        /// <summary>
        /// Parses both combo entries back into numbers and fetches that product's file. Save is
        /// enabled only after a successful fetch.
        /// </summary>
        private void buttonDiagnosticsProductData_GetProductData_Click(object sender, EventArgs e)
        {
            try
            {
                // Notify user of background process and do it. :)
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Yellow;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                // Clear all previous product context...
                textBoxDiagnosticsProductData_ProductDataView.Text = "";
                buttonDiagnosticsProductData_SaveProductData.Enabled = false;
                
                // Update the toolstrip...
                toolStripStatusLabelDiagnostics.Text = "Getting product data... Please wait...";
                Application.DoEvents();

                // Get product file content
                // Both entries start with their device numbers, as empty slots are not listed. With
                // no product selected the parse fails and nothing is requested.
                int languageIndex = int.Parse(comboBoxDiagnosticsProductData_InstalledLanguages.Text.Split(':')[0]);
                int productIndex = int.Parse(comboBoxDiagnosticsProductData_ProductIndexes.Text.Split(':')[0]);
                // Both indexes are narrowed to byte for the device call.
                textBoxDiagnosticsProductData_ProductDataView.Text = miniGAC.GetProductFile((byte)languageIndex, (byte)productIndex);

                // Reset the UI context for a new product...
                toolStripStatusLabelDiagnostics.Text = "Product data received.";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Empty;

                // Restore cursors...
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Application.UseWaitCursor = false;

                // Get Save Product Data button enabled...
                buttonDiagnosticsProductData_SaveProductData.Enabled = true;
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error occurred while getting product data.";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;

                // Restore cursors...
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Application.UseWaitCursor = false;
                HandleException(ex);
            }
        }

        /// <summary>
        /// Shows a notice, then writes the displayed product text unchanged to a file the user
        /// picks.
        /// </summary>
        private void buttonDiagnosticsProductData_SaveProductData_Click(object sender, EventArgs e)
        {
            // User-warning dialog. Important so product upload facility can't use it and so can Service...
            MessageBox.Show("NOTE: THIS DATA IS INTENDED FOR QUALIFIED SERVICE TECHNICIANS ONLY.\nProduct data is stored to a text file and made available only for reference.\n\nThis file format is NOT in the FentaLor miniGAC2500 calibration file format and can NOT be uploaded to the miniGAC2500 as a product-calibration file.",
                            "miniGAC2500 Product Updater - Save Product Data", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            // A new dialog is created for each click.
            SaveFileDialog dlg = new SaveFileDialog();

            // Create UI context...
            dlg.Title = "Save Product Data to Text File";
            dlg.Filter = "Text Files (*.txt)|*.txt";
            dlg.FileName = "ProductDataOutput.txt";
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            dlg.RestoreDirectory = true;

            // Save as text file...
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // WriteAllText creates the file or overwrites an existing one. On failure the
                    // error is shown and the method returns before the status update.
                    System.IO.File.WriteAllText(dlg.FileName, textBoxDiagnosticsProductData_ProductDataView.Text);
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                    return;
                }
            }
                
            // Update toolstrip...
            toolStripStatusLabelDiagnostics.Text = "Product data was saved to text file.";
        }

        /// <summary>
        /// Follows the same structure as the calibration handler, for the single user-settings
        /// file.
        /// </summary>
        private void buttonGetUserFile_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Yellow;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                //Clear the user settings context before execution..
                textBoxUserFile.Text = "";
                Application.DoEvents();

                #region "User Settings"
                try
                {
                    //User file settings...
                    textBoxUserFile.Text = "";
                    toolStripStatusLabelDiagnostics.Text = "Getting user settings...";
                    Application.DoEvents();

                    textBoxUserFile.Text = miniGAC.GetUserFile();
                    toolStripStatusLabelDiagnostics.Text = "User settings received.";
                }
                catch (Exception ex)
                {
                    toolStripStatusLabelDiagnostics.Text = "Error getting user settings file.";
                    hasErrorPreviouslyOccured = true;
                    HandleException(ex);
                }
                #endregion
            }
            catch (Exception ex)
            {
                toolStripStatusLabelDiagnostics.Text = "Error getting user settings file.";
                toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                hasErrorPreviouslyOccured = true;
                HandleException(ex);
            }
            finally
            {
                // As in the calibration handler, the shared flag is not cleared first, so an
                // earlier failure still on it also leaves the status red without the success text.
                if (hasErrorPreviouslyOccured)
                {
                    toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    toolStripStatusLabelDiagnostics.BackColor = System.Drawing.Color.Empty;
                    toolStripStatusLabelDiagnostics.Text = "Successfully collected user settings.";
                }
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Application.UseWaitCursor = false;
                Application.DoEvents();
            }
        }
    }
}
