namespace miniGAC2500_PCT
{
    partial class MiniGacDiagnosticsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniGacDiagnosticsForm));
            this.tabControlDiagnostics = new System.Windows.Forms.TabControl();
            this.tabDiagnosticsDeviceCapabilities = new System.Windows.Forms.TabPage();
            this.groupBoxNumSupportedLangsProds = new System.Windows.Forms.GroupBox();
            this.labelLangProdSupport = new System.Windows.Forms.Label();
            this.textBoxNumProductsSupported = new System.Windows.Forms.TextBox();
            this.textBoxNumLanguagesSupported = new System.Windows.Forms.TextBox();
            this.labelNumLanguagesSupported = new System.Windows.Forms.Label();
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts = new System.Windows.Forms.Button();
            this.labelNumProdsPerLangSupported = new System.Windows.Forms.Label();
            this.tabDiagnosticsProductData = new System.Windows.Forms.TabPage();
            this.labelDiagnosticsProductData_ProductDataView = new System.Windows.Forms.Label();
            this.labelDiagnosticsProductData_Instructions = new System.Windows.Forms.Label();
            this.labelDiagnosticsProductData_Product = new System.Windows.Forms.Label();
            this.buttonDiagnosticsProductData_SaveProductData = new System.Windows.Forms.Button();
            this.comboBoxDiagnosticsProductData_ProductIndexes = new System.Windows.Forms.ComboBox();
            this.textBoxDiagnosticsProductData_ProductDataView = new System.Windows.Forms.TextBox();
            this.labelDiagnosticsProductData_Language = new System.Windows.Forms.Label();
            this.buttonDiagnosticsProductData_GetProductData = new System.Windows.Forms.Button();
            this.comboBoxDiagnosticsProductData_InstalledLanguages = new System.Windows.Forms.ComboBox();
            this.tabDiagnosticsVersionInfo = new System.Windows.Forms.TabPage();
            this.buttonGetAllVersionInfo = new System.Windows.Forms.Button();
            this.groupBoxCellCbaInfo = new System.Windows.Forms.GroupBox();
            this.buttonGetCellCbaInfo = new System.Windows.Forms.Button();
            this.textBoxCellCbaSerial = new System.Windows.Forms.TextBox();
            this.textBoxCellCbaVersion = new System.Windows.Forms.TextBox();
            this.textBoxCellCbaPartNumber = new System.Windows.Forms.TextBox();
            this.textBoxCellSwVersion = new System.Windows.Forms.TextBox();
            this.textBoxCellSwPartNumber = new System.Windows.Forms.TextBox();
            this.labelCellCbaHwSerialNumber = new System.Windows.Forms.Label();
            this.labelCellCbaFwVersion = new System.Windows.Forms.Label();
            this.labelCellCbaHwVersion = new System.Windows.Forms.Label();
            this.labelCellCbaHwPartNumber = new System.Windows.Forms.Label();
            this.labelCellCbaFwPartNumber = new System.Windows.Forms.Label();
            this.groupBoxMainCbaInfo = new System.Windows.Forms.GroupBox();
            this.buttonGetMainCbaInfo = new System.Windows.Forms.Button();
            this.textBoxMainCbaSerial = new System.Windows.Forms.TextBox();
            this.textBoxMainCbaVersion = new System.Windows.Forms.TextBox();
            this.textBoxMainCbaPartNumber = new System.Windows.Forms.TextBox();
            this.textBoxMainSwVersion = new System.Windows.Forms.TextBox();
            this.textBoxMainSwPartNumber = new System.Windows.Forms.TextBox();
            this.labelMainCbaHwSerialNumber = new System.Windows.Forms.Label();
            this.labelMainCbaFwVersion = new System.Windows.Forms.Label();
            this.labelMainCbaHwVersion = new System.Windows.Forms.Label();
            this.labelMainCbaHwPartNumber = new System.Windows.Forms.Label();
            this.labelMainCbaFwPartNumber = new System.Windows.Forms.Label();
            this.groupBoxModelInfo = new System.Windows.Forms.GroupBox();
            this.buttonGetModelInfo = new System.Windows.Forms.Button();
            this.textBoxAsManufacturedSerial = new System.Windows.Forms.TextBox();
            this.textBoxAsManufacturedPartNumber = new System.Windows.Forms.TextBox();
            this.labelUnitSerialNumber = new System.Windows.Forms.Label();
            this.labelUnitModelPartNumber = new System.Windows.Forms.Label();
            this.tabDiagnosticsNormalization = new System.Windows.Forms.TabPage();
            this.groupBoxNormalization = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelNormalizationData = new System.Windows.Forms.Label();
            this.labelMachineCorrectionParameters = new System.Windows.Forms.Label();
            this.labelCellModelParameters = new System.Windows.Forms.Label();
            this.textBoxCellModelParameters = new System.Windows.Forms.TextBox();
            this.textBoxMachineCorrections = new System.Windows.Forms.TextBox();
            this.buttonViewNormalizationData = new System.Windows.Forms.Button();
            this.textBoxNormalization = new System.Windows.Forms.TextBox();
            this.tabDiagnosticsMisc = new System.Windows.Forms.TabPage();
            this.buttonCellBoardPowerDown = new System.Windows.Forms.Button();
            this.labelMiscWarning = new System.Windows.Forms.Label();
            this.labelMiscWarningText = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonClearErrorCodeLog = new System.Windows.Forms.Button();
            this.buttonGetErrorCodeLog = new System.Windows.Forms.Button();
            this.listBoxErrorCodes = new System.Windows.Forms.ListBox();
            this.checkBoxSwitchStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxAnalogValues = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelerometer = new System.Windows.Forms.CheckBox();
            this.groupBoxSwitchStatus = new System.Windows.Forms.GroupBox();
            this.checkBoxHomePressed = new System.Windows.Forms.CheckBox();
            this.checkBoxEnterPressed = new System.Windows.Forms.CheckBox();
            this.checkBoxDownPressed = new System.Windows.Forms.CheckBox();
            this.checkBoxUpPressed = new System.Windows.Forms.CheckBox();
            this.groupBoxAnalogValues = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelUnitTemp = new System.Windows.Forms.Label();
            this.labelBatteryVoltage = new System.Windows.Forms.Label();
            this.labelCellTemp = new System.Windows.Forms.Label();
            this.groupBoxAccelerometer = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAccelY = new System.Windows.Forms.Label();
            this.labelAccelZ = new System.Windows.Forms.Label();
            this.labelAccelX = new System.Windows.Forms.Label();
            this.groupBoxMiscellaneous = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelBacklightState = new System.Windows.Forms.Label();
            this.buttonToggleBacklight = new System.Windows.Forms.Button();
            this.checkBoxLoadCell = new System.Windows.Forms.CheckBox();
            this.groupBoxLoadCell = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelLoadCellIn = new System.Windows.Forms.Label();
            this.labelLoadCellRatio = new System.Windows.Forms.Label();
            this.labelLoadCellOut = new System.Windows.Forms.Label();
            this.toolStripDiagnostics = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDiagnostics = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxUserFile = new System.Windows.Forms.TextBox();
            this.groupBoxUserFile = new System.Windows.Forms.GroupBox();
            this.buttonGetUserFile = new System.Windows.Forms.Button();
            this.tabControlDiagnostics.SuspendLayout();
            this.tabDiagnosticsDeviceCapabilities.SuspendLayout();
            this.groupBoxNumSupportedLangsProds.SuspendLayout();
            this.tabDiagnosticsProductData.SuspendLayout();
            this.tabDiagnosticsVersionInfo.SuspendLayout();
            this.groupBoxCellCbaInfo.SuspendLayout();
            this.groupBoxMainCbaInfo.SuspendLayout();
            this.groupBoxModelInfo.SuspendLayout();
            this.tabDiagnosticsNormalization.SuspendLayout();
            this.groupBoxNormalization.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabDiagnosticsMisc.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBoxSwitchStatus.SuspendLayout();
            this.groupBoxAnalogValues.SuspendLayout();
            this.groupBoxAccelerometer.SuspendLayout();
            this.groupBoxMiscellaneous.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBoxLoadCell.SuspendLayout();
            this.toolStripDiagnostics.SuspendLayout();
            this.groupBoxUserFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDiagnostics
            // 
            this.tabControlDiagnostics.Controls.Add(this.tabDiagnosticsDeviceCapabilities);
            this.tabControlDiagnostics.Controls.Add(this.tabDiagnosticsProductData);
            this.tabControlDiagnostics.Controls.Add(this.tabDiagnosticsVersionInfo);
            this.tabControlDiagnostics.Controls.Add(this.tabDiagnosticsNormalization);
            this.tabControlDiagnostics.Controls.Add(this.tabDiagnosticsMisc);
            this.tabControlDiagnostics.Location = new System.Drawing.Point(12, 12);
            this.tabControlDiagnostics.Name = "tabControlDiagnostics";
            this.tabControlDiagnostics.SelectedIndex = 0;
            this.tabControlDiagnostics.Size = new System.Drawing.Size(628, 446);
            this.tabControlDiagnostics.TabIndex = 0;
            this.tabControlDiagnostics.SelectedIndexChanged += new System.EventHandler(this.tabControlDiagnostics_SelectedIndexChanged);
            // 
            // tabDiagnosticsDeviceCapabilities
            // 
            this.tabDiagnosticsDeviceCapabilities.Controls.Add(this.groupBoxUserFile);
            this.tabDiagnosticsDeviceCapabilities.Controls.Add(this.groupBoxNumSupportedLangsProds);
            this.tabDiagnosticsDeviceCapabilities.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnosticsDeviceCapabilities.Name = "tabDiagnosticsDeviceCapabilities";
            this.tabDiagnosticsDeviceCapabilities.Size = new System.Drawing.Size(620, 420);
            this.tabDiagnosticsDeviceCapabilities.TabIndex = 3;
            this.tabDiagnosticsDeviceCapabilities.Text = "Device Capabilities";
            this.tabDiagnosticsDeviceCapabilities.UseVisualStyleBackColor = true;
            this.tabDiagnosticsDeviceCapabilities.Enter += new System.EventHandler(this.tabDiagnosticsDeviceCapabilities_Selected);
            // 
            // groupBoxNumSupportedLangsProds
            // 
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.labelLangProdSupport);
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.textBoxNumProductsSupported);
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.textBoxNumLanguagesSupported);
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.labelNumLanguagesSupported);
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.buttonDiagnosticsGetNumberSupportedLanguagesProducts);
            this.groupBoxNumSupportedLangsProds.Controls.Add(this.labelNumProdsPerLangSupported);
            this.groupBoxNumSupportedLangsProds.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNumSupportedLangsProds.Location = new System.Drawing.Point(3, 7);
            this.groupBoxNumSupportedLangsProds.Name = "groupBoxNumSupportedLangsProds";
            this.groupBoxNumSupportedLangsProds.Size = new System.Drawing.Size(302, 219);
            this.groupBoxNumSupportedLangsProds.TabIndex = 17;
            this.groupBoxNumSupportedLangsProds.TabStop = false;
            this.groupBoxNumSupportedLangsProds.Text = "Language && Product Support";
            // 
            // labelLangProdSupport
            // 
            this.labelLangProdSupport.AutoSize = true;
            this.labelLangProdSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLangProdSupport.Location = new System.Drawing.Point(6, 32);
            this.labelLangProdSupport.Name = "labelLangProdSupport";
            this.labelLangProdSupport.Size = new System.Drawing.Size(246, 26);
            this.labelLangProdSupport.TabIndex = 19;
            this.labelLangProdSupport.Text = "For this device, the following number of languages \r\nand products-per-language are supported:";
            // 
            // textBoxNumProductsSupported
            // 
            this.textBoxNumProductsSupported.Location = new System.Drawing.Point(247, 107);
            this.textBoxNumProductsSupported.Name = "textBoxNumProductsSupported";
            this.textBoxNumProductsSupported.ReadOnly = true;
            this.textBoxNumProductsSupported.Size = new System.Drawing.Size(36, 26);
            this.textBoxNumProductsSupported.TabIndex = 18;
            this.textBoxNumProductsSupported.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxNumLanguagesSupported
            // 
            this.textBoxNumLanguagesSupported.Location = new System.Drawing.Point(247, 73);
            this.textBoxNumLanguagesSupported.Name = "textBoxNumLanguagesSupported";
            this.textBoxNumLanguagesSupported.ReadOnly = true;
            this.textBoxNumLanguagesSupported.Size = new System.Drawing.Size(36, 26);
            this.textBoxNumLanguagesSupported.TabIndex = 17;
            this.textBoxNumLanguagesSupported.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelNumLanguagesSupported
            // 
            this.labelNumLanguagesSupported.AutoSize = true;
            this.labelNumLanguagesSupported.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumLanguagesSupported.Location = new System.Drawing.Point(65, 81);
            this.labelNumLanguagesSupported.Name = "labelNumLanguagesSupported";
            this.labelNumLanguagesSupported.Size = new System.Drawing.Size(176, 13);
            this.labelNumLanguagesSupported.TabIndex = 14;
            this.labelNumLanguagesSupported.Text = "Number of Languages Supported = ";
            // 
            // buttonDiagnosticsGetNumberSupportedLanguagesProducts
            // 
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Location = new System.Drawing.Point(68, 154);
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Name = "buttonDiagnosticsGetNumberSupportedLanguagesProducts";
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Size = new System.Drawing.Size(167, 41);
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.TabIndex = 16;
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Text = "Refresh Number of Supported Languages && Products";
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.UseVisualStyleBackColor = true;
            this.buttonDiagnosticsGetNumberSupportedLanguagesProducts.Click += new System.EventHandler(this.buttonDiagnosticsGetNumberSupportedLanguagesProducts_Click);
            // 
            // labelNumProdsPerLangSupported
            // 
            this.labelNumProdsPerLangSupported.AutoSize = true;
            this.labelNumProdsPerLangSupported.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumProdsPerLangSupported.Location = new System.Drawing.Point(6, 115);
            this.labelNumProdsPerLangSupported.Name = "labelNumProdsPerLangSupported";
            this.labelNumProdsPerLangSupported.Size = new System.Drawing.Size(235, 13);
            this.labelNumProdsPerLangSupported.TabIndex = 15;
            this.labelNumProdsPerLangSupported.Text = "Number of Products-Per-Language Supported = ";
            // 
            // tabDiagnosticsProductData
            // 
            this.tabDiagnosticsProductData.Controls.Add(this.labelDiagnosticsProductData_ProductDataView);
            this.tabDiagnosticsProductData.Controls.Add(this.labelDiagnosticsProductData_Instructions);
            this.tabDiagnosticsProductData.Controls.Add(this.labelDiagnosticsProductData_Product);
            this.tabDiagnosticsProductData.Controls.Add(this.buttonDiagnosticsProductData_SaveProductData);
            this.tabDiagnosticsProductData.Controls.Add(this.comboBoxDiagnosticsProductData_ProductIndexes);
            this.tabDiagnosticsProductData.Controls.Add(this.textBoxDiagnosticsProductData_ProductDataView);
            this.tabDiagnosticsProductData.Controls.Add(this.labelDiagnosticsProductData_Language);
            this.tabDiagnosticsProductData.Controls.Add(this.buttonDiagnosticsProductData_GetProductData);
            this.tabDiagnosticsProductData.Controls.Add(this.comboBoxDiagnosticsProductData_InstalledLanguages);
            this.tabDiagnosticsProductData.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnosticsProductData.Name = "tabDiagnosticsProductData";
            this.tabDiagnosticsProductData.Size = new System.Drawing.Size(620, 420);
            this.tabDiagnosticsProductData.TabIndex = 4;
            this.tabDiagnosticsProductData.Text = "Product Data";
            this.tabDiagnosticsProductData.UseVisualStyleBackColor = true;
            this.tabDiagnosticsProductData.Enter += new System.EventHandler(this.tabDiagnosticsProductData_Selected);
            // 
            // labelDiagnosticsProductData_ProductDataView
            // 
            this.labelDiagnosticsProductData_ProductDataView.AutoSize = true;
            this.labelDiagnosticsProductData_ProductDataView.Location = new System.Drawing.Point(9, 173);
            this.labelDiagnosticsProductData_ProductDataView.Name = "labelDiagnosticsProductData_ProductDataView";
            this.labelDiagnosticsProductData_ProductDataView.Size = new System.Drawing.Size(99, 13);
            this.labelDiagnosticsProductData_ProductDataView.TabIndex = 32;
            this.labelDiagnosticsProductData_ProductDataView.Text = "Product Data View:";
            // 
            // labelDiagnosticsProductData_Instructions
            // 
            this.labelDiagnosticsProductData_Instructions.AutoSize = true;
            this.labelDiagnosticsProductData_Instructions.Location = new System.Drawing.Point(203, 9);
            this.labelDiagnosticsProductData_Instructions.Name = "labelDiagnosticsProductData_Instructions";
            this.labelDiagnosticsProductData_Instructions.Size = new System.Drawing.Size(274, 65);
            this.labelDiagnosticsProductData_Instructions.TabIndex = 31;
            this.labelDiagnosticsProductData_Instructions.Text = "To get && view product data:\r\n1) Select the Language.\r\n2) Select the Product.\r\n3) Click the \"Get Product Data\" button.\r\n4) Click the SAVE button to save the product data to file.";
            // 
            // labelDiagnosticsProductData_Product
            // 
            this.labelDiagnosticsProductData_Product.AutoSize = true;
            this.labelDiagnosticsProductData_Product.Location = new System.Drawing.Point(9, 49);
            this.labelDiagnosticsProductData_Product.Name = "labelDiagnosticsProductData_Product";
            this.labelDiagnosticsProductData_Product.Size = new System.Drawing.Size(76, 13);
            this.labelDiagnosticsProductData_Product.TabIndex = 29;
            this.labelDiagnosticsProductData_Product.Text = "Product Index:";
            // 
            // buttonDiagnosticsProductData_SaveProductData
            // 
            this.buttonDiagnosticsProductData_SaveProductData.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonDiagnosticsProductData_SaveProductData.Enabled = false;
            this.buttonDiagnosticsProductData_SaveProductData.Location = new System.Drawing.Point(194, 131);
            this.buttonDiagnosticsProductData_SaveProductData.Name = "buttonDiagnosticsProductData_SaveProductData";
            this.buttonDiagnosticsProductData_SaveProductData.Size = new System.Drawing.Size(157, 23);
            this.buttonDiagnosticsProductData_SaveProductData.TabIndex = 30;
            this.buttonDiagnosticsProductData_SaveProductData.Text = "Save Product Data";
            this.buttonDiagnosticsProductData_SaveProductData.UseVisualStyleBackColor = true;
            this.buttonDiagnosticsProductData_SaveProductData.Click += new System.EventHandler(this.buttonDiagnosticsProductData_SaveProductData_Click);
            // 
            // comboBoxDiagnosticsProductData_ProductIndexes
            // 
            this.comboBoxDiagnosticsProductData_ProductIndexes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiagnosticsProductData_ProductIndexes.Enabled = false;
            this.comboBoxDiagnosticsProductData_ProductIndexes.FormattingEnabled = true;
            this.comboBoxDiagnosticsProductData_ProductIndexes.Location = new System.Drawing.Point(9, 65);
            this.comboBoxDiagnosticsProductData_ProductIndexes.Name = "comboBoxDiagnosticsProductData_ProductIndexes";
            this.comboBoxDiagnosticsProductData_ProductIndexes.Size = new System.Drawing.Size(176, 21);
            this.comboBoxDiagnosticsProductData_ProductIndexes.TabIndex = 28;
            // 
            // textBoxDiagnosticsProductData_ProductDataView
            // 
            this.textBoxDiagnosticsProductData_ProductDataView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDiagnosticsProductData_ProductDataView.Location = new System.Drawing.Point(12, 189);
            this.textBoxDiagnosticsProductData_ProductDataView.Multiline = true;
            this.textBoxDiagnosticsProductData_ProductDataView.Name = "textBoxDiagnosticsProductData_ProductDataView";
            this.textBoxDiagnosticsProductData_ProductDataView.ReadOnly = true;
            this.textBoxDiagnosticsProductData_ProductDataView.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDiagnosticsProductData_ProductDataView.Size = new System.Drawing.Size(605, 228);
            this.textBoxDiagnosticsProductData_ProductDataView.TabIndex = 24;
            // 
            // labelDiagnosticsProductData_Language
            // 
            this.labelDiagnosticsProductData_Language.AutoSize = true;
            this.labelDiagnosticsProductData_Language.Location = new System.Drawing.Point(9, 9);
            this.labelDiagnosticsProductData_Language.Name = "labelDiagnosticsProductData_Language";
            this.labelDiagnosticsProductData_Language.Size = new System.Drawing.Size(58, 13);
            this.labelDiagnosticsProductData_Language.TabIndex = 26;
            this.labelDiagnosticsProductData_Language.Text = "Language:";
            // 
            // buttonDiagnosticsProductData_GetProductData
            // 
            this.buttonDiagnosticsProductData_GetProductData.Enabled = false;
            this.buttonDiagnosticsProductData_GetProductData.Location = new System.Drawing.Point(9, 131);
            this.buttonDiagnosticsProductData_GetProductData.Name = "buttonDiagnosticsProductData_GetProductData";
            this.buttonDiagnosticsProductData_GetProductData.Size = new System.Drawing.Size(176, 23);
            this.buttonDiagnosticsProductData_GetProductData.TabIndex = 27;
            this.buttonDiagnosticsProductData_GetProductData.Text = "Get Product Data";
            this.buttonDiagnosticsProductData_GetProductData.UseVisualStyleBackColor = true;
            this.buttonDiagnosticsProductData_GetProductData.Click += new System.EventHandler(this.buttonDiagnosticsProductData_GetProductData_Click);
            // 
            // comboBoxDiagnosticsProductData_InstalledLanguages
            // 
            this.comboBoxDiagnosticsProductData_InstalledLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiagnosticsProductData_InstalledLanguages.Enabled = false;
            this.comboBoxDiagnosticsProductData_InstalledLanguages.FormattingEnabled = true;
            this.comboBoxDiagnosticsProductData_InstalledLanguages.Location = new System.Drawing.Point(9, 25);
            this.comboBoxDiagnosticsProductData_InstalledLanguages.Name = "comboBoxDiagnosticsProductData_InstalledLanguages";
            this.comboBoxDiagnosticsProductData_InstalledLanguages.Size = new System.Drawing.Size(176, 21);
            this.comboBoxDiagnosticsProductData_InstalledLanguages.TabIndex = 25;
            this.comboBoxDiagnosticsProductData_InstalledLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiagnosticsProductData_InstalledLanguages_SelectedIndexChanged);
            // 
            // tabDiagnosticsVersionInfo
            // 
            this.tabDiagnosticsVersionInfo.Controls.Add(this.buttonGetAllVersionInfo);
            this.tabDiagnosticsVersionInfo.Controls.Add(this.groupBoxCellCbaInfo);
            this.tabDiagnosticsVersionInfo.Controls.Add(this.groupBoxMainCbaInfo);
            this.tabDiagnosticsVersionInfo.Controls.Add(this.groupBoxModelInfo);
            this.tabDiagnosticsVersionInfo.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnosticsVersionInfo.Name = "tabDiagnosticsVersionInfo";
            this.tabDiagnosticsVersionInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiagnosticsVersionInfo.Size = new System.Drawing.Size(620, 420);
            this.tabDiagnosticsVersionInfo.TabIndex = 0;
            this.tabDiagnosticsVersionInfo.Text = "Version Info";
            this.tabDiagnosticsVersionInfo.UseVisualStyleBackColor = true;
            // 
            // buttonGetAllVersionInfo
            // 
            this.buttonGetAllVersionInfo.Location = new System.Drawing.Point(423, 38);
            this.buttonGetAllVersionInfo.Name = "buttonGetAllVersionInfo";
            this.buttonGetAllVersionInfo.Size = new System.Drawing.Size(156, 43);
            this.buttonGetAllVersionInfo.TabIndex = 19;
            this.buttonGetAllVersionInfo.Text = "Get All Version Info";
            this.buttonGetAllVersionInfo.UseVisualStyleBackColor = true;
            this.buttonGetAllVersionInfo.Click += new System.EventHandler(this.buttonGetAllVersionInfo_Click);
            // 
            // groupBoxCellCbaInfo
            // 
            this.groupBoxCellCbaInfo.Controls.Add(this.buttonGetCellCbaInfo);
            this.groupBoxCellCbaInfo.Controls.Add(this.textBoxCellCbaSerial);
            this.groupBoxCellCbaInfo.Controls.Add(this.textBoxCellCbaVersion);
            this.groupBoxCellCbaInfo.Controls.Add(this.textBoxCellCbaPartNumber);
            this.groupBoxCellCbaInfo.Controls.Add(this.textBoxCellSwVersion);
            this.groupBoxCellCbaInfo.Controls.Add(this.textBoxCellSwPartNumber);
            this.groupBoxCellCbaInfo.Controls.Add(this.labelCellCbaHwSerialNumber);
            this.groupBoxCellCbaInfo.Controls.Add(this.labelCellCbaFwVersion);
            this.groupBoxCellCbaInfo.Controls.Add(this.labelCellCbaHwVersion);
            this.groupBoxCellCbaInfo.Controls.Add(this.labelCellCbaHwPartNumber);
            this.groupBoxCellCbaInfo.Controls.Add(this.labelCellCbaFwPartNumber);
            this.groupBoxCellCbaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCellCbaInfo.Location = new System.Drawing.Point(311, 129);
            this.groupBoxCellCbaInfo.Name = "groupBoxCellCbaInfo";
            this.groupBoxCellCbaInfo.Size = new System.Drawing.Size(299, 202);
            this.groupBoxCellCbaInfo.TabIndex = 18;
            this.groupBoxCellCbaInfo.TabStop = false;
            this.groupBoxCellCbaInfo.Text = "Circuit Board Assembly: CELL";
            // 
            // buttonGetCellCbaInfo
            // 
            this.buttonGetCellCbaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetCellCbaInfo.Location = new System.Drawing.Point(140, 167);
            this.buttonGetCellCbaInfo.Name = "buttonGetCellCbaInfo";
            this.buttonGetCellCbaInfo.Size = new System.Drawing.Size(119, 23);
            this.buttonGetCellCbaInfo.TabIndex = 32;
            this.buttonGetCellCbaInfo.Text = "Get Cell CBA Info";
            this.buttonGetCellCbaInfo.UseVisualStyleBackColor = true;
            this.buttonGetCellCbaInfo.Click += new System.EventHandler(this.buttonGetCellCbaInfo_Click);
            // 
            // textBoxCellCbaSerial
            // 
            this.textBoxCellCbaSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCellCbaSerial.Location = new System.Drawing.Point(112, 141);
            this.textBoxCellCbaSerial.Name = "textBoxCellCbaSerial";
            this.textBoxCellCbaSerial.ReadOnly = true;
            this.textBoxCellCbaSerial.Size = new System.Drawing.Size(175, 20);
            this.textBoxCellCbaSerial.TabIndex = 31;
            // 
            // textBoxCellCbaVersion
            // 
            this.textBoxCellCbaVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCellCbaVersion.Location = new System.Drawing.Point(112, 113);
            this.textBoxCellCbaVersion.Name = "textBoxCellCbaVersion";
            this.textBoxCellCbaVersion.ReadOnly = true;
            this.textBoxCellCbaVersion.Size = new System.Drawing.Size(175, 20);
            this.textBoxCellCbaVersion.TabIndex = 30;
            // 
            // textBoxCellCbaPartNumber
            // 
            this.textBoxCellCbaPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCellCbaPartNumber.Location = new System.Drawing.Point(112, 84);
            this.textBoxCellCbaPartNumber.Name = "textBoxCellCbaPartNumber";
            this.textBoxCellCbaPartNumber.ReadOnly = true;
            this.textBoxCellCbaPartNumber.Size = new System.Drawing.Size(175, 20);
            this.textBoxCellCbaPartNumber.TabIndex = 29;
            // 
            // textBoxCellSwVersion
            // 
            this.textBoxCellSwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCellSwVersion.Location = new System.Drawing.Point(112, 55);
            this.textBoxCellSwVersion.Name = "textBoxCellSwVersion";
            this.textBoxCellSwVersion.ReadOnly = true;
            this.textBoxCellSwVersion.Size = new System.Drawing.Size(175, 20);
            this.textBoxCellSwVersion.TabIndex = 28;
            // 
            // textBoxCellSwPartNumber
            // 
            this.textBoxCellSwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCellSwPartNumber.Location = new System.Drawing.Point(112, 26);
            this.textBoxCellSwPartNumber.Name = "textBoxCellSwPartNumber";
            this.textBoxCellSwPartNumber.ReadOnly = true;
            this.textBoxCellSwPartNumber.Size = new System.Drawing.Size(175, 20);
            this.textBoxCellSwPartNumber.TabIndex = 27;
            // 
            // labelCellCbaHwSerialNumber
            // 
            this.labelCellCbaHwSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellCbaHwSerialNumber.Location = new System.Drawing.Point(6, 144);
            this.labelCellCbaHwSerialNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellCbaHwSerialNumber.Name = "labelCellCbaHwSerialNumber";
            this.labelCellCbaHwSerialNumber.Size = new System.Drawing.Size(100, 17);
            this.labelCellCbaHwSerialNumber.TabIndex = 26;
            this.labelCellCbaHwSerialNumber.Text = "CBA Serial Number:";
            this.labelCellCbaHwSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCellCbaFwVersion
            // 
            this.labelCellCbaFwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellCbaFwVersion.Location = new System.Drawing.Point(6, 58);
            this.labelCellCbaFwVersion.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellCbaFwVersion.Name = "labelCellCbaFwVersion";
            this.labelCellCbaFwVersion.Size = new System.Drawing.Size(100, 17);
            this.labelCellCbaFwVersion.TabIndex = 24;
            this.labelCellCbaFwVersion.Text = "FW Version:";
            this.labelCellCbaFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCellCbaHwVersion
            // 
            this.labelCellCbaHwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellCbaHwVersion.Location = new System.Drawing.Point(6, 116);
            this.labelCellCbaHwVersion.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellCbaHwVersion.Name = "labelCellCbaHwVersion";
            this.labelCellCbaHwVersion.Size = new System.Drawing.Size(100, 17);
            this.labelCellCbaHwVersion.TabIndex = 23;
            this.labelCellCbaHwVersion.Text = "CBA Version:";
            this.labelCellCbaHwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCellCbaHwPartNumber
            // 
            this.labelCellCbaHwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellCbaHwPartNumber.Location = new System.Drawing.Point(6, 87);
            this.labelCellCbaHwPartNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellCbaHwPartNumber.Name = "labelCellCbaHwPartNumber";
            this.labelCellCbaHwPartNumber.Size = new System.Drawing.Size(100, 17);
            this.labelCellCbaHwPartNumber.TabIndex = 21;
            this.labelCellCbaHwPartNumber.Text = "CBA Part Number:";
            this.labelCellCbaHwPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCellCbaFwPartNumber
            // 
            this.labelCellCbaFwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellCbaFwPartNumber.Location = new System.Drawing.Point(6, 29);
            this.labelCellCbaFwPartNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellCbaFwPartNumber.Name = "labelCellCbaFwPartNumber";
            this.labelCellCbaFwPartNumber.Size = new System.Drawing.Size(100, 17);
            this.labelCellCbaFwPartNumber.TabIndex = 20;
            this.labelCellCbaFwPartNumber.Text = "FW Part Number:";
            this.labelCellCbaFwPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxMainCbaInfo
            // 
            this.groupBoxMainCbaInfo.Controls.Add(this.buttonGetMainCbaInfo);
            this.groupBoxMainCbaInfo.Controls.Add(this.textBoxMainCbaSerial);
            this.groupBoxMainCbaInfo.Controls.Add(this.textBoxMainCbaVersion);
            this.groupBoxMainCbaInfo.Controls.Add(this.textBoxMainCbaPartNumber);
            this.groupBoxMainCbaInfo.Controls.Add(this.textBoxMainSwVersion);
            this.groupBoxMainCbaInfo.Controls.Add(this.textBoxMainSwPartNumber);
            this.groupBoxMainCbaInfo.Controls.Add(this.labelMainCbaHwSerialNumber);
            this.groupBoxMainCbaInfo.Controls.Add(this.labelMainCbaFwVersion);
            this.groupBoxMainCbaInfo.Controls.Add(this.labelMainCbaHwVersion);
            this.groupBoxMainCbaInfo.Controls.Add(this.labelMainCbaHwPartNumber);
            this.groupBoxMainCbaInfo.Controls.Add(this.labelMainCbaFwPartNumber);
            this.groupBoxMainCbaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMainCbaInfo.Location = new System.Drawing.Point(6, 129);
            this.groupBoxMainCbaInfo.Name = "groupBoxMainCbaInfo";
            this.groupBoxMainCbaInfo.Size = new System.Drawing.Size(299, 202);
            this.groupBoxMainCbaInfo.TabIndex = 17;
            this.groupBoxMainCbaInfo.TabStop = false;
            this.groupBoxMainCbaInfo.Text = "Circuit Board Assembly: MAIN";
            // 
            // buttonGetMainCbaInfo
            // 
            this.buttonGetMainCbaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetMainCbaInfo.Location = new System.Drawing.Point(138, 167);
            this.buttonGetMainCbaInfo.Name = "buttonGetMainCbaInfo";
            this.buttonGetMainCbaInfo.Size = new System.Drawing.Size(120, 23);
            this.buttonGetMainCbaInfo.TabIndex = 32;
            this.buttonGetMainCbaInfo.Text = "Get Main CBA Info";
            this.buttonGetMainCbaInfo.UseVisualStyleBackColor = true;
            this.buttonGetMainCbaInfo.Click += new System.EventHandler(this.buttonGetMainCbaInfo_Click);
            // 
            // textBoxMainCbaSerial
            // 
            this.textBoxMainCbaSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainCbaSerial.Location = new System.Drawing.Point(112, 141);
            this.textBoxMainCbaSerial.Name = "textBoxMainCbaSerial";
            this.textBoxMainCbaSerial.ReadOnly = true;
            this.textBoxMainCbaSerial.Size = new System.Drawing.Size(175, 20);
            this.textBoxMainCbaSerial.TabIndex = 31;
            // 
            // textBoxMainCbaVersion
            // 
            this.textBoxMainCbaVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainCbaVersion.Location = new System.Drawing.Point(112, 113);
            this.textBoxMainCbaVersion.Name = "textBoxMainCbaVersion";
            this.textBoxMainCbaVersion.ReadOnly = true;
            this.textBoxMainCbaVersion.Size = new System.Drawing.Size(175, 20);
            this.textBoxMainCbaVersion.TabIndex = 30;
            // 
            // textBoxMainCbaPartNumber
            // 
            this.textBoxMainCbaPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainCbaPartNumber.Location = new System.Drawing.Point(112, 84);
            this.textBoxMainCbaPartNumber.Name = "textBoxMainCbaPartNumber";
            this.textBoxMainCbaPartNumber.ReadOnly = true;
            this.textBoxMainCbaPartNumber.Size = new System.Drawing.Size(175, 20);
            this.textBoxMainCbaPartNumber.TabIndex = 29;
            // 
            // textBoxMainSwVersion
            // 
            this.textBoxMainSwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainSwVersion.Location = new System.Drawing.Point(112, 55);
            this.textBoxMainSwVersion.Name = "textBoxMainSwVersion";
            this.textBoxMainSwVersion.ReadOnly = true;
            this.textBoxMainSwVersion.Size = new System.Drawing.Size(175, 20);
            this.textBoxMainSwVersion.TabIndex = 28;
            // 
            // textBoxMainSwPartNumber
            // 
            this.textBoxMainSwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainSwPartNumber.Location = new System.Drawing.Point(112, 26);
            this.textBoxMainSwPartNumber.Name = "textBoxMainSwPartNumber";
            this.textBoxMainSwPartNumber.ReadOnly = true;
            this.textBoxMainSwPartNumber.Size = new System.Drawing.Size(175, 20);
            this.textBoxMainSwPartNumber.TabIndex = 27;
            // 
            // labelMainCbaHwSerialNumber
            // 
            this.labelMainCbaHwSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainCbaHwSerialNumber.Location = new System.Drawing.Point(6, 144);
            this.labelMainCbaHwSerialNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelMainCbaHwSerialNumber.Name = "labelMainCbaHwSerialNumber";
            this.labelMainCbaHwSerialNumber.Size = new System.Drawing.Size(100, 17);
            this.labelMainCbaHwSerialNumber.TabIndex = 26;
            this.labelMainCbaHwSerialNumber.Text = "CBA Serial Number:";
            this.labelMainCbaHwSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainCbaFwVersion
            // 
            this.labelMainCbaFwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainCbaFwVersion.Location = new System.Drawing.Point(6, 58);
            this.labelMainCbaFwVersion.Margin = new System.Windows.Forms.Padding(3);
            this.labelMainCbaFwVersion.Name = "labelMainCbaFwVersion";
            this.labelMainCbaFwVersion.Size = new System.Drawing.Size(100, 17);
            this.labelMainCbaFwVersion.TabIndex = 24;
            this.labelMainCbaFwVersion.Text = "FW Version:";
            this.labelMainCbaFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainCbaHwVersion
            // 
            this.labelMainCbaHwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainCbaHwVersion.Location = new System.Drawing.Point(6, 116);
            this.labelMainCbaHwVersion.Margin = new System.Windows.Forms.Padding(3);
            this.labelMainCbaHwVersion.Name = "labelMainCbaHwVersion";
            this.labelMainCbaHwVersion.Size = new System.Drawing.Size(100, 17);
            this.labelMainCbaHwVersion.TabIndex = 23;
            this.labelMainCbaHwVersion.Text = "CBA Version:";
            this.labelMainCbaHwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainCbaHwPartNumber
            // 
            this.labelMainCbaHwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainCbaHwPartNumber.Location = new System.Drawing.Point(6, 87);
            this.labelMainCbaHwPartNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelMainCbaHwPartNumber.Name = "labelMainCbaHwPartNumber";
            this.labelMainCbaHwPartNumber.Size = new System.Drawing.Size(100, 17);
            this.labelMainCbaHwPartNumber.TabIndex = 21;
            this.labelMainCbaHwPartNumber.Text = "CBA Part Number:";
            this.labelMainCbaHwPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMainCbaFwPartNumber
            // 
            this.labelMainCbaFwPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainCbaFwPartNumber.Location = new System.Drawing.Point(6, 29);
            this.labelMainCbaFwPartNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelMainCbaFwPartNumber.Name = "labelMainCbaFwPartNumber";
            this.labelMainCbaFwPartNumber.Size = new System.Drawing.Size(100, 17);
            this.labelMainCbaFwPartNumber.TabIndex = 20;
            this.labelMainCbaFwPartNumber.Text = "FW Part Number:";
            this.labelMainCbaFwPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxModelInfo
            // 
            this.groupBoxModelInfo.Controls.Add(this.buttonGetModelInfo);
            this.groupBoxModelInfo.Controls.Add(this.textBoxAsManufacturedSerial);
            this.groupBoxModelInfo.Controls.Add(this.textBoxAsManufacturedPartNumber);
            this.groupBoxModelInfo.Controls.Add(this.labelUnitSerialNumber);
            this.groupBoxModelInfo.Controls.Add(this.labelUnitModelPartNumber);
            this.groupBoxModelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxModelInfo.Location = new System.Drawing.Point(6, 6);
            this.groupBoxModelInfo.Name = "groupBoxModelInfo";
            this.groupBoxModelInfo.Size = new System.Drawing.Size(366, 117);
            this.groupBoxModelInfo.TabIndex = 16;
            this.groupBoxModelInfo.TabStop = false;
            this.groupBoxModelInfo.Text = "Model Information";
            // 
            // buttonGetModelInfo
            // 
            this.buttonGetModelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetModelInfo.Location = new System.Drawing.Point(223, 81);
            this.buttonGetModelInfo.Name = "buttonGetModelInfo";
            this.buttonGetModelInfo.Size = new System.Drawing.Size(87, 23);
            this.buttonGetModelInfo.TabIndex = 32;
            this.buttonGetModelInfo.Text = "Get Model Info";
            this.buttonGetModelInfo.UseVisualStyleBackColor = true;
            this.buttonGetModelInfo.Click += new System.EventHandler(this.buttonGetModelInfo_Click);
            // 
            // textBoxAsManufacturedSerial
            // 
            this.textBoxAsManufacturedSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAsManufacturedSerial.Location = new System.Drawing.Point(176, 55);
            this.textBoxAsManufacturedSerial.Name = "textBoxAsManufacturedSerial";
            this.textBoxAsManufacturedSerial.ReadOnly = true;
            this.textBoxAsManufacturedSerial.Size = new System.Drawing.Size(175, 20);
            this.textBoxAsManufacturedSerial.TabIndex = 28;
            // 
            // textBoxAsManufacturedPartNumber
            // 
            this.textBoxAsManufacturedPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAsManufacturedPartNumber.Location = new System.Drawing.Point(176, 26);
            this.textBoxAsManufacturedPartNumber.Name = "textBoxAsManufacturedPartNumber";
            this.textBoxAsManufacturedPartNumber.ReadOnly = true;
            this.textBoxAsManufacturedPartNumber.Size = new System.Drawing.Size(175, 20);
            this.textBoxAsManufacturedPartNumber.TabIndex = 27;
            // 
            // labelUnitSerialNumber
            // 
            this.labelUnitSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnitSerialNumber.Location = new System.Drawing.Point(6, 58);
            this.labelUnitSerialNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelUnitSerialNumber.Name = "labelUnitSerialNumber";
            this.labelUnitSerialNumber.Size = new System.Drawing.Size(179, 17);
            this.labelUnitSerialNumber.TabIndex = 24;
            this.labelUnitSerialNumber.Text = "miniGAC2500 Unit Serial Number:";
            this.labelUnitSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnitModelPartNumber
            // 
            this.labelUnitModelPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnitModelPartNumber.Location = new System.Drawing.Point(6, 29);
            this.labelUnitModelPartNumber.Margin = new System.Windows.Forms.Padding(3);
            this.labelUnitModelPartNumber.Name = "labelUnitModelPartNumber";
            this.labelUnitModelPartNumber.Size = new System.Drawing.Size(179, 17);
            this.labelUnitModelPartNumber.TabIndex = 20;
            this.labelUnitModelPartNumber.Text = "miniGAC2500 Model Part Number:";
            this.labelUnitModelPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabDiagnosticsNormalization
            // 
            this.tabDiagnosticsNormalization.Controls.Add(this.groupBoxNormalization);
            this.tabDiagnosticsNormalization.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnosticsNormalization.Name = "tabDiagnosticsNormalization";
            this.tabDiagnosticsNormalization.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiagnosticsNormalization.Size = new System.Drawing.Size(620, 420);
            this.tabDiagnosticsNormalization.TabIndex = 1;
            this.tabDiagnosticsNormalization.Text = "Normalization";
            this.tabDiagnosticsNormalization.UseVisualStyleBackColor = true;
            // 
            // groupBoxNormalization
            // 
            this.groupBoxNormalization.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNormalization.Controls.Add(this.panel2);
            this.groupBoxNormalization.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNormalization.Location = new System.Drawing.Point(0, 3);
            this.groupBoxNormalization.Name = "groupBoxNormalization";
            this.groupBoxNormalization.Size = new System.Drawing.Size(617, 522);
            this.groupBoxNormalization.TabIndex = 8;
            this.groupBoxNormalization.TabStop = false;
            this.groupBoxNormalization.Text = "Normalization Data";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelNormalizationData);
            this.panel2.Controls.Add(this.labelMachineCorrectionParameters);
            this.panel2.Controls.Add(this.labelCellModelParameters);
            this.panel2.Controls.Add(this.textBoxCellModelParameters);
            this.panel2.Controls.Add(this.textBoxMachineCorrections);
            this.panel2.Controls.Add(this.buttonViewNormalizationData);
            this.panel2.Controls.Add(this.textBoxNormalization);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(3, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 497);
            this.panel2.TabIndex = 1;
            // 
            // labelNormalizationData
            // 
            this.labelNormalizationData.AutoSize = true;
            this.labelNormalizationData.Location = new System.Drawing.Point(10, 63);
            this.labelNormalizationData.Name = "labelNormalizationData";
            this.labelNormalizationData.Size = new System.Drawing.Size(129, 13);
            this.labelNormalizationData.TabIndex = 20;
            this.labelNormalizationData.Text = "Normalization Parameters:";
            // 
            // labelMachineCorrectionParameters
            // 
            this.labelMachineCorrectionParameters.AutoSize = true;
            this.labelMachineCorrectionParameters.Location = new System.Drawing.Point(304, 8);
            this.labelMachineCorrectionParameters.Name = "labelMachineCorrectionParameters";
            this.labelMachineCorrectionParameters.Size = new System.Drawing.Size(159, 13);
            this.labelMachineCorrectionParameters.TabIndex = 19;
            this.labelMachineCorrectionParameters.Text = "Machine-Calibration Parameters:";
            // 
            // labelCellModelParameters
            // 
            this.labelCellModelParameters.AutoSize = true;
            this.labelCellModelParameters.Location = new System.Drawing.Point(307, 143);
            this.labelCellModelParameters.Name = "labelCellModelParameters";
            this.labelCellModelParameters.Size = new System.Drawing.Size(115, 13);
            this.labelCellModelParameters.TabIndex = 18;
            this.labelCellModelParameters.Text = "Cell-Model Parameters:";
            // 
            // textBoxCellModelParameters
            // 
            this.textBoxCellModelParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCellModelParameters.Location = new System.Drawing.Point(307, 159);
            this.textBoxCellModelParameters.Multiline = true;
            this.textBoxCellModelParameters.Name = "textBoxCellModelParameters";
            this.textBoxCellModelParameters.ReadOnly = true;
            this.textBoxCellModelParameters.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCellModelParameters.Size = new System.Drawing.Size(301, 227);
            this.textBoxCellModelParameters.TabIndex = 17;
            // 
            // textBoxMachineCorrections
            // 
            this.textBoxMachineCorrections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMachineCorrections.Location = new System.Drawing.Point(307, 25);
            this.textBoxMachineCorrections.Multiline = true;
            this.textBoxMachineCorrections.Name = "textBoxMachineCorrections";
            this.textBoxMachineCorrections.ReadOnly = true;
            this.textBoxMachineCorrections.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxMachineCorrections.Size = new System.Drawing.Size(301, 115);
            this.textBoxMachineCorrections.TabIndex = 16;
            // 
            // buttonViewNormalizationData
            // 
            this.buttonViewNormalizationData.Location = new System.Drawing.Point(13, 16);
            this.buttonViewNormalizationData.Name = "buttonViewNormalizationData";
            this.buttonViewNormalizationData.Size = new System.Drawing.Size(285, 37);
            this.buttonViewNormalizationData.TabIndex = 15;
            this.buttonViewNormalizationData.Text = "Get Normalization Data";
            this.buttonViewNormalizationData.UseVisualStyleBackColor = true;
            this.buttonViewNormalizationData.Click += new System.EventHandler(this.buttonViewNormalizationData_Click);
            // 
            // textBoxNormalization
            // 
            this.textBoxNormalization.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNormalization.Location = new System.Drawing.Point(13, 79);
            this.textBoxNormalization.Multiline = true;
            this.textBoxNormalization.Name = "textBoxNormalization";
            this.textBoxNormalization.ReadOnly = true;
            this.textBoxNormalization.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxNormalization.Size = new System.Drawing.Size(288, 307);
            this.textBoxNormalization.TabIndex = 13;
            // 
            // tabDiagnosticsMisc
            // 
            this.tabDiagnosticsMisc.Controls.Add(this.buttonCellBoardPowerDown);
            this.tabDiagnosticsMisc.Controls.Add(this.labelMiscWarning);
            this.tabDiagnosticsMisc.Controls.Add(this.labelMiscWarningText);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBox7);
            this.tabDiagnosticsMisc.Controls.Add(this.checkBoxSwitchStatus);
            this.tabDiagnosticsMisc.Controls.Add(this.checkBoxAnalogValues);
            this.tabDiagnosticsMisc.Controls.Add(this.checkBoxAccelerometer);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBoxSwitchStatus);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBoxAnalogValues);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBoxAccelerometer);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBoxMiscellaneous);
            this.tabDiagnosticsMisc.Controls.Add(this.checkBoxLoadCell);
            this.tabDiagnosticsMisc.Controls.Add(this.groupBoxLoadCell);
            this.tabDiagnosticsMisc.Location = new System.Drawing.Point(4, 22);
            this.tabDiagnosticsMisc.Name = "tabDiagnosticsMisc";
            this.tabDiagnosticsMisc.Size = new System.Drawing.Size(620, 420);
            this.tabDiagnosticsMisc.TabIndex = 2;
            this.tabDiagnosticsMisc.Text = "Miscellaneous";
            this.tabDiagnosticsMisc.UseVisualStyleBackColor = true;
            // 
            // buttonCellBoardPowerDown
            // 
            this.buttonCellBoardPowerDown.Location = new System.Drawing.Point(365, 302);
            this.buttonCellBoardPowerDown.Name = "buttonCellBoardPowerDown";
            this.buttonCellBoardPowerDown.Size = new System.Drawing.Size(169, 23);
            this.buttonCellBoardPowerDown.TabIndex = 26;
            this.buttonCellBoardPowerDown.Text = "Power OFF Cell-Board";
            this.buttonCellBoardPowerDown.UseVisualStyleBackColor = true;
            this.buttonCellBoardPowerDown.Visible = false;
            this.buttonCellBoardPowerDown.Click += new System.EventHandler(this.buttonCellBoardPowerDown_Click);
            // 
            // labelMiscWarning
            // 
            this.labelMiscWarning.AutoSize = true;
            this.labelMiscWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMiscWarning.Location = new System.Drawing.Point(190, 147);
            this.labelMiscWarning.Name = "labelMiscWarning";
            this.labelMiscWarning.Size = new System.Drawing.Size(71, 13);
            this.labelMiscWarning.TabIndex = 25;
            this.labelMiscWarning.Text = "WARNING!";
            this.labelMiscWarning.Visible = false;
            // 
            // labelMiscWarningText
            // 
            this.labelMiscWarningText.AutoSize = true;
            this.labelMiscWarningText.Location = new System.Drawing.Point(190, 164);
            this.labelMiscWarningText.Name = "labelMiscWarningText";
            this.labelMiscWarningText.Size = new System.Drawing.Size(324, 26);
            this.labelMiscWarningText.TabIndex = 24;
            this.labelMiscWarningText.Text = "Collecting \"Load Cell\" and/or \"Analog\" data will cause significantly \r\nincreased battery usage!";
            this.labelMiscWarningText.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel8);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(12, 91);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(169, 204);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Error Code Log";
            this.groupBox7.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.buttonClearErrorCodeLog);
            this.panel8.Controls.Add(this.buttonGetErrorCodeLog);
            this.panel8.Controls.Add(this.listBoxErrorCodes);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel8.Location = new System.Drawing.Point(3, 22);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(163, 179);
            this.panel8.TabIndex = 1;
            // 
            // buttonClearErrorCodeLog
            // 
            this.buttonClearErrorCodeLog.Location = new System.Drawing.Point(3, 29);
            this.buttonClearErrorCodeLog.Name = "buttonClearErrorCodeLog";
            this.buttonClearErrorCodeLog.Size = new System.Drawing.Size(155, 23);
            this.buttonClearErrorCodeLog.TabIndex = 24;
            this.buttonClearErrorCodeLog.Text = "Clear Error Code Log";
            this.buttonClearErrorCodeLog.UseVisualStyleBackColor = true;
            this.buttonClearErrorCodeLog.Click += new System.EventHandler(this.buttonClearErrorCodeLog_Click);
            // 
            // buttonGetErrorCodeLog
            // 
            this.buttonGetErrorCodeLog.Location = new System.Drawing.Point(3, 0);
            this.buttonGetErrorCodeLog.Name = "buttonGetErrorCodeLog";
            this.buttonGetErrorCodeLog.Size = new System.Drawing.Size(157, 23);
            this.buttonGetErrorCodeLog.TabIndex = 24;
            this.buttonGetErrorCodeLog.Text = "Get Error Code Log";
            this.buttonGetErrorCodeLog.UseVisualStyleBackColor = true;
            this.buttonGetErrorCodeLog.Click += new System.EventHandler(this.buttonGetErrorCodeLog_Click);
            // 
            // listBoxErrorCodes
            // 
            this.listBoxErrorCodes.FormattingEnabled = true;
            this.listBoxErrorCodes.Location = new System.Drawing.Point(3, 64);
            this.listBoxErrorCodes.Name = "listBoxErrorCodes";
            this.listBoxErrorCodes.Size = new System.Drawing.Size(157, 108);
            this.listBoxErrorCodes.TabIndex = 18;
            // 
            // checkBoxSwitchStatus
            // 
            this.checkBoxSwitchStatus.AutoSize = true;
            this.checkBoxSwitchStatus.Location = new System.Drawing.Point(193, 14);
            this.checkBoxSwitchStatus.Name = "checkBoxSwitchStatus";
            this.checkBoxSwitchStatus.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSwitchStatus.TabIndex = 17;
            this.checkBoxSwitchStatus.UseVisualStyleBackColor = true;
            this.checkBoxSwitchStatus.CheckedChanged += new System.EventHandler(this.checkBoxSwitchStatus_CheckedChanged);
            // 
            // checkBoxAnalogValues
            // 
            this.checkBoxAnalogValues.AutoSize = true;
            this.checkBoxAnalogValues.Location = new System.Drawing.Point(371, 195);
            this.checkBoxAnalogValues.Name = "checkBoxAnalogValues";
            this.checkBoxAnalogValues.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAnalogValues.TabIndex = 22;
            this.checkBoxAnalogValues.UseVisualStyleBackColor = true;
            this.checkBoxAnalogValues.Visible = false;
            this.checkBoxAnalogValues.CheckedChanged += new System.EventHandler(this.checkBoxAnalogValues_CheckedChanged);
            // 
            // checkBoxAccelerometer
            // 
            this.checkBoxAccelerometer.AutoSize = true;
            this.checkBoxAccelerometer.Location = new System.Drawing.Point(371, 14);
            this.checkBoxAccelerometer.Name = "checkBoxAccelerometer";
            this.checkBoxAccelerometer.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAccelerometer.TabIndex = 19;
            this.checkBoxAccelerometer.UseVisualStyleBackColor = true;
            this.checkBoxAccelerometer.CheckedChanged += new System.EventHandler(this.checkBoxAccelerometer_CheckedChanged);
            // 
            // groupBoxSwitchStatus
            // 
            this.groupBoxSwitchStatus.Controls.Add(this.checkBoxHomePressed);
            this.groupBoxSwitchStatus.Controls.Add(this.checkBoxEnterPressed);
            this.groupBoxSwitchStatus.Controls.Add(this.checkBoxDownPressed);
            this.groupBoxSwitchStatus.Controls.Add(this.checkBoxUpPressed);
            this.groupBoxSwitchStatus.Enabled = false;
            this.groupBoxSwitchStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSwitchStatus.Location = new System.Drawing.Point(187, 11);
            this.groupBoxSwitchStatus.Name = "groupBoxSwitchStatus";
            this.groupBoxSwitchStatus.Size = new System.Drawing.Size(169, 121);
            this.groupBoxSwitchStatus.TabIndex = 14;
            this.groupBoxSwitchStatus.TabStop = false;
            this.groupBoxSwitchStatus.Text = "    Switch Status";
            // 
            // checkBoxHomePressed
            // 
            this.checkBoxHomePressed.AutoCheck = false;
            this.checkBoxHomePressed.AutoSize = true;
            this.checkBoxHomePressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxHomePressed.Location = new System.Drawing.Point(6, 94);
            this.checkBoxHomePressed.Name = "checkBoxHomePressed";
            this.checkBoxHomePressed.Size = new System.Drawing.Size(95, 17);
            this.checkBoxHomePressed.TabIndex = 4;
            this.checkBoxHomePressed.Text = "Home Pressed";
            this.checkBoxHomePressed.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnterPressed
            // 
            this.checkBoxEnterPressed.AutoCheck = false;
            this.checkBoxEnterPressed.AutoSize = true;
            this.checkBoxEnterPressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnterPressed.Location = new System.Drawing.Point(6, 71);
            this.checkBoxEnterPressed.Name = "checkBoxEnterPressed";
            this.checkBoxEnterPressed.Size = new System.Drawing.Size(92, 17);
            this.checkBoxEnterPressed.TabIndex = 3;
            this.checkBoxEnterPressed.Text = "Enter Pressed";
            this.checkBoxEnterPressed.UseVisualStyleBackColor = true;
            // 
            // checkBoxDownPressed
            // 
            this.checkBoxDownPressed.AutoCheck = false;
            this.checkBoxDownPressed.AutoSize = true;
            this.checkBoxDownPressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDownPressed.Location = new System.Drawing.Point(6, 48);
            this.checkBoxDownPressed.Name = "checkBoxDownPressed";
            this.checkBoxDownPressed.Size = new System.Drawing.Size(95, 17);
            this.checkBoxDownPressed.TabIndex = 2;
            this.checkBoxDownPressed.Text = "Down Pressed";
            this.checkBoxDownPressed.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpPressed
            // 
            this.checkBoxUpPressed.AutoCheck = false;
            this.checkBoxUpPressed.AutoSize = true;
            this.checkBoxUpPressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUpPressed.Location = new System.Drawing.Point(6, 25);
            this.checkBoxUpPressed.Name = "checkBoxUpPressed";
            this.checkBoxUpPressed.Size = new System.Drawing.Size(81, 17);
            this.checkBoxUpPressed.TabIndex = 1;
            this.checkBoxUpPressed.Text = "Up Pressed";
            this.checkBoxUpPressed.UseVisualStyleBackColor = true;
            // 
            // groupBoxAnalogValues
            // 
            this.groupBoxAnalogValues.Controls.Add(this.label4);
            this.groupBoxAnalogValues.Controls.Add(this.label7);
            this.groupBoxAnalogValues.Controls.Add(this.label8);
            this.groupBoxAnalogValues.Controls.Add(this.labelUnitTemp);
            this.groupBoxAnalogValues.Controls.Add(this.labelBatteryVoltage);
            this.groupBoxAnalogValues.Controls.Add(this.labelCellTemp);
            this.groupBoxAnalogValues.Enabled = false;
            this.groupBoxAnalogValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogValues.Location = new System.Drawing.Point(365, 193);
            this.groupBoxAnalogValues.Name = "groupBoxAnalogValues";
            this.groupBoxAnalogValues.Size = new System.Drawing.Size(169, 102);
            this.groupBoxAnalogValues.TabIndex = 15;
            this.groupBoxAnalogValues.TabStop = false;
            this.groupBoxAnalogValues.Text = "    Analog";
            this.groupBoxAnalogValues.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 17);
            this.label4.TabIndex = 24;
            this.label4.Text = "Unit Temperature:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 71);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 17);
            this.label7.TabIndex = 21;
            this.label7.Text = "Battery Voltage:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 25);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 17);
            this.label8.TabIndex = 20;
            this.label8.Text = "Cell Temperature:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnitTemp
            // 
            this.labelUnitTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnitTemp.Location = new System.Drawing.Point(97, 48);
            this.labelUnitTemp.Margin = new System.Windows.Forms.Padding(3);
            this.labelUnitTemp.Name = "labelUnitTemp";
            this.labelUnitTemp.Size = new System.Drawing.Size(65, 17);
            this.labelUnitTemp.TabIndex = 6;
            this.labelUnitTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBatteryVoltage
            // 
            this.labelBatteryVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBatteryVoltage.Location = new System.Drawing.Point(97, 71);
            this.labelBatteryVoltage.Margin = new System.Windows.Forms.Padding(3);
            this.labelBatteryVoltage.Name = "labelBatteryVoltage";
            this.labelBatteryVoltage.Size = new System.Drawing.Size(65, 17);
            this.labelBatteryVoltage.TabIndex = 1;
            this.labelBatteryVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCellTemp
            // 
            this.labelCellTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellTemp.Location = new System.Drawing.Point(97, 25);
            this.labelCellTemp.Margin = new System.Windows.Forms.Padding(3);
            this.labelCellTemp.Name = "labelCellTemp";
            this.labelCellTemp.Size = new System.Drawing.Size(65, 17);
            this.labelCellTemp.TabIndex = 0;
            this.labelCellTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxAccelerometer
            // 
            this.groupBoxAccelerometer.Controls.Add(this.label1);
            this.groupBoxAccelerometer.Controls.Add(this.label2);
            this.groupBoxAccelerometer.Controls.Add(this.label3);
            this.groupBoxAccelerometer.Controls.Add(this.labelAccelY);
            this.groupBoxAccelerometer.Controls.Add(this.labelAccelZ);
            this.groupBoxAccelerometer.Controls.Add(this.labelAccelX);
            this.groupBoxAccelerometer.Enabled = false;
            this.groupBoxAccelerometer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAccelerometer.Location = new System.Drawing.Point(365, 11);
            this.groupBoxAccelerometer.Name = "groupBoxAccelerometer";
            this.groupBoxAccelerometer.Size = new System.Drawing.Size(169, 121);
            this.groupBoxAccelerometer.TabIndex = 16;
            this.groupBoxAccelerometer.TabStop = false;
            this.groupBoxAccelerometer.Text = "    Accelerometer";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Y Axis:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 71);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "Z Axis:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 25);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "X Axis:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAccelY
            // 
            this.labelAccelY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccelY.Location = new System.Drawing.Point(97, 48);
            this.labelAccelY.Margin = new System.Windows.Forms.Padding(3);
            this.labelAccelY.Name = "labelAccelY";
            this.labelAccelY.Size = new System.Drawing.Size(45, 17);
            this.labelAccelY.TabIndex = 6;
            this.labelAccelY.Text = "0";
            this.labelAccelY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAccelZ
            // 
            this.labelAccelZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccelZ.Location = new System.Drawing.Point(97, 71);
            this.labelAccelZ.Margin = new System.Windows.Forms.Padding(3);
            this.labelAccelZ.Name = "labelAccelZ";
            this.labelAccelZ.Size = new System.Drawing.Size(45, 17);
            this.labelAccelZ.TabIndex = 1;
            this.labelAccelZ.Text = "0";
            this.labelAccelZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAccelX
            // 
            this.labelAccelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccelX.Location = new System.Drawing.Point(97, 25);
            this.labelAccelX.Margin = new System.Windows.Forms.Padding(3);
            this.labelAccelX.Name = "labelAccelX";
            this.labelAccelX.Size = new System.Drawing.Size(45, 17);
            this.labelAccelX.TabIndex = 0;
            this.labelAccelX.Text = "1024";
            this.labelAccelX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxMiscellaneous
            // 
            this.groupBoxMiscellaneous.Controls.Add(this.panel3);
            this.groupBoxMiscellaneous.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMiscellaneous.Location = new System.Drawing.Point(12, 11);
            this.groupBoxMiscellaneous.Name = "groupBoxMiscellaneous";
            this.groupBoxMiscellaneous.Size = new System.Drawing.Size(169, 74);
            this.groupBoxMiscellaneous.TabIndex = 18;
            this.groupBoxMiscellaneous.TabStop = false;
            this.groupBoxMiscellaneous.Text = "Backlight";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelBacklightState);
            this.panel3.Controls.Add(this.buttonToggleBacklight);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(3, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(163, 49);
            this.panel3.TabIndex = 1;
            // 
            // labelBacklightState
            // 
            this.labelBacklightState.AutoSize = true;
            this.labelBacklightState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBacklightState.Location = new System.Drawing.Point(63, 6);
            this.labelBacklightState.Name = "labelBacklightState";
            this.labelBacklightState.Size = new System.Drawing.Size(19, 13);
            this.labelBacklightState.TabIndex = 11;
            this.labelBacklightState.Text = "...";
            // 
            // buttonToggleBacklight
            // 
            this.buttonToggleBacklight.Location = new System.Drawing.Point(0, 22);
            this.buttonToggleBacklight.Name = "buttonToggleBacklight";
            this.buttonToggleBacklight.Size = new System.Drawing.Size(163, 23);
            this.buttonToggleBacklight.TabIndex = 10;
            this.buttonToggleBacklight.Text = "Toggle Backlight";
            this.buttonToggleBacklight.UseVisualStyleBackColor = true;
            this.buttonToggleBacklight.Click += new System.EventHandler(this.buttonToggleBacklight_Click);
            // 
            // checkBoxLoadCell
            // 
            this.checkBoxLoadCell.AutoSize = true;
            this.checkBoxLoadCell.Location = new System.Drawing.Point(193, 197);
            this.checkBoxLoadCell.Name = "checkBoxLoadCell";
            this.checkBoxLoadCell.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLoadCell.TabIndex = 20;
            this.checkBoxLoadCell.UseVisualStyleBackColor = true;
            this.checkBoxLoadCell.Visible = false;
            this.checkBoxLoadCell.CheckedChanged += new System.EventHandler(this.checkBoxLoadCell_CheckedChanged);
            // 
            // groupBoxLoadCell
            // 
            this.groupBoxLoadCell.Controls.Add(this.label9);
            this.groupBoxLoadCell.Controls.Add(this.label10);
            this.groupBoxLoadCell.Controls.Add(this.label11);
            this.groupBoxLoadCell.Controls.Add(this.labelLoadCellIn);
            this.groupBoxLoadCell.Controls.Add(this.labelLoadCellRatio);
            this.groupBoxLoadCell.Controls.Add(this.labelLoadCellOut);
            this.groupBoxLoadCell.Enabled = false;
            this.groupBoxLoadCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLoadCell.Location = new System.Drawing.Point(187, 193);
            this.groupBoxLoadCell.Name = "groupBoxLoadCell";
            this.groupBoxLoadCell.Size = new System.Drawing.Size(169, 102);
            this.groupBoxLoadCell.TabIndex = 21;
            this.groupBoxLoadCell.TabStop = false;
            this.groupBoxLoadCell.Text = "    Load Cell";
            this.groupBoxLoadCell.Visible = false;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(7, 48);
            this.label9.Margin = new System.Windows.Forms.Padding(3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 9;
            this.label9.Text = "Load Cell In:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 71);
            this.label10.Margin = new System.Windows.Forms.Padding(3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 17);
            this.label10.TabIndex = 8;
            this.label10.Text = "Ratio:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(7, 25);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 7;
            this.label11.Text = "Load Cell Out:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLoadCellIn
            // 
            this.labelLoadCellIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadCellIn.Location = new System.Drawing.Point(97, 48);
            this.labelLoadCellIn.Margin = new System.Windows.Forms.Padding(3);
            this.labelLoadCellIn.Name = "labelLoadCellIn";
            this.labelLoadCellIn.Size = new System.Drawing.Size(45, 17);
            this.labelLoadCellIn.TabIndex = 6;
            this.labelLoadCellIn.Text = "0";
            this.labelLoadCellIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLoadCellRatio
            // 
            this.labelLoadCellRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadCellRatio.Location = new System.Drawing.Point(97, 71);
            this.labelLoadCellRatio.Margin = new System.Windows.Forms.Padding(3);
            this.labelLoadCellRatio.Name = "labelLoadCellRatio";
            this.labelLoadCellRatio.Size = new System.Drawing.Size(45, 17);
            this.labelLoadCellRatio.TabIndex = 1;
            this.labelLoadCellRatio.Text = "0";
            this.labelLoadCellRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLoadCellOut
            // 
            this.labelLoadCellOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoadCellOut.Location = new System.Drawing.Point(97, 25);
            this.labelLoadCellOut.Margin = new System.Windows.Forms.Padding(3);
            this.labelLoadCellOut.Name = "labelLoadCellOut";
            this.labelLoadCellOut.Size = new System.Drawing.Size(45, 17);
            this.labelLoadCellOut.TabIndex = 0;
            this.labelLoadCellOut.Text = "1024";
            this.labelLoadCellOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripDiagnostics
            // 
            this.toolStripDiagnostics.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDiagnostics});
            this.toolStripDiagnostics.Location = new System.Drawing.Point(0, 465);
            this.toolStripDiagnostics.Name = "toolStripDiagnostics";
            this.toolStripDiagnostics.Size = new System.Drawing.Size(650, 22);
            this.toolStripDiagnostics.TabIndex = 1;
            this.toolStripDiagnostics.Text = "statusStrip1";
            // 
            // toolStripStatusLabelDiagnostics
            // 
            this.toolStripStatusLabelDiagnostics.Name = "toolStripStatusLabelDiagnostics";
            this.toolStripStatusLabelDiagnostics.Size = new System.Drawing.Size(48, 17);
            this.toolStripStatusLabelDiagnostics.Text = "Ready...";
            // 
            // textBoxUserFile
            // 
            this.textBoxUserFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUserFile.Location = new System.Drawing.Point(6, 25);
            this.textBoxUserFile.Multiline = true;
            this.textBoxUserFile.Name = "textBoxUserFile";
            this.textBoxUserFile.ReadOnly = true;
            this.textBoxUserFile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxUserFile.Size = new System.Drawing.Size(278, 148);
            this.textBoxUserFile.TabIndex = 18;
            // 
            // groupBoxUserFile
            // 
            this.groupBoxUserFile.Controls.Add(this.buttonGetUserFile);
            this.groupBoxUserFile.Controls.Add(this.textBoxUserFile);
            this.groupBoxUserFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxUserFile.Location = new System.Drawing.Point(319, 7);
            this.groupBoxUserFile.Name = "groupBoxUserFile";
            this.groupBoxUserFile.Size = new System.Drawing.Size(290, 218);
            this.groupBoxUserFile.TabIndex = 19;
            this.groupBoxUserFile.TabStop = false;
            this.groupBoxUserFile.Text = "User Settings File";
            // 
            // buttonGetUserFile
            // 
            this.buttonGetUserFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetUserFile.Location = new System.Drawing.Point(80, 179);
            this.buttonGetUserFile.Name = "buttonGetUserFile";
            this.buttonGetUserFile.Size = new System.Drawing.Size(133, 23);
            this.buttonGetUserFile.TabIndex = 19;
            this.buttonGetUserFile.Text = "Get User Settings File";
            this.buttonGetUserFile.UseVisualStyleBackColor = true;
            this.buttonGetUserFile.Click += new System.EventHandler(this.buttonGetUserFile_Click);
            // 
            // MiniGacDiagnosticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 487);
            this.Controls.Add(this.toolStripDiagnostics);
            this.Controls.Add(this.tabControlDiagnostics);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MiniGacDiagnosticsForm";
            this.Text = "miniGAC2500 - Diagnostics for Service Technicians";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MiniGacDiagnosticsForm_FormClosing);
            this.Shown += new System.EventHandler(this.MiniGacDiagnosticsForm_Shown);
            this.tabControlDiagnostics.ResumeLayout(false);
            this.tabDiagnosticsDeviceCapabilities.ResumeLayout(false);
            this.groupBoxNumSupportedLangsProds.ResumeLayout(false);
            this.groupBoxNumSupportedLangsProds.PerformLayout();
            this.tabDiagnosticsProductData.ResumeLayout(false);
            this.tabDiagnosticsProductData.PerformLayout();
            this.tabDiagnosticsVersionInfo.ResumeLayout(false);
            this.groupBoxCellCbaInfo.ResumeLayout(false);
            this.groupBoxCellCbaInfo.PerformLayout();
            this.groupBoxMainCbaInfo.ResumeLayout(false);
            this.groupBoxMainCbaInfo.PerformLayout();
            this.groupBoxModelInfo.ResumeLayout(false);
            this.groupBoxModelInfo.PerformLayout();
            this.tabDiagnosticsNormalization.ResumeLayout(false);
            this.groupBoxNormalization.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabDiagnosticsMisc.ResumeLayout(false);
            this.tabDiagnosticsMisc.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBoxSwitchStatus.ResumeLayout(false);
            this.groupBoxSwitchStatus.PerformLayout();
            this.groupBoxAnalogValues.ResumeLayout(false);
            this.groupBoxAccelerometer.ResumeLayout(false);
            this.groupBoxMiscellaneous.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBoxLoadCell.ResumeLayout(false);
            this.toolStripDiagnostics.ResumeLayout(false);
            this.toolStripDiagnostics.PerformLayout();
            this.groupBoxUserFile.ResumeLayout(false);
            this.groupBoxUserFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlDiagnostics;
        private System.Windows.Forms.TabPage tabDiagnosticsVersionInfo;
        private System.Windows.Forms.TabPage tabDiagnosticsNormalization;
        private System.Windows.Forms.GroupBox groupBoxModelInfo;
        private System.Windows.Forms.Button buttonGetModelInfo;
        private System.Windows.Forms.TextBox textBoxAsManufacturedSerial;
        private System.Windows.Forms.TextBox textBoxAsManufacturedPartNumber;
        private System.Windows.Forms.Label labelUnitSerialNumber;
        private System.Windows.Forms.Label labelUnitModelPartNumber;
        private System.Windows.Forms.GroupBox groupBoxMainCbaInfo;
        private System.Windows.Forms.Button buttonGetMainCbaInfo;
        private System.Windows.Forms.TextBox textBoxMainCbaSerial;
        private System.Windows.Forms.TextBox textBoxMainCbaVersion;
        private System.Windows.Forms.TextBox textBoxMainCbaPartNumber;
        private System.Windows.Forms.TextBox textBoxMainSwVersion;
        private System.Windows.Forms.TextBox textBoxMainSwPartNumber;
        private System.Windows.Forms.Label labelMainCbaHwSerialNumber;
        private System.Windows.Forms.Label labelMainCbaFwVersion;
        private System.Windows.Forms.Label labelMainCbaHwVersion;
        private System.Windows.Forms.Label labelMainCbaHwPartNumber;
        private System.Windows.Forms.Label labelMainCbaFwPartNumber;
        private System.Windows.Forms.GroupBox groupBoxCellCbaInfo;
        private System.Windows.Forms.Button buttonGetCellCbaInfo;
        private System.Windows.Forms.TextBox textBoxCellCbaSerial;
        private System.Windows.Forms.TextBox textBoxCellCbaVersion;
        private System.Windows.Forms.TextBox textBoxCellCbaPartNumber;
        private System.Windows.Forms.TextBox textBoxCellSwVersion;
        private System.Windows.Forms.TextBox textBoxCellSwPartNumber;
        private System.Windows.Forms.Label labelCellCbaHwSerialNumber;
        private System.Windows.Forms.Label labelCellCbaFwVersion;
        private System.Windows.Forms.Label labelCellCbaHwVersion;
        private System.Windows.Forms.Label labelCellCbaHwPartNumber;
        private System.Windows.Forms.Label labelCellCbaFwPartNumber;
        private System.Windows.Forms.Button buttonGetAllVersionInfo;
        private System.Windows.Forms.StatusStrip toolStripDiagnostics;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDiagnostics;
        private System.Windows.Forms.GroupBox groupBoxNormalization;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelNormalizationData;
        private System.Windows.Forms.Label labelMachineCorrectionParameters;
        private System.Windows.Forms.Label labelCellModelParameters;
        private System.Windows.Forms.TextBox textBoxCellModelParameters;
        private System.Windows.Forms.TextBox textBoxMachineCorrections;
        private System.Windows.Forms.Button buttonViewNormalizationData;
        private System.Windows.Forms.TextBox textBoxNormalization;
        private System.Windows.Forms.TabPage tabDiagnosticsMisc;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ListBox listBoxErrorCodes;
        private System.Windows.Forms.CheckBox checkBoxSwitchStatus;
        private System.Windows.Forms.CheckBox checkBoxAnalogValues;
        private System.Windows.Forms.CheckBox checkBoxAccelerometer;
        private System.Windows.Forms.GroupBox groupBoxSwitchStatus;
        private System.Windows.Forms.CheckBox checkBoxHomePressed;
        private System.Windows.Forms.CheckBox checkBoxEnterPressed;
        private System.Windows.Forms.CheckBox checkBoxDownPressed;
        private System.Windows.Forms.CheckBox checkBoxUpPressed;
        private System.Windows.Forms.GroupBox groupBoxAnalogValues;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelUnitTemp;
        private System.Windows.Forms.Label labelBatteryVoltage;
        private System.Windows.Forms.Label labelCellTemp;
        private System.Windows.Forms.GroupBox groupBoxAccelerometer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAccelY;
        private System.Windows.Forms.Label labelAccelZ;
        private System.Windows.Forms.Label labelAccelX;
        private System.Windows.Forms.GroupBox groupBoxMiscellaneous;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxLoadCell;
        private System.Windows.Forms.GroupBox groupBoxLoadCell;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelLoadCellIn;
        private System.Windows.Forms.Label labelLoadCellRatio;
        private System.Windows.Forms.Label labelLoadCellOut;
        private System.Windows.Forms.Button buttonToggleBacklight;
        private System.Windows.Forms.Button buttonClearErrorCodeLog;
        private System.Windows.Forms.Button buttonGetErrorCodeLog;
        private System.Windows.Forms.Label labelMiscWarning;
        private System.Windows.Forms.Label labelMiscWarningText;
        private System.Windows.Forms.Label labelBacklightState;
        private System.Windows.Forms.Button buttonCellBoardPowerDown;
        private System.Windows.Forms.TabPage tabDiagnosticsDeviceCapabilities;
        private System.Windows.Forms.Label labelNumProdsPerLangSupported;
        private System.Windows.Forms.Label labelNumLanguagesSupported;
        private System.Windows.Forms.Button buttonDiagnosticsGetNumberSupportedLanguagesProducts;
        private System.Windows.Forms.GroupBox groupBoxNumSupportedLangsProds;
        private System.Windows.Forms.TextBox textBoxNumProductsSupported;
        private System.Windows.Forms.TextBox textBoxNumLanguagesSupported;
        private System.Windows.Forms.Label labelLangProdSupport;
        private System.Windows.Forms.TabPage tabDiagnosticsProductData;
        private System.Windows.Forms.Label labelDiagnosticsProductData_ProductDataView;
        private System.Windows.Forms.Label labelDiagnosticsProductData_Instructions;
        private System.Windows.Forms.Label labelDiagnosticsProductData_Product;
        private System.Windows.Forms.Button buttonDiagnosticsProductData_SaveProductData;
        private System.Windows.Forms.ComboBox comboBoxDiagnosticsProductData_ProductIndexes;
        private System.Windows.Forms.TextBox textBoxDiagnosticsProductData_ProductDataView;
        private System.Windows.Forms.Label labelDiagnosticsProductData_Language;
        private System.Windows.Forms.Button buttonDiagnosticsProductData_GetProductData;
        private System.Windows.Forms.ComboBox comboBoxDiagnosticsProductData_InstalledLanguages;
        private System.Windows.Forms.GroupBox groupBoxUserFile;
        private System.Windows.Forms.Button buttonGetUserFile;
        private System.Windows.Forms.TextBox textBoxUserFile;
    }
}
