/*
 * Manages one Windows Task Scheduler task, keyed by the product name, that starts this executable
 * at logon after a delay taken from the hour, minute and second spinners. After enable, disable or
 * change delay, enableDisableMenus reads the task back and syncs the menus, the signal image, the
 * spinners and the delay label with what is registered. Changing the delay deletes and re-creates
 * the task, and scheduler failures are shown through FormMessage.ExceptionTextOut.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using System.IO;
using System.Diagnostics;

namespace urlblocker {
    public partial class FormAutoStart : Form {
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        public FormAutoStart() {
            InitializeComponent();
        }

        private void FormAutoStart_Load(object sender, EventArgs e) {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit() {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // btnCancel is never added to Controls; it serves only as the form's CancelButton, and
            // its click closes the form.
            CancelButton = btnCancel;
            btnCancel.Click += BtnCancel_Click;
            enableMenu.Text = LangClass.getTextFromDict("Enable");
            disableMenu.Text = LangClass.getTextFromDict("Disable");
            changeDelayMenu.Text = LangClass.getTextFromDict("ChangeDelay");
            othersMenu.Text = LangClass.getTextFromDict("Others");
            resetNumbersMenu.Text = LangClass.getTextFromDict("ResetNumbers");
            startTaskSchedulerMenu.Text = LangClass.getTextFromDict("StartTaskScheduler");
            lbHour.Text = LangClass.getTextFromDict("Hours");
            lbMin.Text = LangClass.getTextFromDict("Minutes");
            lbSec.Text = LangClass.getTextFromDict("Seconds");
            autostartMenu.Image = Properties.Resources.redsignal;
            autostartMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
            // These caps match the ranges of TimeSpan's Hours, Minutes and Seconds, so the largest
            // delay is 23:59:59 and a delay read back by enableDisableMenus fits the spinners;
            // they must be set before that call.
            nudHour.Maximum = 23;
            nudMin.Maximum = 59;
            nudSec.Maximum = 59;
            // Without a Task Scheduler (not Windows) the service can't start: the dialog still
            // opens and tells why.
            try {
                enableDisableMenus();
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void fontSettings() {

            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
        }

        private void setTheme() {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
        }

        private void enableMenu_Click(object sender, EventArgs e) {
            try {
                createTaskService();
                enableDisableMenus();
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void disableMenu_Click(object sender, EventArgs e) {
            try {
                deleteTaskService();
                enableDisableMenus();
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// This item is only enabled while the task exists, so the delete does not hit a missing
        /// task; the new delay takes effect through a freshly registered definition.
        /// </summary>
        private void changeDelayMenu_Click(object sender, EventArgs e) {
            try {
                deleteTaskService();
                createTaskService();
                enableDisableMenus();
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void createTaskService() {
            using (TaskService ts = new TaskService()) {
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = Application.CompanyName;
                td.Principal.RunLevel = TaskRunLevel.Highest;
                LogonTrigger lt = new LogonTrigger();
                lt.Enabled = true;
                // The delay comes straight from the spinners, e.g. 1, 30 and 0 give a wait of 1
                // hour 30 minutes after logon.
                lt.Delay = new TimeSpan((int)nudHour.Value, (int)nudMin.Value, (int)nudSec.Value);
                td.Triggers.Add(lt);
                // The task runs this executable with Form1.autostartText as its argument and the
                // executable's folder as working directory.
                td.Actions.Add(new ExecAction(Application.ExecutablePath, Form1.autostartText, Path.GetDirectoryName(Application.ExecutablePath)));
                // The product name is the task's key; GetTask and DeleteTask look it up by the
                // same name, so all three must stay in step.
                ts.RootFolder.RegisterTaskDefinition(Application.ProductName, td);
            }
        }

        private void deleteTaskService() {
            using (TaskService ts = new TaskService()) {
                // The true argument makes a missing task raise an exception, which the calling
                // handler reports.
                ts.RootFolder.DeleteTask(Application.ProductName, true);
            }
        }

        private void enableDisableMenus() {
            using (TaskService ts = new TaskService()) {
                Task task = ts.GetTask(Application.ProductName);
                // A null result means no task is registered, so Enable is offered and the
                // redsignal image is shown.
                if (task == null) {
                    enableMenu.Enabled = true;
                    autostartMenu.Image = Properties.Resources.redsignal;
                } else {
                    enableMenu.Enabled = false;
                    autostartMenu.Image = Properties.Resources.greensignal;
                    // The delay is read from the first trigger as a LogonTrigger, the kind
                    // createTaskService adds.
                    TimeSpan delay = (task.Definition.Triggers[0] as LogonTrigger).Delay;
                    try {
                        // A delay of a day or more cannot be shown in the spinners, so it, like
                        // any failure while setting them, resets all three to zero; e.g.
                        // 1.02:00:00 shows as 00:00:00.
                        if (delay.Days > 0) {
                            throw new Exception("Too high a value");
                        }
                        nudHour.Value = delay.Hours;
                        nudMin.Value = delay.Minutes;
                        nudSec.Value = delay.Seconds;
                    } catch {
                        nudHour.Value = decimal.Zero;
                        nudMin.Value = decimal.Zero;
                        nudSec.Value = decimal.Zero;
                    }
                }
                // Disable and Change Delay are the opposite of Enable, so only actions valid for
                // the current state are offered.
                disableMenu.Enabled = !enableMenu.Enabled;
                changeDelayMenu.Enabled = !enableMenu.Enabled;
                // The label shows the spinner values as two-digit parts after the translated
                // prefix, e.g. 1, 5 and 0 give 01:05:00.
                lbCurrentDelay.Text = LangClass.getTextFromDict("CurrentDelay") + " " + nudHour.Value.ToString("00") + ":" + nudMin.Value.ToString("00") + ":" + nudSec.Value.ToString("00");
            }
        }

        private void othersMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                if (e.ClickedItem == resetNumbersMenu) {
                    nudHour.Value = decimal.Zero;
                    nudMin.Value = decimal.Zero;
                    nudSec.Value = decimal.Zero;
                } else if (e.ClickedItem == startTaskSchedulerMenu) {
                    Process.Start("taskschd.msc");
                } else if (e.ClickedItem == gitHubMenu) {
                    Process.Start("https://github.com/dahall/TaskScheduler");
                }
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
