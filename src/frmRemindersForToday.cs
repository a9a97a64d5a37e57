/*
 * Shows reminders from an OLE DB database in a grid: today's reminders on load, with buttons to
 * switch between today's list and the full list ordered by date and time. Each button and the Load
 * handler go through FillDataGrid. It opens a connection from the "AccessConnection" configuration
 * entry, runs the given query with positional parameters, copies four columns into a new DataTable
 * and binds it to the grid. The OK button and minimizing hide the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Configuration;



namespace Remider_Application
{
    public class frmRemindersForToday : Form
    {
        private System.Windows.Forms.Button btnAllReminders;
        private System.Windows.Forms.GroupBox GrpButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpRemindersToday;
        private System.Windows.Forms.DataGridView dgrdReminders;
        private System.Windows.Forms.Button btnReminderToday;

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
            this.btnAllReminders = new System.Windows.Forms.Button();
            this.GrpButtons = new System.Windows.Forms.GroupBox();
            this.btnReminderToday = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpRemindersToday = new System.Windows.Forms.GroupBox();
            this.dgrdReminders = new System.Windows.Forms.DataGridView();
            this.GrpButtons.SuspendLayout();
            this.grpRemindersToday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdReminders)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllReminders
            // 
            this.btnAllReminders.Location = new System.Drawing.Point(216, 14);
            this.btnAllReminders.Name = "btnAllReminders";
            this.btnAllReminders.Size = new System.Drawing.Size(92, 23);
            this.btnAllReminders.TabIndex = 1;
            this.btnAllReminders.Text = "All Reminders";
            this.btnAllReminders.UseVisualStyleBackColor = true;
            this.btnAllReminders.Click += new System.EventHandler(this.btnAllReminders_Click);
            // 
            // GrpButtons
            // 
            this.GrpButtons.Controls.Add(this.btnReminderToday);
            this.GrpButtons.Controls.Add(this.btnAllReminders);
            this.GrpButtons.Controls.Add(this.btnOK);
            this.GrpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GrpButtons.Location = new System.Drawing.Point(0, 221);
            this.GrpButtons.Name = "GrpButtons";
            this.GrpButtons.Size = new System.Drawing.Size(462, 43);
            this.GrpButtons.TabIndex = 4;
            this.GrpButtons.TabStop = false;
            // 
            // btnReminderToday
            // 
            this.btnReminderToday.Location = new System.Drawing.Point(77, 14);
            this.btnReminderToday.Name = "btnReminderToday";
            this.btnReminderToday.Size = new System.Drawing.Size(121, 23);
            this.btnReminderToday.TabIndex = 2;
            this.btnReminderToday.Text = "Today\'s Reminder";
            this.btnReminderToday.UseVisualStyleBackColor = true;
            this.btnReminderToday.Click += new System.EventHandler(this.btnReminderToday_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(334, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpRemindersToday
            // 
            this.grpRemindersToday.Controls.Add(this.dgrdReminders);
            this.grpRemindersToday.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRemindersToday.ForeColor = System.Drawing.Color.DeepPink;
            this.grpRemindersToday.Location = new System.Drawing.Point(0, 0);
            this.grpRemindersToday.Name = "grpRemindersToday";
            this.grpRemindersToday.Size = new System.Drawing.Size(462, 223);
            this.grpRemindersToday.TabIndex = 3;
            this.grpRemindersToday.TabStop = false;
            this.grpRemindersToday.Text = "Displaying Reminders for today";
            // 
            // dgrdReminders
            // 
            this.dgrdReminders.AllowUserToAddRows = false;
            this.dgrdReminders.BackgroundColor = System.Drawing.Color.Bisque;
            this.dgrdReminders.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgrdReminders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrdReminders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrdReminders.Location = new System.Drawing.Point(3, 16);
            this.dgrdReminders.Name = "dgrdReminders";
            this.dgrdReminders.Size = new System.Drawing.Size(456, 204);
            this.dgrdReminders.TabIndex = 1;
            // 
            // frmRemindersForToday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(462, 264);
            this.ControlBox = false;
            this.Controls.Add(this.GrpButtons);
            this.Controls.Add(this.grpRemindersToday);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Name = "frmRemindersForToday";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reminders For Today";
            this.Load += new System.EventHandler(this.RemindersForToday_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRemindersForToday_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemindersForToday_FormClosing);
            this.Resize += new System.EventHandler(this.frmRemindersForToday_Resize);
            this.GrpButtons.ResumeLayout(false);
            this.grpRemindersToday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrdReminders)).EndInit();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;
        DataSet ds = new DataSet();
        private OleDbDataAdapter OleDBda = new OleDbDataAdapter();


      public frmRemindersForToday()
      {
              InitializeComponent();
      }




        private void RemindersForToday_Load(object sender, EventArgs e)
        {
            // Today's date is passed as a culture-dependent short date string, so matches depend
            // on how ReminderDate compares with that text.
            FillDataGrid("Select * from allReminder where ReminderDate = ?", DateTime.Now.ToShortDateString());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Plays in the background so the form hides without waiting for the sound; the path is
            // relative to the current working directory.
            new Microsoft.VisualBasic.Devices.Audio().Play(@"..\click.wav", Microsoft.VisualBasic.AudioPlayMode.Background);
            this.Hide();
        }

        private void btnAllReminders_Click(object sender, EventArgs e)
        {
            FillDataGrid("Select * from allReminder order by ReminderDate,ReminderTime");
        }

        private void RemindersForToday_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
        }

        private void btnReminderToday_Click(object sender, EventArgs e)
        {
            FillDataGrid("Select * from allReminder where ReminderDate = ?", DateTime.Now.ToShortDateString());
        }
        void FillDataGrid(string query, params object[] parameters)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["AccessConnection"].ConnectionString;
            OleDbConnection conn = new OleDbConnection(connectionString);



            try
            {
                new Microsoft.VisualBasic.Devices.Audio().Play(@"..\smlalarm.wav", Microsoft.VisualBasic.AudioPlayMode.Background);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand(query, conn);
                // OLE DB binds "?" markers by position, so values must be supplied in marker
                // order; the parameter name is ignored. With no parameters, as for All Reminders,
                // nothing is added.
                foreach (object value in parameters)
                {
                    cmd.Parameters.AddWithValue("?", value);
                }
                OleDbDataReader reader = cmd.ExecuteReader();

                // Only these four columns reach the grid; if the result lacks one of them, the
                // reader indexer throws, and the catch below reports it.
                DataTable dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("ReminderMessage");
                dt.Columns.Add("ReminderDate");
                dt.Columns.Add("ReminderTime");
                while (reader.Read())
                {
                    DataRow dtrow = dt.NewRow();
                    dtrow["ID"] = reader["ID"];
                    dtrow["ReminderMessage"] = reader["ReminderMessage"];
                    dtrow["ReminderDate"] = reader["ReminderDate"];
                    dtrow["ReminderTime"] = reader["ReminderTime"];
                    dt.Rows.Add(dtrow);

                }
                // Assigning a fresh table replaces the grid's whole contents on every call.
                dgrdReminders.DataSource = dt;
                conn.Close();
                
            }
            catch (Exception err)
            {
                // On failure the grid keeps whatever it showed before.
                MessageBox.Show(err.Message);
            }
            finally
            {
                // Runs on both paths, so the connection is closed even after an error.
                conn.Close();
            }

        }

        private void frmRemindersForToday_Resize(object sender, EventArgs e)
        {
            // A minimized window is hidden, which takes it off the taskbar instead of leaving it
            // minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void frmRemindersForToday_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }


    }
}
