using System;

namespace VM_to_TerraPhoto
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ReportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ReportBrowse = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.Extention = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ReportFile
            // 
            this.ReportFile.Location = new System.Drawing.Point(125, 23);
            this.ReportFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReportFile.Name = "ReportFile";
            this.ReportFile.Size = new System.Drawing.Size(220, 22);
            this.ReportFile.TabIndex = 0;
            this.ReportFile.Tag = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Detailed Report";
            // 
            // ReportBrowse
            // 
            this.ReportBrowse.Location = new System.Drawing.Point(365, 17);
            this.ReportBrowse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ReportBrowse.Name = "ReportBrowse";
            this.ReportBrowse.Size = new System.Drawing.Size(79, 35);
            this.ReportBrowse.TabIndex = 2;
            this.ReportBrowse.Text = "Browse";
            this.ReportBrowse.UseVisualStyleBackColor = true;
            this.ReportBrowse.Click += new System.EventHandler(this.ReportBrowse_Click);
            // 
            // Ok
            // 
            this.Ok.Location = new System.Drawing.Point(267, 64);
            this.Ok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(78, 36);
            this.Ok.TabIndex = 13;
            this.Ok.Text = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(365, 64);
            this.Cancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(79, 36);
            this.Cancel.TabIndex = 14;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "Image extension";
            // 
            // Extention
            // 
            this.Extention.Location = new System.Drawing.Point(125, 67);
            this.Extention.Name = "Extention";
            this.Extention.Size = new System.Drawing.Size(115, 22);
            this.Extention.TabIndex = 16;
            this.Extention.Text = "jpg";
            this.Extention.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Form1
            // 
            this.AcceptButton = this.Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(456, 116);
            this.Controls.Add(this.Extention);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.ReportBrowse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ReportFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VisionMap to TerraPhoto (UTM)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ReportFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ReportBrowse;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Extention;
    }
}
