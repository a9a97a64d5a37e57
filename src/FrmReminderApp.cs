/*
 * Main window that opens the reminders-for-today window at start-up and reopens it from its one
 * button, with Load and the button both running the same click handler. It keeps one
 * frmRemindersForToday in a field and reuses it while it is merely hidden.
 */
using System;
using System.Windows.Forms;

namespace Remider_Application
{
    public class FrmReminderApp : Form
    {
        private System.Windows.Forms.Button btnShowReminders;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnShowReminders = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnShowReminders
            // 
            this.btnShowReminders.Location = new System.Drawing.Point(77, 30);
            this.btnShowReminders.Name = "btnShowReminders";
            this.btnShowReminders.Size = new System.Drawing.Size(150, 23);
            this.btnShowReminders.TabIndex = 0;
            this.btnShowReminders.Text = "Reminders For Today";
            this.btnShowReminders.UseVisualStyleBackColor = true;
            this.btnShowReminders.Click += new System.EventHandler(this.btnShowReminders_Click);
            // 
            // FrmReminderApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(304, 83);
            this.Controls.Add(this.btnShowReminders);
            this.Name = "FrmReminderApp";
            this.Text = "Reminder Application";
            this.Load += new System.EventHandler(this.FrmReminderApp_Load);
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null until Load first runs the click handler.
        /// </summary>
        private frmRemindersForToday remindersForToday;

        public FrmReminderApp()
        {
            InitializeComponent();
        }

        private void FrmReminderApp_Load(object sender, EventArgs e)
        {
            btnShowReminders_Click(sender, e);
        }

        /// <summary>
        /// Shows the reminders window again after OK hid it. One that was minimized or closed stays
        /// minimized, and would hide again as it is shown, so a new one takes its place.
        /// </summary>
        private void btnShowReminders_Click(object sender, EventArgs e)
        {
            if (remindersForToday == null || remindersForToday.IsDisposed || remindersForToday.WindowState == FormWindowState.Minimized)
            {
                // The minimized window is disposed, not just dropped, so only one reminders window
                // stays in Application.OpenForms.
                remindersForToday?.Dispose();
                remindersForToday = new frmRemindersForToday();
            }
            remindersForToday.Show();
        }
    }
}
