using System;

namespace VM_to_TerraPhoto
{
    partial class FinalMessage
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
            this.Message1 = new System.Windows.Forms.Label();
            this.Message2 = new System.Windows.Forms.Label();
            this.Message4 = new System.Windows.Forms.Label();
            this.Message5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.Message3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Message1
            // 
            this.Message1.AccessibleName = "";
            this.Message1.Location = new System.Drawing.Point(12, 9);
            this.Message1.Name = "Message1";
            this.Message1.Size = new System.Drawing.Size(341, 17);
            this.Message1.TabIndex = 0;
            this.Message1.Text = "Message1";
            this.Message1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Message2
            // 
            this.Message2.AccessibleName = "";
            this.Message2.Location = new System.Drawing.Point(12, 26);
            this.Message2.Name = "Message2";
            this.Message2.Size = new System.Drawing.Size(341, 17);
            this.Message2.TabIndex = 1;
            this.Message2.Text = "Message2";
            this.Message2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Message4
            // 
            this.Message4.AutoSize = true;
            this.Message4.Location = new System.Drawing.Point(12, 74);
            this.Message4.Name = "Message4";
            this.Message4.Size = new System.Drawing.Size(73, 17);
            this.Message4.TabIndex = 2;
            this.Message4.Text = "Message4";
            // 
            // Message5
            // 
            this.Message5.AutoSize = true;
            this.Message5.Location = new System.Drawing.Point(12, 94);
            this.Message5.Name = "Message5";
            this.Message5.Size = new System.Drawing.Size(73, 17);
            this.Message5.TabIndex = 3;
            this.Message5.Text = "Message5";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(256, 74);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 36);
            this.button1.TabIndex = 4;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Message3
            // 
            this.Message3.AutoSize = true;
            this.Message3.Location = new System.Drawing.Point(12, 43);
            this.Message3.Name = "Message3";
            this.Message3.Size = new System.Drawing.Size(73, 17);
            this.Message3.TabIndex = 5;
            this.Message3.Text = "Message3";
            // 
            // FinalMessage
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 123);
            this.Controls.Add(this.Message3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Message5);
            this.Controls.Add(this.Message4);
            this.Controls.Add(this.Message2);
            this.Controls.Add(this.Message1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FinalMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label Message1;
        public System.Windows.Forms.Label Message2;
        public System.Windows.Forms.Label Message4;
        public System.Windows.Forms.Label Message5;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label Message3;
    }
}
