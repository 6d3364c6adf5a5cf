/*
 * A dialog that asks for one name and stores it through OleDbDatabase, choosing the database call
 * by mode. Every name and the group and item it goes with are Base64-encoded with Base64Helper
 * first, so the store only ever receives encoded text. On success it refreshes the owning
 * MainForm's category tree and closes. On empty input or a failed save it shows an error and stays
 * open.
 */
namespace FlashHand.ManageSoft
{
    using FlashHand.Data;
    using FlashHand.Other;
    using System;
    using System.Windows.Forms;

    // Mode 1 adds a group, 2 renames the group, 3 renames the item of the group.
    public class SoftwareEditorForm : Form
    {
        private int mode;
        private string group;
        private string item;
        private OleDbDatabase db;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Button okButton;
        private Button cancelButton;

        public SoftwareEditorForm(int mode, string group, string item)
        {
            this.InitializeComponent();
            this.mode = mode;
            this.group = group;
            this.item = item;
            this.db = new OleDbDatabase();
            this.db.Connect();
            // Any mode other than 1 or 2 falls to the else branch and is handled as mode 3.
            if (mode == 1)
            {
                this.Text = "New Group";
            }
            else if (mode == 2)
            {
                this.Text = "Rename Group";
                // The current name is prefilled so the user can edit it instead of retyping it.
                this.nameTextBox.Text = group;
            }
            else
            {
                this.Text = "Rename Item";
                this.nameTextBox.Text = item;
            }
        }

        /// <summary>
        /// AcceptButton makes Enter click OK, and MaxLength stops typing past 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.nameLabel.Location = new System.Drawing.Point(12, 20);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(60, 20);
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Location = new System.Drawing.Point(76, 16);
            this.nameTextBox.MaxLength = 50;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(240, 21);
            this.nameTextBox.TabIndex = 0;
            this.okButton.Location = new System.Drawing.Point(244, 52);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(12, 52);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(330, 88);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Trimming makes a whitespace-only entry count as empty, and the trimmed text is what
            // gets stored.
            string name = this.nameTextBox.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("Name must Specify!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            bool saved;
            if (this.mode == 1)
                saved = this.db.ExecuteSingleArgument(Base64Helper.EncodeBase64(name));
            else if (this.mode == 2)
                saved = this.db.InsertMirroredPair(Base64Helper.EncodeBase64(this.group), Base64Helper.EncodeBase64(name));
            else
                saved = this.db.InsertTriple(Base64Helper.EncodeBase64(this.group), Base64Helper.EncodeBase64(name), Base64Helper.EncodeBase64(this.item));
            // Owner must have been set to a MainForm when the dialog was shown, or this cast or
            // call throws.
            if (saved)
            {
                ((MainForm)this.Owner).RefreshCategoryTree();
                this.Close();
            }
            else
            {
                // The dialog stays open so the user can retry or cancel.
                MessageBox.Show("Occurred Error Save to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
