namespace MaxMenuCardGui
{
    partial class frmMain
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelLay = new System.Windows.Forms.Label();
            this.txtLayFile = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtDestFile = new System.Windows.Forms.TextBox();
            this.lblSelDest = new System.Windows.Forms.Label();
            this.grpNav = new System.Windows.Forms.GroupBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdConvert = new System.Windows.Forms.Button();
            this.cmdBrowseDest = new System.Windows.Forms.Button();
            this.chkUpload = new System.Windows.Forms.CheckBox();
            this.grpNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelLay
            // 
            this.lblSelLay.AutoSize = true;
            this.lblSelLay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelLay.Location = new System.Drawing.Point(12, 9);
            this.lblSelLay.Name = "lblSelLay";
            this.lblSelLay.Size = new System.Drawing.Size(132, 20);
            this.lblSelLay.TabIndex = 0;
            this.lblSelLay.Text = "Select the .lay file";
            // 
            // txtLayFile
            // 
            this.txtLayFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtLayFile.Location = new System.Drawing.Point(16, 34);
            this.txtLayFile.Name = "txtLayFile";
            this.txtLayFile.ReadOnly = true;
            this.txtLayFile.Size = new System.Drawing.Size(455, 20);
            this.txtLayFile.TabIndex = 1;
            this.txtLayFile.TabStop = false;
            this.txtLayFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtLayFile_MouseUp);
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBrowse.Location = new System.Drawing.Point(478, 33);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(81, 22);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "Browse...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtDestFile
            // 
            this.txtDestFile.Location = new System.Drawing.Point(16, 95);
            this.txtDestFile.Name = "txtDestFile";
            this.txtDestFile.Size = new System.Drawing.Size(455, 20);
            this.txtDestFile.TabIndex = 4;
            // 
            // lblSelDest
            // 
            this.lblSelDest.AutoSize = true;
            this.lblSelDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelDest.Location = new System.Drawing.Point(12, 70);
            this.lblSelDest.Name = "lblSelDest";
            this.lblSelDest.Size = new System.Drawing.Size(230, 20);
            this.lblSelDest.TabIndex = 3;
            this.lblSelDest.Text = "Select the destination .mem file";
            // 
            // grpNav
            // 
            this.grpNav.BackColor = System.Drawing.Color.White;
            this.grpNav.Controls.Add(this.cmdClose);
            this.grpNav.Controls.Add(this.cmdConvert);
            this.grpNav.Location = new System.Drawing.Point(0, 169);
            this.grpNav.Margin = new System.Windows.Forms.Padding(0);
            this.grpNav.Name = "grpNav";
            this.grpNav.Padding = new System.Windows.Forms.Padding(0);
            this.grpNav.Size = new System.Drawing.Size(571, 77);
            this.grpNav.TabIndex = 5;
            this.grpNav.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(14, 26);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(145, 24);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdConvert
            // 
            this.cmdConvert.Location = new System.Drawing.Point(414, 26);
            this.cmdConvert.Name = "cmdConvert";
            this.cmdConvert.Size = new System.Drawing.Size(145, 24);
            this.cmdConvert.TabIndex = 0;
            this.cmdConvert.Text = "Convert";
            this.cmdConvert.UseVisualStyleBackColor = true;
            this.cmdConvert.Click += new System.EventHandler(this.cmdConvert_Click);
            // 
            // cmdBrowseDest
            // 
            this.cmdBrowseDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBrowseDest.Location = new System.Drawing.Point(478, 95);
            this.cmdBrowseDest.Name = "cmdBrowseDest";
            this.cmdBrowseDest.Size = new System.Drawing.Size(81, 22);
            this.cmdBrowseDest.TabIndex = 6;
            this.cmdBrowseDest.Text = "Browse...";
            this.cmdBrowseDest.UseVisualStyleBackColor = true;
            this.cmdBrowseDest.Click += new System.EventHandler(this.cmdBrowseDest_Click);
            // 
            // chkUpload
            // 
            this.chkUpload.AutoSize = true;
            this.chkUpload.Location = new System.Drawing.Point(16, 123);
            this.chkUpload.Name = "chkUpload";
            this.chkUpload.Size = new System.Drawing.Size(399, 17);
            this.chkUpload.TabIndex = 7;
            this.chkUpload.Text = "Upload .mem file to System Center 2 (must be installed on this PC) after creation";
            this.chkUpload.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 233);
            this.Controls.Add(this.chkUpload);
            this.Controls.Add(this.cmdBrowseDest);
            this.Controls.Add(this.grpNav);
            this.Controls.Add(this.txtDestFile);
            this.Controls.Add(this.lblSelDest);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.txtLayFile);
            this.Controls.Add(this.lblSelLay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "Max Menu Card Converter";
            this.grpNav.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelLay;
        private System.Windows.Forms.TextBox txtLayFile;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.TextBox txtDestFile;
        private System.Windows.Forms.Label lblSelDest;
        private System.Windows.Forms.GroupBox grpNav;
        private System.Windows.Forms.Button cmdBrowseDest;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdConvert;
        private System.Windows.Forms.CheckBox chkUpload;
    }
}
