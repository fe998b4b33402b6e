using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using COMLIB.MINIGAC2500;

namespace miniGAC2500_PCT
{
    /// <summary>
    /// Edits the user moisture and test-weight biases held in one product slot's file.
    /// </summary>
    public partial class UserBiasForm : Form
    {
        private const string MOISTURE_BIAS_KEY = "UserMBias=";
        private const string TEST_WEIGHT_BIAS_KEY = "UserTWBias=";

        MiniGAC2500 miniGAC;
        int languageIndex;
        int productIndex;
        /// <summary>
        /// The slot's product file as read on load; Save writes the biases into it.
        /// </summary>
        string productFile = "";

        public UserBiasForm(MiniGAC2500 passedMiniGac, int selectedLanguageIndex, int selectedProductIndex)
        {
            InitializeComponent();
            miniGAC = passedMiniGac;
            languageIndex = selectedLanguageIndex;
            productIndex = selectedProductIndex;
        }

        private void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, "Exception Caught", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void UserBiasForm_Load(object sender, EventArgs e)
        {
            labelLanguage.Text = "Language: " + miniGAC.LanguageList[languageIndex].name;
            labelProduct.Text = "Product: " + miniGAC.ProductList[languageIndex, productIndex].name;
            try
            {
                productFile = miniGAC.GetProductFile((byte)languageIndex, (byte)productIndex);
                textBoxMoistureBias.Text = ReadBias(MOISTURE_BIAS_KEY).ToString(CultureInfo.InvariantCulture);
                textBoxTestWeightBias.Text = ReadBias(TEST_WEIGHT_BIAS_KEY).ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Without the product file, Save would send the bias lines alone, which SendFile
                // takes for a user file ('U').
                buttonSave.Enabled = false;
                HandleException(ex);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            double moistureBias;
            double testWeightBias;
            if (!double.TryParse(textBoxMoistureBias.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out moistureBias) ||
                !double.TryParse(textBoxTestWeightBias.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out testWeightBias))
            {
                MessageBox.Show("Both bias values must be numbers.", "Edit Bias", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                string fileText = WriteBias(productFile, MOISTURE_BIAS_KEY, moistureBias);
                fileText = WriteBias(fileText, TEST_WEIGHT_BIAS_KEY, testWeightBias);
                miniGAC.SendFile(fileText);

                miniGAC.ProductList[languageIndex, productIndex].meanMoistureBias = moistureBias;
                miniGAC.ProductList[languageIndex, productIndex].meanTestWeightBias = testWeightBias;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// The value of the product file's key line, or 0 where the line is missing.
        /// </summary>
        private double ReadBias(string key)
        {
            List<string> lines = SplitLines(productFile);
            int index = FindLine(lines, key);
            double value;
            if (index >= 0 && double.TryParse(lines[index].Substring(key.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// Replaces the key line of fileText, or adds it before the "&lt;EOF&gt;" line.
        /// </summary>
        private static string WriteBias(string fileText, string key, double value)
        {
            List<string> lines = SplitLines(fileText);
            string line = key + value.ToString(CultureInfo.InvariantCulture);
            int index = FindLine(lines, key);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                int eof = lines.FindIndex(l => l.Trim() == "<EOF>");
                lines.Insert((eof >= 0) ? eof : lines.Count, line);
            }
            return string.Join("\r\n", lines);
        }

        private static List<string> SplitLines(string fileText)
        {
            return new List<string>(fileText.Split(new string[] { "\r\n" }, StringSplitOptions.None));
        }

        private static int FindLine(List<string> lines, string key)
        {
            return lines.FindIndex(l => l.StartsWith(key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
