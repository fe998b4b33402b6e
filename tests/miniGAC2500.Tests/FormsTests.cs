/*
 * Drives the program's main window, bias editor and diagnostics window against the shared
 * SimulatedInstrument, by setting controls and calling their event handlers by name through
 * TestSupport. Every test builds a connected main window, and some first seed or delete files on
 * the device so the lists start from a known catalogue. The windows are closed in finally. Tests
 * that unplug the simulator or delete a language put it back afterwards, because the instrument is
 * one shared instance that later tests also use.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COMLIB.MINIGAC2500;
using HidLibrary;
using miniGAC2500_PCT;
using Xunit;

namespace miniGAC2500.Tests
{
    /// <summary>
    /// The program's windows, driven through their own handlers against the simulated instrument.
    /// </summary>
    public class FormsTests
    {
        [Fact]
        public void MainWindowConnectsAndWaitsForTheInstrumentToReturn()
        {
            Form form = TestSupport.ConnectedMainWindow();
            ToolStripStatusLabel status = TestSupport.Get<ToolStripStatusLabel>(form, "statusLabel");
            ToolStripStatusLabel connection = TestSupport.Get<ToolStripStatusLabel>(form, "connectionLabel");
            try
            {
                Assert.Equal("USB", connection.Text);
                Assert.Equal(Color.LimeGreen, connection.BackColor);

                // Unplugging the simulator makes the window report the lost link on its own, so
                // the test polls until the status text changes rather than reading it at once.
                SimulatedInstrument.Instance.PluggedIn = false;
                TestSupport.WaitFor(() => status.Text == "Waiting for USB connection...");
                Assert.Equal(Color.Red, connection.BackColor);

                // On reconnection the window reloads the catalogue, so the product-list message
                // shows that the reload finished, not just that the link returned.
                SimulatedInstrument.Instance.PluggedIn = true;
                TestSupport.WaitFor(() => status.Text == "Product list updated.");
                Assert.Equal(Color.LimeGreen, connection.BackColor);
            }
            finally
            {
                // Plugs the instrument back in even if an assertion failed, so the next test finds
                // a device.
                SimulatedInstrument.Instance.PluggedIn = true;
                form.Close();
            }
        }

        [Fact]
        public void RefreshListsLanguagesAndProductsWithIssueDates()
        {
            // Puts "Wheat" in language 0, slot 0. Deleting slot 1 afterwards gives the tree an
            // empty slot to show.
            TestSupport.Install("Wheat", "2017-05-01", 0, 0);
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                device.DeleteProductFile(0, 1);
            }
            Form form = TestSupport.ConnectedMainWindow();
            try
            {
                TestSupport.Click(form, "buttonRefreshTreeView_Click");
                TreeView tree = TestSupport.Get<TreeView>(form, "treeViewProducts");
                Assert.Equal("0: English", tree.Nodes[0].Text);
                // Each product node shows its slot, its name and its issue date in parentheses. An
                // emptied slot shows "<empty>". The assertion also requires exactly these two
                // children.
                Assert.Equal(new[] { "0: Wheat  (2017-05-01)", "1: <empty>" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("1: Español", tree.Nodes[1].Text);
                // Only the two installed languages appear as nodes, although the device has eight
                // language slots.
                Assert.Equal(2, tree.Nodes.Count);

                TestSupport.Click(form, "buttonCollapseProductList_Click");
                Assert.False(tree.Nodes[0].IsExpanded);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ChosenLanguageIsTheDevicesPastAnUnnamedOne()
        {
            // Rye goes to language 1. English is kept and then deleted, so language 0 has no name.
            TestSupport.Install("Rye", "2017-01-01", 1, 0);
            string english;
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                english = device.GetLanguageFile(0);
                device.DeleteLanguageFile(0);
            }
            Form form = TestSupport.ConnectedMainWindow();
            // The diagnostics form is given the main window's own MiniGAC2500 object, so both
            // windows talk to the device through one connection.
            MiniGacDiagnosticsForm diagnostics = new MiniGacDiagnosticsForm(TestSupport.Get<MiniGAC2500>(form, "miniGAC"));
            try
            {
                TestSupport.Click(diagnostics, "tabDiagnosticsProductData_Selected");
                // Position 0 in each language combo must map to language 1, the first language
                // with a name, because language 0 was left unnamed.
                TestSupport.Get<ComboBox>(diagnostics, "comboBoxDiagnosticsProductData_InstalledLanguages").SelectedIndex = 0;
                Assert.Equal("0: Rye", TestSupport.Get<ComboBox>(diagnostics, "comboBoxDiagnosticsProductData_ProductIndexes").Items[0]);

                ComboBox products = TestSupport.Get<ComboBox>(form, "comboBoxProductIndexes");
                TestSupport.Get<ComboBox>(form, "comboBoxInstalledLanguages").SelectedIndex = 0;
                Assert.Equal("0: Rye", products.Items[0]);
                products.SelectedIndex = 0;
                // The delete handler asks for confirmation. AnswerMessageBoxes answers Yes for as
                // long as it is in scope.
                using (TestSupport.AnswerMessageBoxes(DialogResult.Yes))
                {
                    TestSupport.Click(form, "buttonDeleteProduct_Click");
                }
                // An empty name for language 1, slot 0 shows that the delete went to the language
                // behind the combo entry, not to language 0.
                Assert.Equal("", TestSupport.Get<MiniGAC2500>(form, "miniGAC").GetProductName(1, 0));
            }
            finally
            {
                // Resends the saved English file so that later tests find language 0 named again.
                TestSupport.Get<MiniGAC2500>(form, "miniGAC").SendFile(english);
                diagnostics.Dispose();
                form.Close();
            }
        }

        [Fact]
        public void EditBiasSavesBothValuesIntoTheProductFile()
        {
            TestSupport.Install("Wheat", "2017-05-01", 0, 0);
            Form form = TestSupport.ConnectedMainWindow();
            try
            {
                MiniGAC2500 miniGAC = TestSupport.Get<MiniGAC2500>(form, "miniGAC");
                // Opens the bias editor on language 0, product 0, where Wheat was just installed.
                // A new product starts with a moisture bias of "0".
                UserBiasForm bias = new UserBiasForm(miniGAC, 0, 0);
                bias.Show();
                TextBox moisture = TestSupport.Get<TextBox>(bias, "textBoxMoistureBias");
                TextBox testWeight = TestSupport.Get<TextBox>(bias, "textBoxTestWeightBias");
                Assert.Equal("0", moisture.Text);
                Assert.Equal("Product: Wheat", TestSupport.Get<Label>(bias, "labelProduct").Text);

                moisture.Text = "0.5";
                testWeight.Text = "-1.25";
                TestSupport.Click(bias, "buttonSave_Click");

                Assert.Equal(DialogResult.OK, bias.DialogResult);
                // Save writes both biases as the last two lines before the <EOF> marker of the
                // product file stored on the device.
                Assert.EndsWith("UserMBias=0.5\r\nUserTWBias=-1.25\r\n<EOF>\r\n", miniGAC.GetProductFile(0, 0));
                // The main object's cached ProductList entry is updated as well, so callers see
                // the new bias without reloading.
                Assert.Equal(-1.25, miniGAC.ProductList[0, 0].meanTestWeightBias);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DiagnosticsGetsTheChosenSlotPastAnEmptyOne()
        {
            // Rye goes to language 1, slot 6. Deleting slot 5 leaves a gap, so the combo position
            // of "6: Rye" is no longer 6.
            TestSupport.Install("Rye", "2017-01-01", 1, 6);
            using (MiniGAC2500 device = TestSupport.Connect())
            {
                device.DeleteProductFile(1, 5);
            }
            Form form = TestSupport.ConnectedMainWindow();
            MiniGacDiagnosticsForm diagnostics = new MiniGacDiagnosticsForm(TestSupport.Get<MiniGAC2500>(form, "miniGAC"));
            try
            {
                TestSupport.Click(diagnostics, "tabDiagnosticsProductData_Selected");
                // Selecting the tab twice must not add the languages a second time. The combo must
                // still hold exactly two entries.
                TestSupport.Click(diagnostics, "tabDiagnosticsProductData_Selected");
                ComboBox languages = TestSupport.Get<ComboBox>(diagnostics, "comboBoxDiagnosticsProductData_InstalledLanguages");
                Assert.Equal(new object[] { "0: English", "1: Español" }, languages.Items.Cast<object>());

                languages.SelectedIndex = 1;
                ComboBox products = TestSupport.Get<ComboBox>(diagnostics, "comboBoxDiagnosticsProductData_ProductIndexes");
                products.SelectedIndex = products.Items.IndexOf("6: Rye");
                // A position of 0 to 5 proves that the list skips the empty slot. The request
                // below must still use slot number 6, as the returned PrdIdx=6 shows.
                Assert.InRange(products.SelectedIndex, 0, 5);
                TestSupport.Click(diagnostics, "buttonDiagnosticsProductData_GetProductData_Click");

                Assert.StartsWith("P\r\nPrdIdx=6\r\nLngIdx=1\r\n$ProductName=Rye", TestSupport.Get<TextBox>(diagnostics, "textBoxDiagnosticsProductData_ProductDataView").Text);
            }
            finally
            {
                diagnostics.Dispose();
                form.Close();
            }
        }

        [Fact]
        public void DiagnosticsTabsShowTheInstrumentsData()
        {
            Form form = TestSupport.ConnectedMainWindow();
            MiniGacDiagnosticsForm diagnostics = new MiniGacDiagnosticsForm(TestSupport.Get<MiniGAC2500>(form, "miniGAC"));
            try
            {
                // The form is shown because its readings arrive after the checkboxes turn them on.
                // The test waits until the simulator's accelerometer Y of -45 and battery voltage
                // of 3.7, formatted with two decimals, reach the labels.
                diagnostics.Show();
                TestSupport.Get<CheckBox>(diagnostics, "checkBoxAccelerometer").Checked = true;
                TestSupport.Get<CheckBox>(diagnostics, "checkBoxAnalogValues").Checked = true;
                TestSupport.WaitFor(() => TestSupport.Get<Label>(diagnostics, "labelAccelY").Text == "-45"
                    && TestSupport.Get<Label>(diagnostics, "labelBatteryVoltage").Text == "3.70");
                TestSupport.Get<CheckBox>(diagnostics, "checkBoxAccelerometer").Checked = false;
                TestSupport.Click(diagnostics, "buttonCellBoardPowerDown_Click");
                Assert.Equal("Cell-board powered OFF", TestSupport.Get<ToolStripStatusLabel>(diagnostics, "toolStripStatusLabelDiagnostics").Text);

                TestSupport.Click(diagnostics, "tabDiagnosticsDeviceCapabilities_Selected");
                Assert.Equal("8", TestSupport.Get<TextBox>(diagnostics, "textBoxNumLanguagesSupported").Text);
                TestSupport.Click(diagnostics, "buttonGetAllVersionInfo_Click");
                Assert.Equal("1.4.2", TestSupport.Get<TextBox>(diagnostics, "textBoxMainSwVersion").Text);
                Assert.Equal("6010900", TestSupport.Get<TextBox>(diagnostics, "textBoxAsManufacturedPartNumber").Text);
                TestSupport.Click(diagnostics, "buttonViewNormalizationData_Click");
                TestSupport.Click(diagnostics, "buttonGetUserFile_Click");
                // Each of the four boxes must start with its file's type letter (N, M, C, U), the
                // same leading letters the device library uses when it sends these files.
                Assert.Equal("NMCU", string.Concat(new[] { "textBoxNormalization", "textBoxMachineCorrections", "textBoxCellModelParameters", "textBoxUserFile" }
                    .Select(box => TestSupport.Get<TextBox>(diagnostics, box).Text[0])));

                TestSupport.Click(diagnostics, "buttonToggleBacklight_Click");
                TestSupport.Click(diagnostics, "buttonGetErrorCodeLog_Click");
                Assert.NotEmpty(TestSupport.Get<ListBox>(diagnostics, "listBoxErrorCodes").Items);
            }
            finally
            {
                // This diagnostics window was shown, so it is closed here. The tests that never
                // show it dispose of it instead.
                diagnostics.Close();
                form.Close();
            }
        }
    }
}
