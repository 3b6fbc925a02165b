/*
 * Fixed-size dialog showing registration text in a disabled rich text box. Its one OK button
 * closes the dialog with DialogResult.OK.
 */
namespace KeywordsSpy
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RegistrationDialog : Form
    {
        private IContainer components;
        private RichTextBox infoTextBox;
        private Button okButton;

        public RegistrationDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names, texts and the icon come from the string table and the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RegistrationDialog));
            this.infoTextBox = new RichTextBox();
            this.okButton = new Button();
            base.SuspendLayout();
            this.infoTextBox.Enabled = false;
            this.infoTextBox.Location = new Point(12, 12);
            this.infoTextBox.Name = StringTable.Get(6916);
            this.infoTextBox.Size = new Size(238, 96);
            this.infoTextBox.TabIndex = 0;
            this.infoTextBox.Text = StringTable.Get(6944);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(175, 120);
            this.okButton.Name = StringTable.Get(7304);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = StringTable.Get(7322);
            this.okButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(262, 155);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.infoTextBox);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject(StringTable.Get(7330));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.Get(7354);
            this.Text = StringTable.Get(7394);
            base.ResumeLayout(false);
        }
    }
}
