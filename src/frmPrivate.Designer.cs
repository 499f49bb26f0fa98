namespace AlneLor
{
    partial class frmPrivate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.list_privatechat = new System.Windows.Forms.ListBox();
            this.textPrivateSend = new System.Windows.Forms.TextBox();
            this.btnPrivateSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list_privatechat
            // 
            this.list_privatechat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.list_privatechat.FormattingEnabled = true;
            this.list_privatechat.Location = new System.Drawing.Point(3, 3);
            this.list_privatechat.Name = "list_privatechat";
            this.list_privatechat.Size = new System.Drawing.Size(278, 225);
            this.list_privatechat.TabIndex = 0;
            // 
            // textPrivateSend
            // 
            this.textPrivateSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textPrivateSend.Location = new System.Drawing.Point(3, 236);
            this.textPrivateSend.Name = "textPrivateSend";
            this.textPrivateSend.Size = new System.Drawing.Size(222, 20);
            this.textPrivateSend.TabIndex = 1;
            this.textPrivateSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textPrivateSend_KeyDown);
            // 
            // btnPrivateSend
            // 
            this.btnPrivateSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrivateSend.Location = new System.Drawing.Point(231, 234);
            this.btnPrivateSend.Name = "btnPrivateSend";
            this.btnPrivateSend.Size = new System.Drawing.Size(50, 23);
            this.btnPrivateSend.TabIndex = 2;
            this.btnPrivateSend.Text = "Send";
            this.btnPrivateSend.UseVisualStyleBackColor = true;
            this.btnPrivateSend.Click += new System.EventHandler(this.btnPrivateSend_Click);
            // 
            // frmPrivate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.btnPrivateSend);
            this.Controls.Add(this.textPrivateSend);
            this.Controls.Add(this.list_privatechat);
            this.Name = "frmPrivate";
            this.Text = "AlneLor Private Chat";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ListBox list_privatechat;
        private System.Windows.Forms.TextBox textPrivateSend;
        private System.Windows.Forms.Button btnPrivateSend;
    }
}
