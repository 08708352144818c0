namespace urlblocker
{
    partial class FormPassword
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpTextboxes;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbConfirm1;
        private System.Windows.Forms.TextBox tbConfirm2;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbConfirm1;
        private System.Windows.Forms.Label lbConfirm2;
        private System.Windows.Forms.PictureBox pbPassword;
        private System.Windows.Forms.PictureBox pbConfirm1;
        private System.Windows.Forms.PictureBox pbConfirm2;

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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTextboxes = new System.Windows.Forms.TableLayoutPanel();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbConfirm1 = new System.Windows.Forms.TextBox();
            this.tbConfirm2 = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbConfirm1 = new System.Windows.Forms.Label();
            this.lbConfirm2 = new System.Windows.Forms.Label();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.pbConfirm1 = new System.Windows.Forms.PictureBox();
            this.pbConfirm2 = new System.Windows.Forms.PictureBox();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.tlpTextboxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfirm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfirm2)).BeginInit();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.tlpTextboxes, 0, 0);
            this.tlpMain.Controls.Add(this.tlpButtons, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpMain.Size = new System.Drawing.Size(393, 218);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpTextboxes
            // 
            this.tlpTextboxes.ColumnCount = 5;
            this.tlpTextboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpTextboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTextboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTextboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTextboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTextboxes.Controls.Add(this.tbPassword, 1, 0);
            this.tlpTextboxes.Controls.Add(this.tbConfirm1, 1, 1);
            this.tlpTextboxes.Controls.Add(this.tbConfirm2, 1, 2);
            this.tlpTextboxes.Controls.Add(this.lbPassword, 3, 0);
            this.tlpTextboxes.Controls.Add(this.lbConfirm1, 3, 1);
            this.tlpTextboxes.Controls.Add(this.lbConfirm2, 3, 2);
            this.tlpTextboxes.Controls.Add(this.pbPassword, 0, 0);
            this.tlpTextboxes.Controls.Add(this.pbConfirm1, 0, 1);
            this.tlpTextboxes.Controls.Add(this.pbConfirm2, 0, 2);
            this.tlpTextboxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTextboxes.Location = new System.Drawing.Point(3, 3);
            this.tlpTextboxes.Name = "tlpTextboxes";
            this.tlpTextboxes.RowCount = 3;
            this.tlpTextboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTextboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTextboxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpTextboxes.Size = new System.Drawing.Size(387, 152);
            this.tlpTextboxes.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(53, 3);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(100, 20);
            this.tbPassword.TabIndex = 0;
            // 
            // tbConfirm1
            // 
            this.tbConfirm1.Location = new System.Drawing.Point(53, 53);
            this.tbConfirm1.Name = "tbConfirm1";
            this.tbConfirm1.Size = new System.Drawing.Size(100, 20);
            this.tbConfirm1.TabIndex = 1;
            // 
            // tbConfirm2
            // 
            this.tbConfirm2.Location = new System.Drawing.Point(53, 103);
            this.tbConfirm2.Name = "tbConfirm2";
            this.tbConfirm2.Size = new System.Drawing.Size(100, 20);
            this.tbConfirm2.TabIndex = 2;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(301, 0);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(53, 13);
            this.lbPassword.TabIndex = 4;
            this.lbPassword.Text = "Password";
            // 
            // lbConfirm1
            // 
            this.lbConfirm1.AutoSize = true;
            this.lbConfirm1.Location = new System.Drawing.Point(301, 50);
            this.lbConfirm1.Name = "lbConfirm1";
            this.lbConfirm1.Size = new System.Drawing.Size(48, 13);
            this.lbConfirm1.TabIndex = 3;
            this.lbConfirm1.Text = "Confirm1";
            // 
            // lbConfirm2
            // 
            this.lbConfirm2.AutoSize = true;
            this.lbConfirm2.Location = new System.Drawing.Point(301, 100);
            this.lbConfirm2.Name = "lbConfirm2";
            this.lbConfirm2.Size = new System.Drawing.Size(48, 13);
            this.lbConfirm2.TabIndex = 5;
            this.lbConfirm2.Text = "Confirm2";
            // 
            // pbPassword
            // 
            this.pbPassword.Location = new System.Drawing.Point(3, 3);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new System.Drawing.Size(44, 44);
            this.pbPassword.TabIndex = 6;
            this.pbPassword.TabStop = false;
            // 
            // pbConfirm1
            // 
            this.pbConfirm1.Location = new System.Drawing.Point(3, 53);
            this.pbConfirm1.Name = "pbConfirm1";
            this.pbConfirm1.Size = new System.Drawing.Size(44, 44);
            this.pbConfirm1.TabIndex = 8;
            this.pbConfirm1.TabStop = false;
            // 
            // pbConfirm2
            // 
            this.pbConfirm2.Location = new System.Drawing.Point(3, 103);
            this.pbConfirm2.Name = "pbConfirm2";
            this.pbConfirm2.Size = new System.Drawing.Size(44, 46);
            this.pbConfirm2.TabIndex = 10;
            this.pbConfirm2.TabStop = false;
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 3;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tlpButtons.Controls.Add(this.btnOk, 1, 0);
            this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtons.Location = new System.Drawing.Point(3, 161);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 1;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtons.Size = new System.Drawing.Size(387, 54);
            this.tlpButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 218);
            this.Controls.Add(this.tlpMain);
            this.Name = "FormPassword";
            this.Text = "FormPassword";
            this.Load += new System.EventHandler(this.FormPassword_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpTextboxes.ResumeLayout(false);
            this.tlpTextboxes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfirm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfirm2)).EndInit();
            this.tlpButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
