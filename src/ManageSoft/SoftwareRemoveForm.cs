/*
 * A confirmation dialog whose question names the group, or the item and its group, by mode. On OK
 * it passes the Base64-encoded group, and in item mode also the item, to the database call the
 * mode selects. On success it refreshes the owning MainForm's tree and closes. On failure it shows
 * an error and stays open.
 */
namespace FlashHand.ManageSoft
{
    using FlashHand.Data;
    using FlashHand.Other;
    using System;
    using System.Windows.Forms;

    // Mode 1 removes the group with its items, 2 removes the item of the group.
    public class SoftwareRemoveForm : Form
    {
        private int mode;
        private string group;
        private string item;
        private OleDbDatabase db;
        private Label questionLabel;
        private Button okButton;
        private Button cancelButton;

        public SoftwareRemoveForm(int mode, string group, string item)
        {
            this.InitializeComponent();
            this.mode = mode;
            this.group = group;
            this.item = item;
            this.db = new OleDbDatabase();
            this.db.Connect();
            // Only mode 1 is group removal, and every other value asks about the item.
            if (mode == 1)
                this.questionLabel.Text = "Remove the group \"" + group + "\" with all its items?";
            else
                this.questionLabel.Text = "Remove the item \"" + item + "\" of the group \"" + group + "\"?";
        }

        private void InitializeComponent()
        {
            this.questionLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.questionLabel.Location = new System.Drawing.Point(12, 12);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Size = new System.Drawing.Size(304, 32);
            this.okButton.Location = new System.Drawing.Point(244, 52);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 24);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(12, 52);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 24);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(330, 88);
            this.Controls.Add(this.questionLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareRemoveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remove";
            this.ResumeLayout(false);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            bool removed;
            // The names are encoded the same way the editor form stored them, so they match the
            // stored text.
            if (this.mode == 1)
                removed = this.db.DeleteWithOptions(Base64Helper.EncodeBase64(this.group), true, true);
            else
                removed = this.db.SaveLink(Base64Helper.EncodeBase64(this.group), Base64Helper.EncodeBase64(this.item), true);
            // As in the editor form, Owner must be a MainForm or this throws.
            if (removed)
            {
                ((MainForm)this.Owner).RefreshCategoryTree();
                this.Close();
            }
            else
            {
                MessageBox.Show("Occurred Error Remove from Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
