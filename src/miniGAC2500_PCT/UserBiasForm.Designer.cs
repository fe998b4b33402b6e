namespace miniGAC2500_PCT
{
    partial class UserBiasForm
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
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelMoistureBias = new System.Windows.Forms.Label();
            this.textBoxMoistureBias = new System.Windows.Forms.TextBox();
            this.labelTestWeightBias = new System.Windows.Forms.Label();
            this.textBoxTestWeightBias = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 12);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(58, 13);
            this.labelLanguage.TabIndex = 0;
            this.labelLanguage.Text = "Language:";
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new System.Drawing.Point(12, 34);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(47, 13);
            this.labelProduct.TabIndex = 1;
            this.labelProduct.Text = "Product:";
            // 
            // labelMoistureBias
            // 
            this.labelMoistureBias.AutoSize = true;
            this.labelMoistureBias.Location = new System.Drawing.Point(12, 67);
            this.labelMoistureBias.Name = "labelMoistureBias";
            this.labelMoistureBias.Size = new System.Drawing.Size(73, 13);
            this.labelMoistureBias.TabIndex = 2;
            this.labelMoistureBias.Text = "Moisture Bias:";
            // 
            // textBoxMoistureBias
            // 
            this.textBoxMoistureBias.Location = new System.Drawing.Point(130, 64);
            this.textBoxMoistureBias.Name = "textBoxMoistureBias";
            this.textBoxMoistureBias.Size = new System.Drawing.Size(100, 20);
            this.textBoxMoistureBias.TabIndex = 3;
            // 
            // labelTestWeightBias
            // 
            this.labelTestWeightBias.AutoSize = true;
            this.labelTestWeightBias.Location = new System.Drawing.Point(12, 96);
            this.labelTestWeightBias.Name = "labelTestWeightBias";
            this.labelTestWeightBias.Size = new System.Drawing.Size(90, 13);
            this.labelTestWeightBias.TabIndex = 4;
            this.labelTestWeightBias.Text = "Test Weight Bias:";
            // 
            // textBoxTestWeightBias
            // 
            this.textBoxTestWeightBias.Location = new System.Drawing.Point(130, 93);
            this.textBoxTestWeightBias.Name = "textBoxTestWeightBias";
            this.textBoxTestWeightBias.Size = new System.Drawing.Size(100, 20);
            this.textBoxTestWeightBias.TabIndex = 5;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(74, 130);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(155, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // UserBiasForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(244, 165);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.labelMoistureBias);
            this.Controls.Add(this.textBoxMoistureBias);
            this.Controls.Add(this.labelTestWeightBias);
            this.Controls.Add(this.textBoxTestWeightBias);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserBiasForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Bias";
            this.Load += new System.EventHandler(this.UserBiasForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelMoistureBias;
        private System.Windows.Forms.TextBox textBoxMoistureBias;
        private System.Windows.Forms.Label labelTestWeightBias;
        private System.Windows.Forms.TextBox textBoxTestWeightBias;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
