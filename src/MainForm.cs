namespace FlashHand
{
    using FlashHand.Data;
    using FlashHand.ManageSoft;
    using FlashHand.Other;
    using Microsoft.VisualBasic;
    using System;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        public MainForm()
        {
            this.InitializeComponent();
            this.dataStore = new OleDbDatabase();
            this.dataStore.Connect();
            this.RefreshCategoryTree();
        }

        private string BuildSearchQuery()
        {
            string text;
            bool flag = false;
            string category1 = this.accountCombo.Text;
            string category2 = this.folderCombo.Text;
            string keyword = this.filterTextBox.Text;
            if (category1 != "")
            {
                category1 = "'" + category1.Replace("'", "''") + "'";
            }
            if (category2 != "")
            {
                category2 = "'" + category2.Replace("'", "''") + "'";
            }
            if (keyword != "")
            {
                keyword = "'" + keyword.Replace("'", "''") + "'";
            }
            if ((category1 == "") && (category2 == "") && (keyword == ""))
            {
                string[] queryParts = new string[] { "SELECT     tbItems.IdNumber, tbItems.ItemNumber, tbItems.Desp, tbItems.StockManagement, tbItems.Brand, ", "                      tbItems.Model, tbItems.Category1, tbItems.Category2, tbItems.LocationInStock, tbLabels.Label, ", "                      tbItems.DefaultPrice, tbItems.PriceUnit, tbItems.DefaultCost, tbItems.PrimalCostUnit, tbItems.CarriageCharge, ", "                      tbItems.CarriageUnit, tbItems.PackingGroup, tbItems.MinOrder, tbItems.MinUnit, tbItems.Supplier, ", "                      tbItems.SupplierIdNumber, tbItems.SupplierItemNumber, tbItems.SupplierItemDesp, tbItems.MemoSupplier, tbItems.VatCate, ", "                      tbItems.VatRate, 0 AS qty, 0 AS cost, 0 AS weight, 0 AS profit, 0 AS profitRate ", "FROM         tbItems LEFT OUTER JOIN ", "                      tbLabels ON tbItems.LabelID = tbLabels.LabelID" };
                text = string.Concat(queryParts);
            }
            else
            {
                text = "SELECT     tbItems.IdNumber, tbItems.ItemNumber, tbItems.Desp, tbItems.StockManagement, tbItems.Brand, " + "                      tbItems.Model, tbItems.Category1, tbItems.Category2, tbItems.LocationInStock, tbLabels.Label, " + "                      tbItems.DefaultPrice, tbItems.PriceUnit, tbItems.DefaultCost, tbItems.PrimalCostUnit, tbItems.CarriageCharge, " + "                      tbItems.CarriageUnit, tbItems.PackingGroup, tbItems.MinOrder, tbItems.MinUnit, tbItems.Supplier, " + "                      tbItems.SupplierIdNumber, tbItems.SupplierItemNumber, tbItems.SupplierItemDesp, tbItems.MemoSupplier, tbItems.VatCate, " + "                      tbItems.VatRate, 0 AS qty, 0 AS cost, 0 AS weight, 0 AS profit, 0 AS profitRate " + "FROM         tbItems LEFT OUTER JOIN " + "                      tbLabels ON tbItems.LabelID = tbLabels.LabelID";
                if (category1 != "")
                {
                    text = text + " WHERE     tbItems.Category1 = " + category1 + " ";
                    flag = true;
                }
                if (category2 != "")
                {
                    if (flag)
                    {
                        text = text + " AND tbItems.Category2 = " + category2 + " ";
                    }
                    else
                    {
                        text = text + " WHERE     tbItems.Category2 = " + category2 + " ";
                    }
                    flag = true;
                }
                if (keyword != "")
                {
                    string fieldClause;
                    if (this.unreadRadio.Checked)
                    {
                        fieldClause = " tbItems.ItemNumber = ";
                    }
                    else if (this.importantRadio.Checked)
                    {
                        fieldClause = " tbItems.Desp = ";
                    }
                    else if (this.archivedRadio.Checked)
                    {
                        fieldClause = " tbItems.SupplierItemNumber = ";
                    }
                    else if (this.markedRadio.Checked)
                    {
                        fieldClause = " tbItems.SupplierItemDesp = ";
                    }
                    else if (this.dailyRadio.Checked)
                    {
                        fieldClause = " tbItems.Model = ";
                    }
                    else if (this.sortByNameRadio.Checked)
                    {
                        fieldClause = " tbItems.Brand = ";
                    }
                    else if (this.flaggedRadio.Checked)
                    {
                        fieldClause = " tbItems.Supplier = ";
                    }
                    else if (this.allRadio.Checked)
                    {
                        fieldClause = " tbLabels.Label = ";
                    }
                    else
                    {
                        fieldClause = " tbItems.MemoSupplier = ";
                    }
                    if (flag)
                    {
                        text = text + " AND" + fieldClause + keyword + " ";
                    }
                    else
                    {
                        string[] whereParts = new string[] { text, " WHERE", fieldClause, keyword, " " };
                        text = string.Concat(whereParts);
                    }
                }
                // the sort options change the field of the WHERE clause, not the columns selected
                int where = text.IndexOf(" WHERE");
                string select = text.Substring(0, where);
                text = text.Substring(where);
                if (this.descendingRadio.Checked)
                {
                    if (this.weeklyRadio.Checked)
                    {
                        text = text.Replace("tbItems.ItemNumber", "tbItems.Category1");
                    }
                    else
                    {
                        text = text.Replace("tbItems.Desp", "tbItems.Category2");
                    }
                }
                else if (this.weeklyRadio.Checked)
                {
                    text = text.Replace("tbItems.SupplierItemNumber", "tbItems.Supplier");
                }
                else
                {
                    text = text.Replace("tbItems.SupplierItemDesp", "tbItems.Supplier");
                }
                text = select + text;
            }
            return (text + " ORDER BY tbItems.ItemNumber");
        }

        private string[] ReadRecordFields()
        {
            return new string[] { this.categoryCombo.Text.Trim(), this.itemCombo.Text.Trim(), this.notesTextBox.Text.Trim(), this.titleTextBox.Text.Trim(), this.companyTextBox.Text.Trim(), this.phoneBox.Text.Trim(), this.keywordTextBox.Text.Trim(), this.toDatePicker.Text.Trim(), this.phoneTextBox.Text.Trim(), this.emailTextBox.Text.Trim(), this.nameTextBox.Text.Trim() };
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            if (!this.isBusy && (this.categoryTree.Nodes.Count >= 1))
            {
                this.loginForm = new FlashHand.Login.NoticeForm("SearchPassword");
                this.loginForm.Owner = this;
                this.loginForm.ShowDialog();
            }
            else
            {
                SoftwareEditorForm editor = new SoftwareEditorForm(1, "", "");
                editor.Owner = this;
                editor.ShowDialog();
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.RefreshCategoryTree();
        }

        private void OnPasswordClick(object sender, EventArgs e)
        {
            FlashHand.Password.PasswordForm passwordForm = new FlashHand.Password.PasswordForm();
            passwordForm.ShowDialog();
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            this.SetEditingEnabled(false);
            this.nameBox.Text = "";
            this.bodyTextBox.Text = "";
            this.addressTextBox.ReadOnly = true;
            this.userName = "Add";
        }

        private void OnCancelEditClick(object sender, EventArgs e)
        {
            this.SetEditingEnabled(false);
            this.addressTextBox.ReadOnly = true;
            this.bodyTextBox.ReadOnly = true;
            this.userName = "Edit";
        }

        private void OnEditGroupClick(object sender, EventArgs e)
        {
            if (this.categoryTree.SelectedNode.Parent != null)
            {
                string label = this.categoryTree.SelectedNode.Parent.Text;
                string childText = this.categoryTree.SelectedNode.Text;
                SoftwareRemoveForm childForm = new SoftwareRemoveForm(2, label, childText);
                childForm.Owner = this;
                childForm.ShowDialog();
                this.recordList.Items.Clear();
            }
            else
            {
                string groupText = this.categoryTree.SelectedNode.Text;
                SoftwareRemoveForm groupForm = new SoftwareRemoveForm(1, groupText, "");
                groupForm.Owner = this;
                groupForm.ShowDialog();
                this.recordList.Items.Clear();
            }
        }

        private void OnEditEntryClick(object sender, EventArgs e)
        {
            if (this.categoryTree.SelectedNode.Parent != null)
            {
                string label = this.categoryTree.SelectedNode.Parent.Text;
                string childText = this.categoryTree.SelectedNode.Text;
                SoftwareEditorForm childEditor = new SoftwareEditorForm(3, label, childText);
                childEditor.Owner = this;
                childEditor.ShowDialog();
            }
            else
            {
                string groupText = this.categoryTree.SelectedNode.Text;
                SoftwareEditorForm groupEditor = new SoftwareEditorForm(2, groupText, "");
                groupEditor.Owner = this;
                groupEditor.ShowDialog();
            }
        }

        private void OnTreeMouseUp(object sender, MouseEventArgs e)
        {
            if (this.actionButton.Enabled)
            {
                this.actionButton.Enabled = false;
                this.SetEditingEnabled(true);
            }
            if (this.categoryTree.SelectedNode == null)
            {
                this.folderRenameItem.Enabled = false;
                this.folderPropertiesItem.Enabled = false;
                this.folderRefreshItem.Enabled = false;
                this.folderMoveItem.Enabled = false;
            }
            else
            {
                this.folderRenameItem.Enabled = true;
                this.folderPropertiesItem.Enabled = true;
                this.folderRefreshItem.Enabled = true;
                this.folderMoveItem.Enabled = true;
                if (this.categoryTree.SelectedNode.Parent == null)
                {
                    this.folderPropertiesItem.Enabled = false;
                }
                else
                {
                    this.folderPropertiesItem.Enabled = true;
                }
            }
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.bodyTextBox.Text = "";
                this.nameBox.Text = "";
                this.addressBox.Text = "";
                this.datePicker.Text = "";
                if (this.categoryTree.SelectedNode != null)
                {
                    if (this.categoryTree.SelectedNode.Parent == null)
                    {
                        this.addressTextBox.Text = this.categoryTree.SelectedNode.Text;
                        int itemCount = 0;
                        this.dataStore.GetInt(this.categoryTree.SelectedNode.Text, ref itemCount);
                        this.bodyLabel.Text = "0 Ѻ";
                        this.portCaptionLabel.Text = "0 Ѻ";
                        this.searchLabel.Text = itemCount + "   ";
                        this.encryptionCaptionLabel.Text = this.CalculateTotal(this.categoryTree.SelectedNode.Text) + "  ";
                        return;
                    }
                    this.addressTextBox.Text = this.categoryTree.SelectedNode.Parent.Text;
                    this.bodyTextBox.Text = this.categoryTree.SelectedNode.Text;
                    string[] fields = new string[3];
                    if (this.dataStore.ReadRecordInto(Base64Helper.EncodeBase64(this.addressTextBox.Text), Base64Helper.EncodeBase64(this.bodyTextBox.Text), ref fields))
                    {
                        this.datePicker.Text = Base64Helper.DecodeBase64(fields[0]);
                        this.nameBox.Text = Base64Helper.DecodeBase64(fields[1]);
                        this.addressBox.Text = Base64Helper.DecodeBase64(fields[2]);
                    }
                    int quantity = 0;
                    int itemCount2 = 0;
                    this.dataStore.GetIntPair(this.categoryTree.SelectedNode.Parent.Text, this.categoryTree.SelectedNode.Text, ref quantity, ref itemCount2);
                    this.bodyLabel.Text = quantity + "   ";
                    this.portCaptionLabel.Text = (quantity * float.Parse(this.nameBox.Text)) + "   ";
                    this.searchLabel.Text = itemCount2 + "   ";
                    this.encryptionCaptionLabel.Text = this.CalculateTotal(this.categoryTree.SelectedNode.Parent.Text) + "       ";
                }
            }
            catch
            {
                this.bodyLabel.Text = "0 Ѻ";
                this.portCaptionLabel.Text = "0 Ѻ";
                this.searchLabel.Text = "0  ";
                this.encryptionCaptionLabel.Text = "0 Ø   ";
            }
        }

        private void OnLoadGroupItems(object sender, EventArgs e)
        {
            this.folderCombo.Items.Clear();
            this.folderCombo.Items.Add("");
            string[] entries = this.dataStore.GetAllValuesFor(Base64Helper.EncodeBase64(this.accountCombo.Text)).Split(new char[] { '|' });
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] != "")
                {
                    this.folderCombo.Items.Add(Base64Helper.DecodeBase64(entries[i]));
                }
            }
        }

        private void OnLoadCategoryItems(object sender, EventArgs e)
        {
            this.itemCombo.Items.Clear();
            string[] entries = this.dataStore.GetAllValuesFor(Base64Helper.EncodeBase64(this.categoryCombo.Text)).Split(new char[] { '|' });
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] != "")
                {
                    this.itemCombo.Items.Add(Base64Helper.DecodeBase64(entries[i]));
                }
            }
        }

        private void OnEntrySelected(object sender, EventArgs e)
        {
            if (this.recordList.FocusedItem != null)
            {
                try
                {
                    this.categoryCombo.Text = this.recordList.FocusedItem.SubItems[0].Text;
                    this.itemCombo.Text = this.recordList.FocusedItem.SubItems[1].Text;
                    this.notesTextBox.Text = this.recordList.FocusedItem.SubItems[2].Text;
                    this.titleTextBox.Text = this.recordList.FocusedItem.SubItems[3].Text;
                    this.companyTextBox.Text = this.recordList.FocusedItem.SubItems[4].Text;
                    this.phoneBox.Text = this.recordList.FocusedItem.SubItems[5].Text;
                    this.keywordTextBox.Text = this.recordList.FocusedItem.SubItems[6].Text;
                    this.toDatePicker.Text = this.recordList.FocusedItem.SubItems[7].Text;
                    this.phoneTextBox.Text = this.recordList.FocusedItem.SubItems[8].Text;
                    this.emailTextBox.Text = this.recordList.FocusedItem.SubItems[9].Text;
                    this.nameTextBox.Text = this.recordList.FocusedItem.SubItems[10].Text;
                    this.deleteButton.Enabled = true;
                    this.currentValues[0] = this.categoryCombo.Text;
                    this.currentValues[1] = this.itemCombo.Text;
                    this.currentValues[2] = this.notesTextBox.Text;
                }
                catch
                {
                }
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            string[] record = new string[5];
            if (this.bodyTextBox.Text == "")
            {
                MessageBox.Show("Item No. must Specify!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.bodyTextBox.Focus();
            }
            else if (!Information.IsNumeric(this.nameBox.Text))
            {
                MessageBox.Show("Cost Price must be Numeric!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.nameBox.Focus();
            }
            else
            {
                record[0] = Base64Helper.EncodeBase64(this.addressTextBox.Text.Trim());
                record[1] = Base64Helper.EncodeBase64(this.bodyTextBox.Text.Trim());
                record[2] = Base64Helper.EncodeBase64(this.datePicker.Text.Trim());
                record[3] = Base64Helper.EncodeBase64(this.nameBox.Text.Trim());
                record[4] = Base64Helper.EncodeBase64(this.addressBox.Text);
                if (this.userName == "Add")
                {
                    if (this.dataStore.RecordExistsWith(record[0], record[1]))
                    {
                        MessageBox.Show("Already Exist Item in Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.bodyTextBox.Focus();
                        this.bodyTextBox.SelectAll();
                    }
                    else if (this.dataStore.InsertRecord(record))
                    {
                        TreeNode node = new TreeNode(Base64Helper.DecodeBase64(record[0]));
                        for (int i = 0; i <= (this.categoryTree.Nodes.Count - 1); i++)
                        {
                            if (node.Text == this.categoryTree.Nodes[i].Text)
                            {
                                this.categoryTree.Nodes[i].Nodes.Add(Base64Helper.DecodeBase64(record[1]));
                            }
                        }
                        MessageBox.Show("Completed add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.SetEditingEnabled(true);
                    }
                    else
                    {
                        MessageBox.Show("Occurred Error Add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (!this.dataStore.RecordExistsWith(record[0], record[1]))
                {
                    MessageBox.Show("No Exist Item in Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.bodyTextBox.Focus();
                    this.bodyTextBox.SelectAll();
                }
                else if (this.dataStore.InsertRotatedRecord(record))
                {
                    MessageBox.Show("Completed add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.SetEditingEnabled(true);
                }
                else
                {
                    MessageBox.Show("Occurred Error Add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            this.recordList.Items.Clear();
            string sql = this.BuildSearchQuery();
            string[] results = new string[11];
            for (int i = 0; i < 11; i++)
            {
                results[i] = "";
            }
            this.dataStore.ReadColumnsInto(sql, ref results);
            int count = this.AddRecords(results);
            MessageBox.Show("Search Completed!" + Environment.NewLine + count + "  Records Found!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void RefreshCategoryTree()
        {
            this.categoryTree.Nodes.Clear();
            this.accountCombo.Items.Clear();
            this.categoryCombo.Items.Clear();
            this.accountCombo.Items.Add("");
            string[] groups = this.dataStore.GetAllValues().Split(new char[] { '|' });
            for (int i = 0; i < groups.Length; i++)
            {
                if (groups[i] != "")
                {
                    string group = Base64Helper.DecodeBase64(groups[i]);
                    TreeNode node = this.categoryTree.Nodes.Add(group);
                    this.accountCombo.Items.Add(group);
                    this.categoryCombo.Items.Add(group);
                    string[] items = this.dataStore.GetAllValuesFor(groups[i]).Split(new char[] { '|' });
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (items[j] != "")
                        {
                            node.Nodes.Add(Base64Helper.DecodeBase64(items[j]));
                        }
                    }
                }
            }
        }

        private void SetEditingEnabled(bool enabled)
        {
            this.newItemButton.Enabled = enabled;
            this.editItemButton.Enabled = enabled;
            this.actionButton.Enabled = !enabled;
            this.addressTextBox.ReadOnly = enabled;
            this.bodyTextBox.ReadOnly = enabled;
            this.datePicker.Enabled = !enabled;
            this.nameBox.ReadOnly = enabled;
            this.addressBox.ReadOnly = enabled;
        }

        private float CalculateTotal(string group)
        {
            float total = 0;
            string encodedGroup = Base64Helper.EncodeBase64(group);
            string[] items = this.dataStore.GetAllValuesFor(encodedGroup).Split(new char[] { '|' });
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] != "")
                {
                    string item = Base64Helper.DecodeBase64(items[i]);
                    string[] fields = new string[3];
                    this.dataStore.ReadRecordInto(encodedGroup, items[i], ref fields);
                    int quantity = 0;
                    int itemCount = 0;
                    this.dataStore.GetIntPair(group, item, ref quantity, ref itemCount);
                    total += quantity * float.Parse(Base64Helper.DecodeBase64(fields[1]));
                }
            }
            return total;
        }

        private int AddRecords(string[] columns)
        {
            string[][] values = new string[11][];
            for (int i = 0; i < 11; i++)
            {
                values[i] = columns[i].Split(new char[] { '|' });
            }
            int count = values[0].Length - 1;
            for (int row = 0; row < count; row++)
            {
                ListViewItem entry = new ListViewItem(values[0][row]);
                for (int i = 1; i < 11; i++)
                {
                    entry.SubItems.Add(values[i][row]);
                }
                this.recordList.Items.Add(entry);
            }
            return count;
        }

        private void OnAddRecordClick(object sender, EventArgs e)
        {
            string[] record = this.ReadRecordFields();
            if (this.dataStore.RecordExistsTriple(record[0], record[1], record[2]))
            {
                MessageBox.Show("Already Exist Record!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.dataStore.InsertWideRecord(record))
            {
                MessageBox.Show("Completed add Record!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void OnUpdateRecordClick(object sender, EventArgs e)
        {
            if (this.dataStore.UpdateRecord(this.ReadRecordFields(), this.currentValues))
            {
                MessageBox.Show("Completed update Record!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Occurred Error Update Record!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnDeleteRecordClick(object sender, EventArgs e)
        {
            if (this.dataStore.ExecuteTripleFormat(this.currentValues))
            {
                this.recordList.Items.Remove(this.recordList.FocusedItem);
                this.deleteButton.Enabled = false;
            }
            else
            {
                MessageBox.Show("Occurred Error Delete Record!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnRegistrationClick(object sender, EventArgs e)
        {
            new FlashHand.RegSoft.RegistrationForm().ShowDialog();
        }

        private void OnAccountSettingsClick(object sender, EventArgs e)
        {
            new FlashHand.Mail.AccountSettingsForm().ShowDialog();
        }

        private void OnMailClick(object sender, EventArgs e)
        {
            string addresses = "";
            string codes = "";
            string names = "";
            foreach (ListViewItem entry in this.recordList.CheckedItems)
            {
                addresses += entry.SubItems[9].Text + "|";
                names += entry.SubItems[10].Text + "|";
                codes += entry.SubItems[2].Text + "|";
            }
            MailSendForm mailForm = new MailSendForm(addresses, codes, names, Application.ProductName, ref this.mailButton);
            this.mailButton.Enabled = false;
            mailForm.Show();
        }

        private void OnExcelClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel (*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.exportButton.Enabled = false;
                this.statusPanel.Text = "Exporting...";
                new FlashHand.FileClass.ExcelExporter(dialog.FileName, "excel", this.recordList, ref this.exportButton, ref this.statusPanel).Export();
            }
        }
    }
}
