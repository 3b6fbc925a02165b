/*
 * Dialog that edits Program.Config. When it is shown, it copies the count and step into two
 * spinners. OK writes them back, and Cancel closes without writing. The step label and spinner are
 * hidden, so only the count is visibly editable, although the step is still written on OK.
 */
namespace KeywordsSpy
{
    using Hosting;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SettingsDialog : Form
    {
        private IContainer components;
        private Label countLabel;
        private Label stepLabel;
        private NumericUpDown stepUpDown;
        private NumericUpDown countUpDown;
        private Button okButton;
        private Button cancelButton;

        public SettingsDialog()
        {
            this.InitializeComponent();
        }

        private void SettingsDialog_Shown(object sender, EventArgs e)
        {
            // Config values must lie within the spinners' range of 1 to 50, set in
            // InitializeComponent, because a Value outside that range throws
            // ArgumentOutOfRangeException.
            this.countUpDown.Value = Program.Config.GetCurrentCount();
            this.stepUpDown.Value = Program.Config.GetStep();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The spinners' minimum of one means these values always pass the setters' positive
            // check.
            Program.Config.SetCurrentCount((int)this.countUpDown.Value);
            Program.Config.SetStep((int)this.stepUpDown.Value);
            base.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons also carry a DialogResult, so a ShowDialog caller receives OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SettingsDialog));
            this.countLabel = new Label();
            this.stepLabel = new Label();
            this.stepUpDown = new NumericUpDown();
            this.countUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.stepUpDown.BeginInit();
            this.countUpDown.BeginInit();
            base.SuspendLayout();
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new Point(29, 9);
            this.countLabel.Name = StringTable.Get(7434);
            this.countLabel.Size = new Size(131, 13);
            this.countLabel.TabIndex = 0;
            this.countLabel.Text = StringTable.Get(7450);
            this.stepLabel.AutoSize = true;
            this.stepLabel.Location = new Point(12, 39);
            this.stepLabel.Name = StringTable.Get(7498);
            this.stepLabel.Size = new Size(148, 13);
            this.stepLabel.TabIndex = 1;
            this.stepLabel.Text = StringTable.Get(7514);
            this.stepLabel.Visible = false;
            this.stepUpDown.Location = new Point(166, 37);
            this.stepUpDown.Maximum = 50M;
            this.stepUpDown.Minimum = 1M;
            this.stepUpDown.Name = StringTable.Get(7568);
            this.stepUpDown.Size = new Size(63, 20);
            this.stepUpDown.TabIndex = 2;
            this.stepUpDown.Value = 1M;
            this.stepUpDown.Visible = false;
            this.countUpDown.Location = new Point(166, 7);
            this.countUpDown.Maximum = 50M;
            this.countUpDown.Minimum = 1M;
            this.countUpDown.Name = StringTable.Get(7592);
            this.countUpDown.Size = new Size(63, 20);
            this.countUpDown.TabIndex = 3;
            this.countUpDown.Value = 1M;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(105, 63);
            this.okButton.Name = StringTable.Get(7622);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = StringTable.Get(7642);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(186, 63);
            this.cancelButton.Name = StringTable.Get(7650);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = StringTable.Get(7678);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(273, 98);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.countUpDown);
            base.Controls.Add(this.stepUpDown);
            base.Controls.Add(this.stepLabel);
            base.Controls.Add(this.countLabel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject(StringTable.Get(7694));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.Get(7718);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.Get(7750);
            base.Shown += new EventHandler(this.SettingsDialog_Shown);
            this.stepUpDown.EndInit();
            this.countUpDown.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
