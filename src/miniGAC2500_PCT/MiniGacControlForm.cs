/*
 * A Windows Forms window for viewing, uploading and deleting product calibration slots on a USB
 * device reached through the COMLIB.MINIGAC2500 library. A worker thread polls every 10 ms for the
 * device. When the device appears, the worker posts to the UI thread to enable the window and read
 * its languages and products. When the device reports itself disconnected, the worker disables the
 * window and drops the device object. The device's language and product slots are cached in
 * miniGAC.LanguageList and miniGAC.ProductList; RefreshProductViewTree turns that cache into the
 * tree and the language combo box, and upload and delete patch one cached slot and then rebuild
 * the view from it. Selections travel as "number: name" text in the combo boxes and as (language,
 * product) byte pairs in tree node tags, and left mouse clicks are swallowed application-wide
 * during long device operations.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using COMLIB.MINIGAC2500;

namespace miniGAC2500_PCT
{
    public class MiniGacControlForm : Form
    {
        /// <summary>
        /// Keeps the polling loop in backGroundProcess alive; FormClosing clears it and then joins
        /// the thread.
        /// </summary>
        private bool runBackgoundProcess = true;
        /// <summary>
        /// Set true while the UI thread reads device data and cleared in the finally blocks of
        /// RefreshProductViewTree and the language combo handler; the polling loop only tests it.
        /// </summary>
        private bool pauseBackgoundProcess;
        /// <summary>
        /// Null while no device is open. The worker thread assigns and clears it, and UI handlers
        /// read it, mostly through the cached LanguageList and ProductList.
        /// </summary>
        private MiniGAC2500 miniGAC;
        /// <summary>
        /// Holds the polling thread started in MiniGacControlForm_Shown; it is also read inside the
        /// loop's own condition and set to null by FormClosing after the join.
        /// </summary>
        private Thread t;

        // SW version of this program. Major.Minor.Subminor releases
        private readonly uint SwVersionMajor = 1;  // Used infrequently for non-compatible changes
        private uint SwVersionMinor = 0;  // Used for new features
        private uint SwVersionSubminor = 6;  // Used for bug-fixes only

        // used by Version/PN Release number set
        private readonly string SW_PN = "6010983";

        /// <summary>
        /// Text shown for unused slots. Several handlers decide whether a slot is empty by looking
        /// for this text in a node or combo entry, so changing it changes that test too.
        /// </summary>
        private string NAME_EMPTY = "<empty>";
        /// <summary>
        /// Combined with APP_TITLE to form both the window title and the About box heading.
        /// </summary>
        private string DEVICE_TITLE = "FentaLor miniGAC2500";
        private string APP_TITLE = "Product Calibration Transfer Tool";

        /// <summary>
        /// Builds the controls, then replaces the designer's caption with the title built from the
        /// two title fields.
        /// </summary>
        public MiniGacControlForm()
        {
            InitializeComponent();
            this.Text = DEVICE_TITLE + " - " + APP_TITLE;
            // Forces an immediate repaint so the new caption is drawn before the form finishes
            // loading.
            this.Update();
        }

        /// <summary>
        /// The thread is started on Shown rather than in the constructor because the worker calls
        /// BeginInvoke and Invoke on this form, which need its window handle to already exist.
        /// </summary>
        private void MiniGacControlForm_Shown(object sender, EventArgs e)
        {
            t = new Thread(new ThreadStart(backGroundProcess));
            t.Name = "MiniGacControlForm_BackgroundProcess";
            t.Start();
        }

        // Message filter that swallows left mouse button messages while it is installed.
        public class MouseClickMessageFilter : System.Windows.Forms.IMessageFilter
        {
            /// <summary>
            /// Returning true drops the message before any control sees it. Left button down, up
            /// and double click are blocked; other mouse buttons and the keyboard still get
            /// through.
            /// </summary>
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                switch (m.Msg)
                {
                    case LButtonDown:
                    case LButtonUp:
                    case LButtonDoubleClick:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Disposing the components container also releases the context menu, which was created
        /// with that container as its owner.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: two group boxes on a panel that starts disabled, so nothing but
        /// the menu bar can be used until a device connects and backGroundProcess enables the
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiniGacControlForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.connectionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this.groupBoxFileTransfer = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonDeleteProduct = new System.Windows.Forms.Button();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.comboBoxProductIndexes = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.buttonUploadProduct = new System.Windows.Forms.Button();
            this.comboBoxInstalledLanguages = new System.Windows.Forms.ComboBox();
            this.groupBoxInstalledProducts = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonCollapseProductList = new System.Windows.Forms.Button();
            this.buttonRefreshTreeView = new System.Windows.Forms.Button();
            this.treeViewProducts = new System.Windows.Forms.TreeView();
            this.contextMenuStripProduct = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.updateProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProductFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTwBiasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_Product = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1.SuspendLayout();
            this.backgroundPanel.SuspendLayout();
            this.groupBoxFileTransfer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxInstalledProducts.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextMenuStripProduct.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.connectionLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 373);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(629, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(451, 20);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Status bar...";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // connectionLabel
            // 
            this.connectionLabel.BackColor = System.Drawing.Color.Red;
            this.connectionLabel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.connectionLabel.ForeColor = System.Drawing.Color.Black;
            this.connectionLabel.Name = "connectionLabel";
            this.connectionLabel.Size = new System.Drawing.Size(163, 20);
            this.connectionLabel.Text = "USB: NOT CONNECTED";
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.BackColor = System.Drawing.SystemColors.Window;
            this.backgroundPanel.Controls.Add(this.groupBoxFileTransfer);
            this.backgroundPanel.Controls.Add(this.groupBoxInstalledProducts);
            this.backgroundPanel.Controls.Add(this.statusStrip1);
            this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundPanel.Enabled = false;
            this.backgroundPanel.Location = new System.Drawing.Point(0, 24);
            this.backgroundPanel.Name = "backgroundPanel";
            this.backgroundPanel.Size = new System.Drawing.Size(629, 398);
            this.backgroundPanel.TabIndex = 3;
            // 
            // groupBoxFileTransfer
            // 
            this.groupBoxFileTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFileTransfer.Controls.Add(this.panel1);
            this.groupBoxFileTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFileTransfer.Location = new System.Drawing.Point(317, 3);
            this.groupBoxFileTransfer.Name = "groupBoxFileTransfer";
            this.groupBoxFileTransfer.Size = new System.Drawing.Size(309, 367);
            this.groupBoxFileTransfer.TabIndex = 8;
            this.groupBoxFileTransfer.TabStop = false;
            this.groupBoxFileTransfer.Text = "Product Calibration Transfer";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonDeleteProduct);
            this.panel1.Controls.Add(this.labelInstructions);
            this.panel1.Controls.Add(this.labelProduct);
            this.panel1.Controls.Add(this.comboBoxProductIndexes);
            this.panel1.Controls.Add(this.labelLanguage);
            this.panel1.Controls.Add(this.buttonUploadProduct);
            this.panel1.Controls.Add(this.comboBoxInstalledLanguages);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 342);
            this.panel1.TabIndex = 0;
            // 
            // buttonDeleteProduct
            // 
            this.buttonDeleteProduct.Enabled = false;
            this.buttonDeleteProduct.Location = new System.Drawing.Point(64, 279);
            this.buttonDeleteProduct.Name = "buttonDeleteProduct";
            this.buttonDeleteProduct.Size = new System.Drawing.Size(176, 28);
            this.buttonDeleteProduct.TabIndex = 24;
            this.buttonDeleteProduct.Text = "DELETE Calibration";
            this.buttonDeleteProduct.UseVisualStyleBackColor = true;
            this.buttonDeleteProduct.Click += new System.EventHandler(this.buttonDeleteProduct_Click);
            // 
            // labelInstructions
            // 
            this.labelInstructions.AutoSize = true;
            this.labelInstructions.Location = new System.Drawing.Point(3, 3);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(293, 117);
            this.labelInstructions.TabIndex = 22;
            this.labelInstructions.Text = resources.GetString("labelInstructions.Text");
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new System.Drawing.Point(64, 179);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(68, 13);
            this.labelProduct.TabIndex = 20;
            this.labelProduct.Text = "Product-Slot:";
            // 
            // comboBoxProductIndexes
            // 
            this.comboBoxProductIndexes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProductIndexes.Enabled = false;
            this.comboBoxProductIndexes.FormattingEnabled = true;
            this.comboBoxProductIndexes.Location = new System.Drawing.Point(64, 195);
            this.comboBoxProductIndexes.Name = "comboBoxProductIndexes";
            this.comboBoxProductIndexes.Size = new System.Drawing.Size(176, 21);
            this.comboBoxProductIndexes.TabIndex = 19;
            this.comboBoxProductIndexes.SelectedIndexChanged += new System.EventHandler(this.comboBoxProductIndexes_SelectedIndexChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(64, 139);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(58, 13);
            this.labelLanguage.TabIndex = 17;
            this.labelLanguage.Text = "Language:";
            // 
            // buttonUploadProduct
            // 
            this.buttonUploadProduct.Enabled = false;
            this.buttonUploadProduct.Location = new System.Drawing.Point(64, 236);
            this.buttonUploadProduct.Name = "buttonUploadProduct";
            this.buttonUploadProduct.Size = new System.Drawing.Size(176, 28);
            this.buttonUploadProduct.TabIndex = 18;
            this.buttonUploadProduct.Text = "UPLOAD New Calibration";
            this.buttonUploadProduct.UseVisualStyleBackColor = true;
            this.buttonUploadProduct.Click += new System.EventHandler(this.buttonUploadProduct_Click);
            // 
            // comboBoxInstalledLanguages
            // 
            this.comboBoxInstalledLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInstalledLanguages.Enabled = false;
            this.comboBoxInstalledLanguages.FormattingEnabled = true;
            this.comboBoxInstalledLanguages.Location = new System.Drawing.Point(64, 155);
            this.comboBoxInstalledLanguages.Name = "comboBoxInstalledLanguages";
            this.comboBoxInstalledLanguages.Size = new System.Drawing.Size(176, 21);
            this.comboBoxInstalledLanguages.TabIndex = 16;
            this.comboBoxInstalledLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxInstalledLanguages_SelectedIndexChanged);
            this.comboBoxInstalledLanguages.DropDownClosed += new System.EventHandler(this.comboBoxInstalledLanguages_DropDownClosed);
            // 
            // groupBoxInstalledProducts
            // 
            this.groupBoxInstalledProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxInstalledProducts.Controls.Add(this.panel4);
            this.groupBoxInstalledProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInstalledProducts.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInstalledProducts.Name = "groupBoxInstalledProducts";
            this.groupBoxInstalledProducts.Size = new System.Drawing.Size(308, 367);
            this.groupBoxInstalledProducts.TabIndex = 10;
            this.groupBoxInstalledProducts.TabStop = false;
            this.groupBoxInstalledProducts.Text = "Installed Products";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonCollapseProductList);
            this.panel4.Controls.Add(this.buttonRefreshTreeView);
            this.panel4.Controls.Add(this.treeViewProducts);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(3, 22);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(302, 342);
            this.panel4.TabIndex = 1;
            // 
            // buttonCollapseProductList
            // 
            this.buttonCollapseProductList.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCollapseProductList.Location = new System.Drawing.Point(182, 316);
            this.buttonCollapseProductList.Name = "buttonCollapseProductList";
            this.buttonCollapseProductList.Size = new System.Drawing.Size(117, 23);
            this.buttonCollapseProductList.TabIndex = 24;
            this.buttonCollapseProductList.Text = "Collapse Product List";
            this.buttonCollapseProductList.UseVisualStyleBackColor = true;
            this.buttonCollapseProductList.Click += new System.EventHandler(this.buttonCollapseProductList_Click);
            // 
            // buttonRefreshTreeView
            // 
            this.buttonRefreshTreeView.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonRefreshTreeView.Location = new System.Drawing.Point(3, 316);
            this.buttonRefreshTreeView.Name = "buttonRefreshTreeView";
            this.buttonRefreshTreeView.Size = new System.Drawing.Size(112, 23);
            this.buttonRefreshTreeView.TabIndex = 23;
            this.buttonRefreshTreeView.Text = "Refresh Product List";
            this.buttonRefreshTreeView.UseVisualStyleBackColor = true;
            this.buttonRefreshTreeView.Click += new System.EventHandler(this.buttonRefreshTreeView_Click);
            // 
            // treeViewProducts
            // 
            this.treeViewProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewProducts.Location = new System.Drawing.Point(3, 3);
            this.treeViewProducts.Name = "treeViewProducts";
            this.treeViewProducts.Size = new System.Drawing.Size(296, 310);
            this.treeViewProducts.TabIndex = 10;
            this.treeViewProducts.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewProducts_NodeMouseClick);
            // 
            // contextMenuStripProduct
            // 
            this.contextMenuStripProduct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateProductToolStripMenuItem,
            this.deleteProductFileToolStripMenuItem,
            this.mTwBiasToolStripMenuItem});
            this.contextMenuStripProduct.Name = "contextMenuStripProduct";
            this.contextMenuStripProduct.Size = new System.Drawing.Size(201, 92);
            // 
            // updateProductToolStripMenuItem
            // 
            this.updateProductToolStripMenuItem.Name = "updateProductToolStripMenuItem";
            this.updateProductToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.updateProductToolStripMenuItem.Text = "Upload New Calibration";
            this.updateProductToolStripMenuItem.Click += new System.EventHandler(this.updateProductToolStripMenuItem_Click);
            // 
            // deleteProductFileToolStripMenuItem
            // 
            this.deleteProductFileToolStripMenuItem.Name = "deleteProductFileToolStripMenuItem";
            this.deleteProductFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.deleteProductFileToolStripMenuItem.Text = "Delete Calibration";
            this.deleteProductFileToolStripMenuItem.Click += new System.EventHandler(this.deleteProductFileToolStripMenuItem_Click);
            // 
            // mTwBiasToolStripMenuItem
            // 
            this.mTwBiasToolStripMenuItem.Name = "mTwBiasToolStripMenuItem";
            this.mTwBiasToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.mTwBiasToolStripMenuItem.Text = "Edit Bias";
            this.mTwBiasToolStripMenuItem.Click += new System.EventHandler(this.mTWBiasToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(629, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticsToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // diagnosticsToolStripMenuItem1
            // 
            this.diagnosticsToolStripMenuItem1.Name = "diagnosticsToolStripMenuItem1";
            this.diagnosticsToolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
            this.diagnosticsToolStripMenuItem1.Text = "Diagnostics";
            this.diagnosticsToolStripMenuItem1.Click += new System.EventHandler(this.diagnosticsToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog_Product
            // 
            this.openFileDialog_Product.FileName = "Product.CAL";
            this.openFileDialog_Product.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            this.openFileDialog_Product.RestoreDirectory = true;
            // 
            // MiniGacControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(629, 422);
            this.Controls.Add(this.backgroundPanel);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(645, 460);
            this.Name = "MiniGacControlForm";
            this.Text = "FentaLor miniGAC2500 - Product Calibration Transfer Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MiniGacControlForm_FormClosing);
            this.Shown += new System.EventHandler(MiniGacControlForm_Shown);
            this.ResizeBegin += new System.EventHandler(MiniGacControlForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(MiniGacControlForm_ResizeEnd);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.backgroundPanel.ResumeLayout(false);
            this.groupBoxFileTransfer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxInstalledProducts.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.contextMenuStripProduct.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Owns the product context menu (created with this container), so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel connectionLabel;
        private System.Windows.Forms.Panel backgroundPanel;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProduct;
        private System.Windows.Forms.ToolStripMenuItem deleteProductFileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Product;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.ComboBox comboBoxProductIndexes;
        private System.Windows.Forms.Button buttonUploadProduct;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxInstalledLanguages;
        private System.Windows.Forms.GroupBox groupBoxInstalledProducts;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TreeView treeViewProducts;
        private System.Windows.Forms.GroupBox groupBoxFileTransfer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.ToolStripMenuItem updateProductToolStripMenuItem;
        private System.Windows.Forms.Button buttonRefreshTreeView;
        private System.Windows.Forms.Button buttonDeleteProduct;
        private System.Windows.Forms.Button buttonCollapseProductList;
        private System.Windows.Forms.ToolStripMenuItem mTwBiasToolStripMenuItem;

        // Used to send a WM_SETCURSOR message to the active form.
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Runs on the worker thread. Each pass either searches for a device (when none is open),
        /// does nothing while the open device reports itself connected, or tears the device down
        /// when it reports a disconnect, then sleeps 10 ms.
        /// </summary>
        private void backGroundProcess()
        {

            // Creates callback to drive the window, and to disable mouse clicks
            System.Windows.Forms.MethodInvoker methodInvokerDelegate = null;

            // The loop ends when FormClosing clears runBackgoundProcess or when this thread is no
            // longer in the Running state.
            while (runBackgoundProcess && t.ThreadState == ThreadState.Running)
            {
                // Connect if not connected
                if (miniGAC == null)
                {
                    // Returns null when no device is found, in which case the next pass searches
                    // again.
                    miniGAC = COMLIB.MINIGAC2500.MiniGAC2500.SearchForDevice();
                    if (miniGAC != null)
                    {
                        // Have to handle issues with cross-thread access to form
                        if (methodInvokerDelegate == null)
                        {
                            // The delegate is created only once and reused on every later
                            // reconnect; it captures nothing from a single pass, so reuse is
                            // harmless.
                            methodInvokerDelegate = delegate ()
                            {
                                // The filter blocks left clicks while the device lists are read,
                                // so the user cannot act on a half-built tree; the finally block
                                // below removes it even if a refresh throws.
                                DisableMouseClicks();

                                backgroundPanel.Enabled = true;
                                connectionLabel.Text = "USB";
                                statusLabel.Text = "Ready";
                                connectionLabel.BackColor = Color.LimeGreen;

                                try
                                {
                                    // Fills LanguageList first; RefreshProductViewTree(true, ...)
                                    // then reads the languages again along with every product slot
                                    // and selects language 0, product 0 if that slot exists.
                                    RefreshLanguageList();
                                    RefreshProductViewTree(true, 0, 0);
                                }
                                finally
                                {
                                    // Re-enable User Interface activity
                                    EnableMouseClicks();
                                }

                            };
                        }
                        // BeginInvoke posts the work to the UI thread and returns at once, so the
                        // worker keeps polling while the UI reads the device.
                        BeginInvoke(methodInvokerDelegate);
                    }
                }

                // If connected, cycle through
                else
                if (miniGAC.IsConnected)
                {
                    if (!pauseBackgoundProcess)
                    {
                    }
                }
                else
                {
                    // IsConnected returned false, so the UI is reset and the device object is
                    // released before the next search.
                    miniGAC_Removed();
                }

                // A 10 ms pause between passes keeps the loop from spinning a CPU core.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Called on the worker thread when the open device reports a disconnect. It resets the UI
        /// to the waiting state, then closes, disposes and forgets the device.
        /// </summary>
        private void miniGAC_Removed()
        {
            // Invoke blocks the worker until the UI update has run. FormClosing pumps messages
            // while it joins this thread, so this call can still finish during shutdown.
            this.Invoke(new MethodInvoker(() =>
            {
                backgroundPanel.Enabled = false;
                connectionLabel.Text = "USB";
                statusLabel.Text = "Waiting for USB connection...";
                statusLabel.BackColor = new Color();
                connectionLabel.BackColor = Color.Red;

                // Removes the click filter in case the device vanished in the middle of an upload
                // or refresh that had installed it.
                EnableMouseClicks();
            }
            ));
            // The device is closed only after the UI has been disabled, so no handler can start a
            // new device call on an object that is being closed.
            miniGAC.Close();
            miniGAC.Dispose();
            // Setting null makes the next pass of backGroundProcess search for a device again.
            miniGAC = null;
        }

        private void MiniGacControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (t != null)
            {
                // The thread is stopped and joined before the device is closed so the loop cannot
                // touch a closed device. Messages are pumped while waiting, so that an Invoke from
                // miniGAC_Removed can finish.
                runBackgoundProcess = false;
                while (!t.Join(10))
                {
                    Application.DoEvents();
                }
                t = null;
            }

            // The thread has been joined by this point, so the worker can no longer be using the
            // device while it is closed.
            if (miniGAC != null)
            {
                miniGAC.Close();
                miniGAC.Dispose();
            }
        }

        /// <summary>
        /// Shows only the exception's message text in an error box; the stack trace is not shown.
        /// </summary>
        private void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, "Exception Caught", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Paints the repaint area with a light gradient running from near-white to pale blue.
        /// </summary>
        private void buttonCreateNormalization_Paint(object sender, PaintEventArgs e)
        {
            // The end point of the gradient takes the clip rectangle's Top as its X and its Bottom
            // as its Y, so the gradient direction follows the area being repainted rather than the
            // whole control.
            System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(
                new Point(0, 0),
                new Point(e.ClipRectangle.Top, e.ClipRectangle.Bottom),
                Color.FromArgb(250, 250, 255),
                Color.FromArgb(200, 240, 255));
            e.Graphics.FillRectangle(br, e.ClipRectangle);
        }

        /// <summary>
        /// Reads every language and product slot from the device into the cache. It leaves the wait
        /// cursor on and pauseBackgoundProcess set, so the caller must restore them.
        /// </summary>
        private void ReadFromMinigac2500EntireLanguageProductList()
        {
            statusLabel.Text = "Getting product data list... Please wait...";
            statusLabel.BackColor = Color.Yellow;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            pauseBackgoundProcess = true;
            // Pumps messages so the yellow status text is painted before the blocking device reads
            // start.
            Application.DoEvents();

            // Indexes are passed to the device as bytes, so an index of 256 or more would wrap
            // around to a low slot number.
            for (int languageIndex = 0; languageIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages; languageIndex++)
            {
                // A single placeholder node is created per language and stored in every empty slot
                // of that language.
                ProductNode empty = new ProductNode(true);
                string languageName = miniGAC.GetLanguageDescription((byte)languageIndex);
                // An empty description means that language slot is not installed, so all of its
                // product slots are stored as empty without asking the device for names.
                if (languageName.Length > 0)
                {
                    string productName;
                    string productDate;
                    for (int productIndex = 0; productIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; productIndex++)
                    {
                        productName = miniGAC.GetProductName((byte)languageIndex, (byte)productIndex);
                        if (productName.Length > 0)
                        {
                            // The issue date is read only for slots that have a name.
                            productDate = miniGAC.GetProductIssueDate((byte)languageIndex, (byte)productIndex);
                            miniGAC.ProductList[languageIndex, productIndex] = new ProductNode(languageIndex, productIndex, productName, productDate);
                        }
                        else
                        {
                            miniGAC.ProductList[languageIndex, productIndex] = empty;
                        }
                    }
                }
                else
                {
                    for (uint productIndex = 0; productIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; productIndex++)
                    {
                        miniGAC.ProductList[languageIndex, productIndex] = empty;
                    }
                }
            }

            statusLabel.Text = "Product data list built.";
            statusLabel.BackColor = new Color();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads each language description from the device into LanguageList. Named slots get a
        /// node carrying their index; all unnamed slots share one placeholder node. Like the other
        /// read helpers, it leaves the wait cursor and pause flag set.
        /// </summary>
        private void RefreshLanguageList()
        {
            statusLabel.Text = "Getting language data list... Please wait...";
            statusLabel.BackColor = Color.Yellow;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            pauseBackgoundProcess = true;
            Application.DoEvents();

            LanguageNode empty = new LanguageNode(true);
            string languageName;

            // RefreshProductViewTree later treats a node with a negative languageIndex as "not
            // installed" and does not list it.
            for (int languageIndex = 0; languageIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages; languageIndex++)
            {
                languageName = miniGAC.GetLanguageDescription((byte)languageIndex);
                if (languageName.Length > 0)
                {
                    miniGAC.LanguageList[languageIndex] = new LanguageNode(languageIndex, languageName);
                }
                else
                {
                    miniGAC.LanguageList[languageIndex] = empty;
                }
            }

            statusLabel.Text = "Language data was collected.";
            statusLabel.BackColor = new Color();
            Application.DoEvents();
        }

        /// <summary>
        /// Re-reads the product slots of one language into row languageIndex of ProductList, using
        /// the same rules as the full read: named slots get a node with a date, and all others
        /// share one placeholder.
        /// </summary>
        private void RefreshProductListForLanguage(int languageIndex)
        {
            statusLabel.Text = string.Format("Getting product data for language-index-{0}", (languageIndex));
            statusLabel.BackColor = Color.Yellow;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            pauseBackgoundProcess = true;
            Application.DoEvents();

            ProductNode empty = new ProductNode(true);
            string languageName = miniGAC.GetLanguageDescription((byte)languageIndex);
            string productName;
            string productDate;
            if (languageName.Length > 0)
            {
                for (int productIndex = 0; productIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; productIndex++)
                {
                    productName = miniGAC.GetProductName((byte)languageIndex, (byte)productIndex);
                    if (productName.Length > 0)
                    {
                        productDate = miniGAC.GetProductIssueDate((byte)languageIndex, (byte)productIndex);
                        miniGAC.ProductList[languageIndex, productIndex] = new ProductNode(languageIndex, productIndex, productName, productDate);
                    }
                    else
                    {
                        miniGAC.ProductList[languageIndex, productIndex] = empty;
                    }
                }
            }
            else
            {
                for (int productIndex = 0; productIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; productIndex++)
                {
                    miniGAC.ProductList[languageIndex, productIndex] = empty;
                }
            }

            statusLabel.Text = string.Format("Product data list for language-index-{0} was built.", (languageIndex));
            statusLabel.BackColor = new Color();
            Application.DoEvents();
        }

        /// <summary>
        /// Rebuilds the tree and the language combo box from the cache. With doDataReadFromDevice
        /// true it first re-reads all languages and products from the device; with false it trusts
        /// the cache, which upload and delete patch before calling it. The product that matches
        /// (selectedLanguageIndex, selectedProductIndex) becomes the selected tree node.
        /// </summary>
        private void RefreshProductViewTree(bool doDataReadFromDevice, int selectedLanguageIndex, int selectedProductIndex)
        {
            int prodIndex;
            bool found = false;
            TreeNode newChildNode = null;

            try
            {
                statusLabel.Text = "Refreshing the product list... Please wait...";
                statusLabel.BackColor = Color.Yellow;
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                pauseBackgoundProcess = true;
                // Everything is cleared and disabled first; the product combo and the two buttons
                // stay disabled until the user picks a language again, which refills them.
                treeViewProducts.Nodes.Clear();
                comboBoxInstalledLanguages.Items.Clear();
                comboBoxProductIndexes.Items.Clear();
                comboBoxInstalledLanguages.Enabled = false;
                comboBoxProductIndexes.Enabled = false;
                buttonUploadProduct.Enabled = false;
                buttonDeleteProduct.Enabled = false;
                Application.DoEvents();

                // RefreshProductListForLanguage below does not fill LanguageList, so the language
                // read is needed before the loop tests languageIndex.
                if (doDataReadFromDevice)
                {
                    RefreshLanguageList();
                }

                for (int index = 0; index < miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages; index++)
                {
                    if (doDataReadFromDevice)
                    {
                        RefreshProductListForLanguage(index);
                    }

                    // Only languages whose cached node has a non-negative index appear in the tree
                    // and the combo box.
                    if (miniGAC.LanguageList[index].languageIndex >= 0)
                    {
                        // Find index of last valid entry
                        int lastProduct = -1;
                        // Scans backwards for the highest used slot. Example: with 8 slots per
                        // language and slots 0, 1 and 3 used, prodIndex goes 8, 7, 6, 5, 4
                        // checking slots 7 to 4, then finds slot 3 used, so lastProduct is 3. With
                        // no used slot it stays -1.
                        for (prodIndex = miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; prodIndex > 0; prodIndex--)
                        {
                            if (miniGAC.ProductList[index, prodIndex - 1].productIndex >= 0)
                            {
                                lastProduct = prodIndex - 1;
                                break;
                            }
                        }

                        // This "number: name" text is the same text SelectedLanguageNumber later
                        // splits at the colon to recover the device language number, so both
                        // places must keep this format.
                        string langNodeName = miniGAC.LanguageList[index].languageIndex + ": " + miniGAC.LanguageList[index].name;
                        TreeNode newLanguageNode = treeViewProducts.Nodes.Add(langNodeName);
                        comboBoxInstalledLanguages.Items.Add(langNodeName);
                        // Language nodes are tagged with an int, and product nodes with a byte
                        // pair; the context menu handlers only expect the pair, which is why the
                        // menu is only shown for level-1 nodes.
                        newLanguageNode.Tag = index;

                        Application.DoEvents();

                        // Every slot from 0 to the highest used one is listed, including empty
                        // gaps. Example: with slots 0, 1 and 3 used, nodes 0, 1, 2 (empty) and 3
                        // are added, followed by node 4 as the next free slot.
                        if (lastProduct >= 0)
                        {
                            for (prodIndex = 0; prodIndex <= lastProduct; prodIndex++)
                            {
                                // Case-insensitive match on the placeholder name: empty slots are
                                // shown without a date, used slots with their issue date in
                                // brackets.
                                if (string.Compare(miniGAC.ProductList[index, prodIndex].name, NAME_EMPTY, true) == 0)
                                {
                                    langNodeName = prodIndex + ": " + miniGAC.ProductList[index, prodIndex].name;
                                }
                                else
                                {
                                    langNodeName = prodIndex + ": " + miniGAC.ProductList[index, prodIndex].name + "  (" + miniGAC.ProductList[index, prodIndex].issueDate + ")";
                                }

                                newChildNode = newLanguageNode.Nodes.Add(langNodeName);
                                newChildNode.Tag = new Tuple<byte, byte>((byte)index, (byte)prodIndex);
                                // Only the nodes listed in this loop can match the requested
                                // selection; the trailing free slot and the lone slot 0 added
                                // below are never matched.
                                if (index == selectedLanguageIndex && prodIndex == selectedProductIndex)
                                {
                                    treeViewProducts.SelectedNode = newChildNode;
                                    found = true;
                                }
                            }

                            // After the loop prodIndex is lastProduct + 1, so one free slot is
                            // offered for a new upload, unless the last used slot is the final
                            // one.
                            if (lastProduct < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang-1)
                            {
                                langNodeName = prodIndex + ": " + miniGAC.ProductList[index, prodIndex].name;

                                newChildNode = newLanguageNode.Nodes.Add(langNodeName);
                                newChildNode.Tag = new Tuple<byte, byte>((byte)index, (byte)prodIndex);
                            }
                        }
                        else
                        {
                            // A language with no products gets a single node for slot 0, so
                            // something can still be uploaded to it.
                            langNodeName = 0 + ": " + miniGAC.ProductList[index, 0].name;

                            newChildNode = newLanguageNode.Nodes.Add(langNodeName);
                            newChildNode.Tag = new Tuple<byte, byte>((byte)index, (byte)0);
                        }

                        newLanguageNode.Expand();
                        // Until a match is found, each language's last added node is selected in
                        // turn, so without a match the last language's final node ends up
                        // selected.
                        if (!found)
                        {
                            treeViewProducts.SelectedNode = newChildNode;
                        }

                        treeViewProducts.Refresh();
                        Application.DoEvents();
                    }
                }

                // The language combo is enabled only when the whole rebuild succeeds; after an
                // exception it stays disabled.
                comboBoxInstalledLanguages.Enabled = true;
                statusLabel.Text = "Product list updated.";
                statusLabel.BackColor = new Color();
            }
            catch (Exception ex)
            {
                // Any device or cast error during the rebuild leaves the tree partly filled and
                // turns the status bar red.
                statusLabel.Text = "Error occurred while getting products.";
                statusLabel.BackColor = Color.Red;
                HandleException(ex);
            }
            finally
            {
                // This finally block also restores the cursor and pause flag that the read helpers
                // leave set.
                pauseBackgoundProcess = false;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Selecting the node on any click, including a right click, matters because the context
        /// menu handlers read their target from SelectedNode.Tag.
        /// </summary>
        private void treeViewProducts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeViewProducts.SelectedNode = e.Node;

            if (e.Button == MouseButtons.Right)
            {
                // The menu is shown only for product nodes (level 1), whose tags are byte pairs;
                // language nodes are tagged with an int.
                if (e.Node.Level == 1)
                {
                    contextMenuStripProduct.Show(treeViewProducts, e.Location);
                }
                // Delete and bias editing are offered only when the node text does not contain the
                // empty-slot placeholder; upload is always enabled.
                string value = treeViewProducts.SelectedNode.Text;
                if (!value.Contains(NAME_EMPTY))
                {
                    deleteProductFileToolStripMenuItem.Enabled = true;
                    mTwBiasToolStripMenuItem.Enabled = true;
                }
                else
                {
                    deleteProductFileToolStripMenuItem.Enabled = false;
                    mTwBiasToolStripMenuItem.Enabled = false;
                }
            }
        }

        #region CONTEXT MENU -------------------------------

        /// <summary>
        /// Reads the byte pair from the selected node and reports success on the status bar; no
        /// device call is made here. A missing node or a node tagged with an int throws, and the
        /// error branch restores the cursor.
        /// </summary>
        private void getProductFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                statusLabel.BackColor = Color.Yellow;
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                statusLabel.Text = "Getting product data... Please wait...";
                Application.DoEvents();

                Tuple<byte, byte> index = (Tuple<byte, byte>)treeViewProducts.SelectedNode.Tag;

                statusLabel.Text = "Product data received.";
                statusLabel.BackColor = new Color();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                statusLabel.Text = "Error occurred while getting product data.";
                statusLabel.BackColor = Color.Red;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;

                HandleException(ex);
            }
        }

        /// <summary>
        /// Asks the user to confirm uploading the named file to a slot, using the cached language
        /// and product names for the description. Returns true only for Yes; No is the default
        /// button.
        /// </summary>
        private bool confirmIntentToUploadProduct(string xmlProductFileName, int selectedLanguageIndex, int selectedProductIndex)
        {
            bool retVal = false;
            string ls = miniGAC.LanguageList[selectedLanguageIndex].name;
            string ps = miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].name;
            const string formTitleStr = "Confirm Product Data Upload";
            string lineString = "-";
            int index;
            // The dash line is one character longer than the title: 27 title characters give 28
            // dashes.
            for (index = 0; index < formTitleStr.Length; index++)
            {
                lineString += "-";
            }

            const string msgStr = "Product calibration data from file\n{0}\n" +
                "is about to be uploaded to location:\n" +
                "  Language = {1}   (Language number = {2})\n" +
                "  Product = {3}   (Product number = {4})\n" +
                "Do you want to proceed?";
            // The dash lines contain no braces, so concatenating them into the format string does
            // not disturb placeholders {0} to {4}.
            string msg = string.Format(lineString + "\n" + msgStr+ "\n" + lineString, xmlProductFileName, ls, selectedLanguageIndex, ps, selectedProductIndex);
            DialogResult iResult = MessageBox.Show(msg, formTitleStr, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (iResult == DialogResult.Yes)
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Delete confirmation with No as the default button. Returns true only for Yes.
        /// </summary>
        private bool confirmIntentToDeleteProduct(int selectedLanguageIndex, int selectedProductIndex)
        {
            bool retVal = false;

            string ls = miniGAC.LanguageList[selectedLanguageIndex].name;
            string ps = miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].name;
            const string formTitleStr = "WARNING! Confirm Product DELETION";
            string lineString = "-";
            int index;
            for (index = 0; index < formTitleStr.Length; index++)
            {
                lineString += "-";
            }

            // Placeholders are numbered out of order here: {0} is the language number, {1} its
            // name, {2} the product number and {3} its name, matching the argument order below.
            string msgStr = lineString + "\n" +
                "Product calibration data located at:\n" +
                "  Language = {1}   (Language number = {0})\n" +
                "  Product = {3}   (Product number = {2})\n" +
                "is about to be DELETED!\n" +
                "Do you want to proceed?";
            string msg = string.Format(msgStr + "\n" + lineString, selectedLanguageIndex, ls, selectedProductIndex, ps);
            DialogResult iResult = MessageBox.Show(msg, formTitleStr, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (iResult == DialogResult.Yes)
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Deletes the slot chosen through the combo boxes after confirmation. On success it
        /// patches the cache and rebuilds the view without a device read; on failure it re-reads
        /// the whole device so the view matches the device's real state.
        /// </summary>
        private void deleteProduct(int selectedLanguageIndex, int selectedProductIndex)
        {
            statusLabel.Text = "Deleting product file...";
            Application.DoEvents();

            bool retVal = confirmIntentToDeleteProduct(selectedLanguageIndex, selectedProductIndex);
            if (retVal)
            {
                if (miniGAC.DeleteProductFile((byte)selectedLanguageIndex, (byte)selectedProductIndex))
                {
                    statusLabel.Text = "Product file deleted.";
                    // The cached slot is marked empty locally rather than re-read, so the rebuild
                    // below can skip the device.
                    miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].languageIndex = -1;
                    miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].productIndex = -1;
                    miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].name = NAME_EMPTY;
                    miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].issueDate = NAME_EMPTY;

                    // The rebuild clears the product combo and disables the delete button, so the
                    // user must pick a language again before the next action.
                    RefreshProductViewTree(false, selectedLanguageIndex, selectedProductIndex);
                    MessageBox.Show("Product delete complete.", "Product Delete", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    statusLabel.Text = "Product deletion failed.";
                    MessageBox.Show("Product deletion failed!", "Product Delete", MessageBoxButtons.OK, MessageBoxIcon.None);
                    // Full re-read because after a failed delete the cache can no longer be
                    // assumed to match the device.
                    RefreshProductViewTree(true, selectedLanguageIndex, selectedProductIndex);

                }
            }
            else
            {
                statusLabel.Text = "Product file deletion aborted.";
            }
        }

        /// <summary>
        /// Context-menu version of deleteProduct. It takes the slot from the selected tree node's
        /// byte pair instead of the combo boxes, and catches its own errors.
        /// </summary>
        private void deleteProductFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                statusLabel.Text = "Deleting product file...";
                Application.DoEvents();

                // The tag is a byte pair because the menu is only shown for product nodes;
                // SelectedNode was set by the click handler.
                Tuple<byte, byte> index = (Tuple<byte, byte>)treeViewProducts.SelectedNode.Tag;

                bool retVal = confirmIntentToDeleteProduct(index.Item1, index.Item2);
                if (retVal)
                {
                    if (miniGAC.DeleteProductFile(index.Item1, index.Item2))
                    {
                        statusLabel.Text = "Product file deleted.";

                        // Find and remove node from product list
                        treeViewProducts.SelectedNode.Remove();

                        // The node was removed above, but the tree is rebuilt from the cache
                        // anyway, so the cache must be marked empty here for the slot to appear as
                        // empty again.
                        miniGAC.ProductList[index.Item1, index.Item2].languageIndex = -1;
                        miniGAC.ProductList[index.Item1, index.Item2].productIndex = -1;
                        miniGAC.ProductList[index.Item1, index.Item2].name = NAME_EMPTY;
                        miniGAC.ProductList[index.Item1, index.Item2].issueDate = NAME_EMPTY;

                        RefreshProductViewTree(false, index.Item1, index.Item2);
                        MessageBox.Show("Product delete complete.", "Product Delete", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        statusLabel.Text = "Product deletion failed.";
                        MessageBox.Show("Product deletion failed!", "Product Delete", MessageBoxButtons.OK, MessageBoxIcon.None);
                        RefreshProductViewTree(true, index.Item1, index.Item2);

                    }
                }
                else
                {
                    statusLabel.Text = "Product file deletion aborted.";
                }
            }
            catch (Exception ex)
            {
                statusLabel.Text = "Error occurred while deleting product file";

                HandleException(ex);
            }
        }


        #endregion CONTEXT MENU ----------------------------

        /// <summary>
        /// Exiting raises FormClosing, which stops the polling thread and closes the device.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Layout is suspended for the whole drag and resumed once in ResizeEnd, so child controls
        /// are laid out once instead of on every mouse move.
        /// </summary>
        private void MiniGacControlForm_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        private void MiniGacControlForm_ResizeEnd(object sender, EventArgs e)
        {
            this.ResumeLayout();
        }

        /// <summary>
        /// Window message numbers tested by MouseClickMessageFilter.
        /// </summary>
        private const int LButtonDown = 0x0201;
        private const int LButtonUp = 0x0202;
        private const int LButtonDoubleClick = 0x0203;

        /// <summary>
        /// Non-null exactly while the filter is installed; the two methods below use this to make
        /// install and removal idempotent.
        /// </summary>
        MouseClickMessageFilter Filter;

        /// <summary>
        /// Installs the filter application-wide, so left clicks are blocked in every window on this
        /// thread, including message boxes, until EnableMouseClicks runs.
        /// </summary>
        private void DisableMouseClicks()
        {
            if (Filter == null)
            {
                Filter = new MouseClickMessageFilter();
                Application.AddMessageFilter(Filter);
            }
        }

        /// <summary>
        /// Safe to call when no filter is installed; the null check turns a second call into a
        /// no-op.
        /// </summary>
        private void EnableMouseClicks( )
        {
            if (Filter != null)
            {
                Application.RemoveMessageFilter(Filter);
                Filter = null;
            }
         }

        /// <summary>
        /// Lets the user pick a calibration file and, after confirmation, sends it to the given
        /// slot. On success the slot's cached name and date are re-read from the device and the
        /// view is rebuilt from the cache. Cancelling the file dialog does nothing, and every other
        /// branch restores the cursor and removes the click filter.
        /// </summary>
        private void UploadProduct(int selectedLanguageIndex, int selectedProductIndex)
        {
            bool retVal = false;

            try
            {
                // The upper bounds accept values equal to the maximum counts, so the callers' own
                // range checks and the selection sources limit the actual indexes.
                if ((selectedLanguageIndex >= 0) && (selectedLanguageIndex <= miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages) && (selectedProductIndex >= 0) && (selectedProductIndex <= miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang))
                {
                    openFileDialog_Product.Filter = "CAL files (*.CAL, *.xml)|*.xml;*.CAL";
                    if (openFileDialog_Product.ShowDialog() == DialogResult.OK)
                    {
                        statusLabel.Text = "Uploading product data...";
                        statusLabel.BackColor = Color.Yellow;
                        // The dialog shows only the file name (SafeFileName), while the upload
                        // below uses the full path (FileName).
                        retVal = confirmIntentToUploadProduct(openFileDialog_Product.SafeFileName, selectedLanguageIndex, selectedProductIndex);

                        // The wait cursor and click filter are applied even when the user answered
                        // No; the else branch below removes them again.
                        Cursor.Current = Cursors.WaitCursor;
                        Application.UseWaitCursor = true;
                        Application.DoEvents();

                        // Refresh the cursor of the active form, then disable User Interface activity
                        Form activeForm = Form.ActiveForm;
                        if ((activeForm != null) && (activeForm.Handle != System.IntPtr.Zero))
                        {
                            SendMessage(activeForm.Handle, 0x20, activeForm.Handle, (IntPtr)1);
                        }
                        this.DisableMouseClicks();
                        Application.DoEvents();

                        // retVal first carries the user's answer and is then reused for the device
                        // result.
                        if (retVal)
                        {
                            retVal = miniGAC.sendXmlProductFileToMinigac(openFileDialog_Product.FileName, selectedLanguageIndex, selectedProductIndex);
                            if (retVal)
                            {
                                // Update database
                                miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].languageIndex = selectedLanguageIndex;
                                miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].productIndex = selectedProductIndex;
                                // Name and date come back from the device rather than from the
                                // file, so the cache shows what the device actually stored.
                                miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].name = miniGAC.GetProductName((byte)selectedLanguageIndex, (byte)selectedProductIndex);
                                miniGAC.ProductList[selectedLanguageIndex, selectedProductIndex].issueDate = miniGAC.GetProductIssueDate((byte)selectedLanguageIndex, (byte)selectedProductIndex);

                                RefreshProductViewTree(false, selectedLanguageIndex, selectedProductIndex);
                                statusLabel.Text = "Product data upload complete.";
                                statusLabel.BackColor = new Color();
                                Cursor.Current = Cursors.Default;
                                Application.UseWaitCursor = false;

                                // The filter is removed before the message box because it blocks
                                // left clicks, which would otherwise make the OK button
                                // unclickable with the mouse.
                                EnableMouseClicks();
                                Application.DoEvents();

                                MessageBox.Show("Product data upload complete.", "Product data upload", MessageBoxButtons.OK, MessageBoxIcon.None);

                            }
                            else
                            {
                                // A false return from the send is reported as an incompatible
                                // file; the slot's cache and the tree are left unchanged.
                                statusLabel.Text = "Incorrect product calibration data format. Upload failed.";
                                statusLabel.BackColor = Color.Red;
                                Cursor.Current = Cursors.Default;
                                Application.UseWaitCursor = false;

                                EnableMouseClicks();
                                Application.DoEvents();
                                MessageBox.Show("Invalid product calibration file type!\nThe calibration file selected was not compatible with the miniGAC2500.\nAborting calibration upload process.", "Product Calibration Upload Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            statusLabel.Text = "Product file upload aborted.";
                            statusLabel.BackColor = new Color();
                            Cursor.Current = Cursors.Default;
                            Application.UseWaitCursor = false;
                            EnableMouseClicks();
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Besides resetting the cursor and filter, the product controls are disabled, so
                // the user must reselect a language before trying again.
                statusLabel.Text = "Error occurred while uploading product file.";
                statusLabel.BackColor = Color.Red;
                comboBoxProductIndexes.Enabled = false;
                buttonUploadProduct.Enabled = false;
                buttonDeleteProduct.Enabled = false;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                EnableMouseClicks();
                Application.DoEvents();
                HandleException(ex);
            }
        }

        // Beginning of Product Calibration Transfer section

        /// <summary>
        /// The device number of the chosen language, or -1 with none chosen. The entry starts
        /// with its language number, as languages without a description are not listed.
        /// </summary>
        private int SelectedLanguageNumber()
        {
            // Example: a selected entry "2: English" splits to "2" and returns 2. Entries are
            // built by RefreshProductViewTree in this format, so the parse succeeds for any listed
            // language.
            return (comboBoxInstalledLanguages.SelectedIndex < 0) ? -1 : int.Parse(comboBoxInstalledLanguages.Text.Split(':')[0]);
        }

        /// <summary>
        /// Uploads to the slot chosen in the two combo boxes; invalid selections only show a
        /// warning.
        /// </summary>
        private void buttonUploadProduct_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedLanguageIndex = SelectedLanguageNumber();
                if ((selectedLanguageIndex >= 0) && (selectedLanguageIndex <= miniGAC.MaxNumberLanguagesAndProductsSupported.maxLanguages))
                {
                    // The product combo lists slots from 0 with no gaps, so its SelectedIndex
                    // equals the product slot number.
                    int selectedProductIndex = comboBoxProductIndexes.SelectedIndex;
                    if ((selectedProductIndex >= 0) && (selectedProductIndex <= miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang))
                    {
                        UploadProduct(selectedLanguageIndex, selectedProductIndex);
                    }
                    else
                    {
                        MessageBox.Show("Invalid product selected. Please select a valid product and try again.", "Invalid Product Selected", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Invalid language selected. Please select a valid language and try again.", "Invalid Language Selected", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                statusLabel.Text = "Error occurred while uploading product file.";
                statusLabel.BackColor = Color.Red;
                comboBoxProductIndexes.Enabled = false;
                buttonUploadProduct.Enabled = false;
                buttonDeleteProduct.Enabled = false;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                EnableMouseClicks();
                Application.DoEvents();
                HandleException(ex);
            }
        }

        /// <summary>
        /// Refills the product combo for the chosen language from the cache only, without device
        /// reads: one entry per slot up to the highest used slot plus one free slot, or just slot 0
        /// when the language has no products.
        /// </summary>
        private void comboBoxInstalledLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                statusLabel.Text = "Building product index list... Please wait...";
                statusLabel.BackColor = Color.Yellow;
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                // The buttons stay disabled until a product entry is picked, which enables them in
                // comboBoxProductIndexes_SelectedIndexChanged.
                pauseBackgoundProcess = true;
                comboBoxProductIndexes.Items.Clear();
                buttonUploadProduct.Enabled = false;
                buttonDeleteProduct.Enabled = false;
                Application.DoEvents();

                int selectedLanguageIndex = SelectedLanguageNumber();
                String value;
                uint maxIndex = 0;
                bool maxIndexWithValue = false;
                for (uint productIndex = 0; productIndex < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; productIndex++)
                {
                    value = miniGAC.ProductList[selectedLanguageIndex, productIndex].name;
                    // Exact, case-sensitive comparison with the placeholder, unlike the
                    // case-insensitive test in the tree rebuild.
                    if (!value.Equals(NAME_EMPTY))
                    {
                        comboBoxProductIndexes.Items.Add(productIndex + ": " + value);
                        maxIndex = productIndex;
                        maxIndexWithValue = true;
                    }
                    else
                    {
                        comboBoxProductIndexes.Items.Add(productIndex + ": " + NAME_EMPTY);
                    }
                }

                // productCount is the number of entries to keep: the highest used slot plus two
                // (to keep one free slot), or 1 when every slot is empty.
                uint productCount = 1;

                if (maxIndexWithValue)
                {
                    productCount = maxIndex + 2;
                }
                else
                {
                    productCount = 1;
                }

                // Trims the trailing empty entries. Example: with 8 slots and slot 3 the highest
                // used, productCount is 5, so the loop runs for 5, 6 and 7 and removes the item at
                // position 5 three times, leaving entries 0 to 4.
                for (uint index = productCount; index < miniGAC.MaxNumberLanguagesAndProductsSupported.maxProductsPerLang; index++)
                {
                    // Each removal shifts the later items down, so removing at the same position
                    // repeatedly deletes the whole tail.
                    comboBoxProductIndexes.Items.RemoveAt((int)productCount);
                }

                comboBoxProductIndexes.Refresh();
                comboBoxProductIndexes.Enabled = true;
                statusLabel.Text = "Build of product index list is complete.";
                statusLabel.BackColor = new Color();
            }
            catch (Exception ex)
            {
                statusLabel.Text = "Error occurred while building product list.";
                statusLabel.BackColor = Color.Red;
                HandleException(ex);
            }
            finally
            {
                pauseBackgoundProcess = false;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows the wait cursor as the drop-down closes, ahead of the list rebuild that a new
        /// selection triggers.
        /// </summary>
        private void comboBoxInstalledLanguages_DropDownClosed(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Upload is allowed to any listed slot, empty or not; delete only to slots whose text does
        /// not contain the placeholder.
        /// </summary>
        private void comboBoxProductIndexes_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonUploadProduct.Enabled = true;
            string value = comboBoxProductIndexes.Text;
            if (!value.Contains(NAME_EMPTY))
            {
                buttonDeleteProduct.Enabled = true;
            }
            else
            {
                buttonDeleteProduct.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the title, part number and version from the fields above; with the values as set
        /// the version line reads "Version 1.0.6".
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var title = DEVICE_TITLE + " - " + APP_TITLE;
            var titleLength = title.Length;
            var headerLine = "-";
            // As in the confirm dialogs, the dash line ends up one character longer than the
            // title.
            for (int i = 0; i < titleLength; i++)
            {
                headerLine += "-";
            }
            var temp = string.Format("Version {0}.{1}.{2}", SwVersionMajor, SwVersionMinor, SwVersionSubminor);
            string message = headerLine +
                "\nFentaLor\n" + APP_TITLE + " (PCT)\n" +
                "Software p/n " + SW_PN + "\n" +
                temp + "\n" +
                "\n" +
                "Copyright© 2017, All Rights Reserved\n" + headerLine;
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The diagnostics window works on the same open device object and is disposed after it
        /// closes; without a device only a warning is shown.
        /// </summary>
        private void diagnosticsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (miniGAC != null)
            {
                using (MiniGacDiagnosticsForm diagForm = new MiniGacDiagnosticsForm(miniGAC))
                {
                    diagForm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("No USB connection established. Aborting diagnostics.", "Diagnostics Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Reads the issue date of the slot chosen in the two combo boxes from the device.
        /// </summary>
        private void buttonSaveProductData_Click(object sender, EventArgs e)
        {
            int selectedLanguageIndex = SelectedLanguageNumber();
            int selectedProductIndex = comboBoxProductIndexes.SelectedIndex;

            // With no language or product selected the -1 index is cast to byte and becomes 255.
            var issueDate = miniGAC.GetProductIssueDate((byte)selectedLanguageIndex, (byte)selectedProductIndex);
        }

        /// <summary>
        /// Uploads to the slot of the right-clicked tree node, whose byte pair tag is widened to
        /// int for UploadProduct.
        /// </summary>
        private void updateProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tuple<byte, byte> index = (Tuple<byte, byte>)treeViewProducts.SelectedNode.Tag;
            int selectedLanguageIndex = index.Item1;
            int selectedProductIndex = index.Item2;

            UploadProduct(selectedLanguageIndex, selectedProductIndex);
        }

        /// <summary>
        /// Full device re-read, selecting language 0, product 0 if that slot is listed.
        /// </summary>
        private void buttonRefreshTreeView_Click(object sender, EventArgs e)
        {
            RefreshProductViewTree(true, 0, 0);
        }

        /// <summary>
        /// Delete through the combo boxes; deleteProduct handles the confirmation and refresh, and
        /// this handler catches its errors.
        /// </summary>
        private void buttonDeleteProduct_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedLanguageIndex = SelectedLanguageNumber();
                int selectedProductIndex = comboBoxProductIndexes.SelectedIndex;

                deleteProduct(selectedLanguageIndex, selectedProductIndex);
            }
            catch (Exception ex)
            {
                statusLabel.Text = "Error occurred while deleting product file";

                HandleException(ex);
            }
        }

        /// <summary>
        /// Only collapses the display; the next rebuild expands every language again.
        /// </summary>
        private void buttonCollapseProductList_Click(object sender, EventArgs e)
        {
            treeViewProducts.CollapseAll();
        }

        /// <summary>
        /// Opens the bias editor modally for the slot of the right-clicked product node, passing it
        /// the open device.
        /// </summary>
        private void mTWBiasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (miniGAC != null)
            {
                Tuple<byte, byte> index = (Tuple<byte, byte>)treeViewProducts.SelectedNode.Tag;
                int selectedLanguageIndex = index.Item1;
                int selectedProductIndex = index.Item2;

                // The using block disposes the editor as soon as its modal dialog closes.
                using (UserBiasForm editBiasFrame = new UserBiasForm(miniGAC, selectedLanguageIndex, selectedProductIndex))
                {
                    editBiasFrame.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("No USB connection established. Aborting editing bias values.", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        // Ending of Product Calibration Transfer section

    }
}
