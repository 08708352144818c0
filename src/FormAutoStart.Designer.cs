using System.Windows.Forms;

namespace urlblocker {
    partial class FormAutoStart {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Most label and menu texts set here are placeholders that generalInit replaces from the
        /// language dictionary at load. The box limits are set there too.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.autostartMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.enableMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.disableMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeDelayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.resetNumbersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startTaskSchedulerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gitHubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.nudSec = new System.Windows.Forms.NumericUpDown();
            this.nudMin = new System.Windows.Forms.NumericUpDown();
            this.nudHour = new System.Windows.Forms.NumericUpDown();
            this.lbHour = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.lbSec = new System.Windows.Forms.Label();
            this.lbCurrentDelay = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autostartMenu,
            this.changeDelayMenu,
            this.othersMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(499, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // autostartMenu
            // 
            this.autostartMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableMenu,
            this.disableMenu});
            this.autostartMenu.Name = "autostartMenu";
            this.autostartMenu.Size = new System.Drawing.Size(93, 25);
            this.autostartMenu.Text = "Autostart";
            // 
            // enableMenu
            // 
            this.enableMenu.Name = "enableMenu";
            this.enableMenu.Size = new System.Drawing.Size(137, 26);
            this.enableMenu.Text = "Enable";
            this.enableMenu.Click += new System.EventHandler(this.enableMenu_Click);
            // 
            // disableMenu
            // 
            this.disableMenu.Name = "disableMenu";
            this.disableMenu.Size = new System.Drawing.Size(137, 26);
            this.disableMenu.Text = "Disable";
            this.disableMenu.Click += new System.EventHandler(this.disableMenu_Click);
            // 
            // changeDelayMenu
            // 
            this.changeDelayMenu.Name = "changeDelayMenu";
            this.changeDelayMenu.Size = new System.Drawing.Size(128, 25);
            this.changeDelayMenu.Text = "Change Delay";
            this.changeDelayMenu.Click += new System.EventHandler(this.changeDelayMenu_Click);
            // 
            // othersMenu
            // 
            this.othersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetNumbersMenu,
            this.startTaskSchedulerMenu,
            this.gitHubMenu});
            this.othersMenu.Name = "othersMenu";
            this.othersMenu.Size = new System.Drawing.Size(72, 25);
            this.othersMenu.Text = "Others";
            this.othersMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.othersMenu_DropDownItemClicked);
            // 
            // resetNumbersMenu
            // 
            this.resetNumbersMenu.Name = "resetNumbersMenu";
            this.resetNumbersMenu.Size = new System.Drawing.Size(312, 26);
            this.resetNumbersMenu.Text = "Reset Numbers";
            // 
            // startTaskSchedulerMenu
            // 
            this.startTaskSchedulerMenu.Name = "startTaskSchedulerMenu";
            this.startTaskSchedulerMenu.Size = new System.Drawing.Size(312, 26);
            this.startTaskSchedulerMenu.Text = "Start Task Scheduler";
            // 
            // gitHubMenu
            // 
            this.gitHubMenu.Name = "gitHubMenu";
            this.gitHubMenu.Size = new System.Drawing.Size(312, 26);
            this.gitHubMenu.Text = "GitHub - dahall/TaskScheduler";
            // 
            // nudSec
            // 
            this.nudSec.Location = new System.Drawing.Point(60, 149);
            this.nudSec.Name = "nudSec";
            this.nudSec.Size = new System.Drawing.Size(48, 20);
            this.nudSec.TabIndex = 1;
            // 
            // nudMin
            // 
            this.nudMin.Location = new System.Drawing.Point(60, 101);
            this.nudMin.Name = "nudMin";
            this.nudMin.Size = new System.Drawing.Size(48, 20);
            this.nudMin.TabIndex = 2;
            // 
            // nudHour
            // 
            this.nudHour.Location = new System.Drawing.Point(60, 56);
            this.nudHour.Name = "nudHour";
            this.nudHour.Size = new System.Drawing.Size(48, 20);
            this.nudHour.TabIndex = 3;
            // 
            // lbHour
            // 
            this.lbHour.AutoSize = true;
            this.lbHour.Location = new System.Drawing.Point(124, 58);
            this.lbHour.Name = "lbHour";
            this.lbHour.Size = new System.Drawing.Size(35, 13);
            this.lbHour.TabIndex = 4;
            this.lbHour.Text = "label1";
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(124, 103);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(35, 13);
            this.lbMin.TabIndex = 5;
            this.lbMin.Text = "label2";
            // 
            // lbSec
            // 
            this.lbSec.AutoSize = true;
            this.lbSec.Location = new System.Drawing.Point(124, 151);
            this.lbSec.Name = "lbSec";
            this.lbSec.Size = new System.Drawing.Size(35, 13);
            this.lbSec.TabIndex = 6;
            this.lbSec.Text = "label3";
            // 
            // lbCurrentDelay
            // 
            this.lbCurrentDelay.AutoSize = true;
            this.lbCurrentDelay.Location = new System.Drawing.Point(57, 210);
            this.lbCurrentDelay.Name = "lbCurrentDelay";
            this.lbCurrentDelay.Size = new System.Drawing.Size(69, 13);
            this.lbCurrentDelay.TabIndex = 7;
            this.lbCurrentDelay.Text = "Current delay";
            // 
            // FormAutoStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 258);
            this.Controls.Add(this.lbCurrentDelay);
            this.Controls.Add(this.lbSec);
            this.Controls.Add(this.lbMin);
            this.Controls.Add(this.lbHour);
            this.Controls.Add(this.nudHour);
            this.Controls.Add(this.nudMin);
            this.Controls.Add(this.nudSec);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormAutoStart";
            this.Text = "FormAutoStart";
            this.Load += new System.EventHandler(this.FormAutoStart_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private MenuStrip menuStrip1;
        private ToolStripMenuItem autostartMenu;
        private ToolStripMenuItem enableMenu;
        private ToolStripMenuItem disableMenu;
        private NumericUpDown nudSec;
        private NumericUpDown nudMin;
        private NumericUpDown nudHour;
        private ToolStripMenuItem changeDelayMenu;
        private Label lbHour;
        private Label lbMin;
        private Label lbSec;
        private ToolStripMenuItem othersMenu;
        private ToolStripMenuItem resetNumbersMenu;
        private ToolStripMenuItem startTaskSchedulerMenu;
        private ToolStripMenuItem gitHubMenu;
        private Label lbCurrentDelay;
        private Button btnCancel = new Button();
    }
}
