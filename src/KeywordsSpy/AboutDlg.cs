/*
 * Modal box that shows the product name and the version from AppVersion. The OK button closes it,
 * and the registration button opens RegistrationDialog as a modal child of this box.
 */
namespace KeywordsSpy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VersionInfo;

    /// <summary>
    /// Shows the product name and version, and opens the registration text.
    /// </summary>
    public class AboutDlg : Form
    {
        private IContainer components;
        private Label productLabel;
        private Label versionLabel;
        private Button registrationButton;
        private Button okButton;

        public AboutDlg()
        {
            this.InitializeComponent();
        }

        private void registrationButton_Click(object sender, EventArgs e)
        {
            // ShowDialog returns once the registration dialog closes, whatever the result, and the
            // using block then disposes it.
            using (RegistrationDialog registration = new RegistrationDialog())
            {
                registration.ShowDialog(this);
            }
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
        /// All four controls are built here. components is never assigned, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.registrationButton = new Button();
            this.okButton = new Button();
            base.SuspendLayout();
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new Point(12, 12);
            this.productLabel.Name = "productLabel";
            this.productLabel.TabIndex = 0;
            this.productLabel.Text = Application.ProductName;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(12, 36);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Text = "Версия " + AppVersion.ProductVersion;
            this.registrationButton.Location = new Point(12, 66);
            this.registrationButton.Name = "registrationButton";
            this.registrationButton.Size = new Size(100, 23);
            this.registrationButton.TabIndex = 2;
            this.registrationButton.Text = "Регистрация";
            this.registrationButton.UseVisualStyleBackColor = true;
            this.registrationButton.Click += new EventHandler(this.registrationButton_Click);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(175, 66);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(262, 101);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.registrationButton);
            base.Controls.Add(this.versionLabel);
            base.Controls.Add(this.productLabel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutDlg";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "О программе";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
