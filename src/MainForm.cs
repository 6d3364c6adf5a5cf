/*
 * Runs the main window over a two-level tree of groups and their items, read from an OleDbDatabase
 * and stored as Base64-encoded names and values split by '|'. Selecting a tree node shows that
 * item's date, cost and remark and totals of quantity times cost; New, Edit and Save change those
 * item records. A search panel builds an SQL SELECT over tbItems joined to tbLabels and fills an
 * 11-column record list, whose selected row feeds record add, update and delete. The form also
 * starts the mail and Excel export windows from the list. State shared across handlers: dataStore,
 * editMode (set by New/Edit, read by Save) and currentValues (set by list selection, read by
 * update and delete).
 */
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
            // The store must be connected before RefreshCategoryTree, which reads every group and
            // item from it to build the tree and combos.
            this.dataStore = new OleDbDatabase();
            this.dataStore.Connect();
            this.RefreshCategoryTree();
        }

        /// <summary>
        /// Builds the search SQL from the two category combos, the keyword box and the radio
        /// buttons; an empty combo or box means no filter on that field, and with no filter at all
        /// the query lists every item.
        /// </summary>
        private string BuildSearchQuery()
        {
            string text;
            bool hasWhere = false;
            string category1 = this.category1Combo.Text;
            string category2 = this.category2Combo.Text;
            string keyword = this.searchKeywordTextBox.Text;
            // Each non-empty value is wrapped in single quotes with inner quotes doubled, so
            // O'Neil becomes 'O''Neil'; empty values stay "" and the checks below still read them
            // as absent.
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
            // Both branches start from the same column list, with zero-valued qty, cost, weight,
            // profit and profitRate columns added to every row.
            if ((category1 == "") && (category2 == "") && (keyword == ""))
            {
                text = "SELECT     tbItems.IdNumber, tbItems.ItemNumber, tbItems.Desp, tbItems.StockManagement, tbItems.Brand, " + "                      tbItems.Model, tbItems.Category1, tbItems.Category2, tbItems.LocationInStock, tbLabels.Label, " + "                      tbItems.DefaultPrice, tbItems.PriceUnit, tbItems.DefaultCost, tbItems.PrimalCostUnit, tbItems.CarriageCharge, " + "                      tbItems.CarriageUnit, tbItems.PackingGroup, tbItems.MinOrder, tbItems.MinUnit, tbItems.Supplier, " + "                      tbItems.SupplierIdNumber, tbItems.SupplierItemNumber, tbItems.SupplierItemDesp, tbItems.MemoSupplier, tbItems.VatCate, " + "                      tbItems.VatRate, 0 AS qty, 0 AS cost, 0 AS weight, 0 AS profit, 0 AS profitRate " + "FROM         tbItems LEFT OUTER JOIN " + "                      tbLabels ON tbItems.LabelID = tbLabels.LabelID";
            }
            else
            {
                text = "SELECT     tbItems.IdNumber, tbItems.ItemNumber, tbItems.Desp, tbItems.StockManagement, tbItems.Brand, " + "                      tbItems.Model, tbItems.Category1, tbItems.Category2, tbItems.LocationInStock, tbLabels.Label, " + "                      tbItems.DefaultPrice, tbItems.PriceUnit, tbItems.DefaultCost, tbItems.PrimalCostUnit, tbItems.CarriageCharge, " + "                      tbItems.CarriageUnit, tbItems.PackingGroup, tbItems.MinOrder, tbItems.MinUnit, tbItems.Supplier, " + "                      tbItems.SupplierIdNumber, tbItems.SupplierItemNumber, tbItems.SupplierItemDesp, tbItems.MemoSupplier, tbItems.VatCate, " + "                      tbItems.VatRate, 0 AS qty, 0 AS cost, 0 AS weight, 0 AS profit, 0 AS profitRate " + "FROM         tbItems LEFT OUTER JOIN " + "                      tbLabels ON tbItems.LabelID = tbLabels.LabelID";
                // hasWhere tracks whether a WHERE has been written, so the first condition opens
                // with WHERE and each later one joins with AND.
                if (category1 != "")
                {
                    text = text + " WHERE     tbItems.Category1 = " + category1 + " ";
                    hasWhere = true;
                }
                if (category2 != "")
                {
                    if (hasWhere)
                    {
                        text = text + " AND tbItems.Category2 = " + category2 + " ";
                    }
                    else
                    {
                        text = text + " WHERE     tbItems.Category2 = " + category2 + " ";
                    }
                    hasWhere = true;
                }
                if (keyword != "")
                {
                    string fieldClause;
                    // The first checked search-field radio decides which column the keyword must
                    // equal; with none of the listed radios checked the keyword matches
                    // MemoSupplier.
                    if (this.itemNoRadio.Checked)
                    {
                        fieldClause = " tbItems.ItemNumber = ";
                    }
                    else if (this.descriptionRadio.Checked)
                    {
                        fieldClause = " tbItems.Desp = ";
                    }
                    else if (this.supplierItemNoRadio.Checked)
                    {
                        fieldClause = " tbItems.SupplierItemNumber = ";
                    }
                    else if (this.supplierItemRadio.Checked)
                    {
                        fieldClause = " tbItems.SupplierItemDesp = ";
                    }
                    else if (this.modelRadio.Checked)
                    {
                        fieldClause = " tbItems.Model = ";
                    }
                    else if (this.brandRadio.Checked)
                    {
                        fieldClause = " tbItems.Brand = ";
                    }
                    else if (this.supplierRadio.Checked)
                    {
                        fieldClause = " tbItems.Supplier = ";
                    }
                    else if (this.labelRadio.Checked)
                    {
                        fieldClause = " tbLabels.Label = ";
                    }
                    else
                    {
                        fieldClause = " tbItems.MemoSupplier = ";
                    }
                    if (hasWhere)
                    {
                        text = text + " AND" + fieldClause + keyword + " ";
                    }
                    else
                    {
                        text = text + " WHERE" + fieldClause + keyword + " ";
                    }
                }
                // the sort options change the field of the WHERE clause, not the columns selected
                int where = text.IndexOf(" WHERE");
                // This branch only runs when at least one filter is set, so a WHERE is always
                // present and the query splits into the SELECT part and the condition part.
                string select = text.Substring(0, where);
                text = text.Substring(where);
                // Each Replace acts only on the condition text, so the column list and the later
                // ORDER BY keep their names; a replace whose column is absent from the condition
                // leaves it unchanged.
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
            // Every query, filtered or not, is sorted by item number.
            return (text + " ORDER BY tbItems.ItemNumber");
        }

        /// <summary>
        /// Reads the 11 record fields, trimmed, in the same order as the record list's sub-items 0
        /// to 10, which OnEntrySelected fills from and the data store calls take.
        /// </summary>
        private string[] ReadRecordFields()
        {
            return new string[] { this.categoryCombo.Text.Trim(), this.itemCombo.Text.Trim(), this.codeTextBox.Text.Trim(), this.titleTextBox.Text.Trim(), this.companyTextBox.Text.Trim(), this.phoneTextBox.Text.Trim(), this.keywordTextBox.Text.Trim(), this.recordDatePicker.Text.Trim(), this.mobileTextBox.Text.Trim(), this.emailTextBox.Text.Trim(), this.nameTextBox.Text.Trim() };
        }

        /// <summary>
        /// When the form is not busy and the tree holds at least one group, shows a NoticeForm with
        /// "SearchPassword"; otherwise opens the editor in mode 1 with empty group and item names.
        /// </summary>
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

        /// <summary>
        /// SetEditingEnabled(false) unlocks every field, then the group box is locked again, so a
        /// new item takes its group from the selected tree node while item number and cost start
        /// empty.
        /// </summary>
        private void OnNewItemClick(object sender, EventArgs e)
        {
            this.SetEditingEnabled(false);
            this.costPriceTextBox.Text = "";
            this.itemNoTextBox.Text = "";
            // Save reads editMode to choose between inserting and updating.
            this.groupTextBox.ReadOnly = true;
            this.editMode = "Add";
        }

        private void OnEditItemClick(object sender, EventArgs e)
        {
            this.SetEditingEnabled(false);
            this.groupTextBox.ReadOnly = true;
            // Locking the item number as well keeps the group and item key fixed, so Save updates
            // the record it looked up rather than a new one.
            this.itemNoTextBox.ReadOnly = true;
            this.editMode = "Edit";
        }

        /// <summary>
        /// A child node is an item and opens the removal form in mode 2 with its group and item; a
        /// root node is a group and opens mode 1 with the group alone. The record list is cleared
        /// after the dialog closes in both cases.
        /// </summary>
        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (this.categoryTree.SelectedNode.Parent != null)
            {
                string group = this.categoryTree.SelectedNode.Parent.Text;
                string item = this.categoryTree.SelectedNode.Text;
                SoftwareRemoveForm childForm = new SoftwareRemoveForm(2, group, item);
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

        /// <summary>
        /// Same split as delete: an item node opens the editor in mode 3 with group and item, a
        /// group node opens mode 2 with the group alone.
        /// </summary>
        private void OnRenameClick(object sender, EventArgs e)
        {
            if (this.categoryTree.SelectedNode.Parent != null)
            {
                string group = this.categoryTree.SelectedNode.Parent.Text;
                string item = this.categoryTree.SelectedNode.Text;
                SoftwareEditorForm childEditor = new SoftwareEditorForm(3, group, item);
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

        /// <summary>
        /// Keeps the context menu in line with the selection; with no node selected every menu item
        /// is disabled, so the delete and rename handlers are not offered without a node.
        /// </summary>
        private void OnTreeMouseUp(object sender, MouseEventArgs e)
        {
            // A still-enabled Save means an add or edit is in progress; clicking the tree drops it
            // and returns the fields to read-only browse mode.
            if (this.saveButton.Enabled)
            {
                this.saveButton.Enabled = false;
                this.SetEditingEnabled(true);
            }
            if (this.categoryTree.SelectedNode == null)
            {
                this.renameMenuItem.Enabled = false;
                this.editItemMenuItem.Enabled = false;
                this.refreshMenuItem.Enabled = false;
                this.deleteMenuItem.Enabled = false;
            }
            else
            {
                this.renameMenuItem.Enabled = true;
                this.editItemMenuItem.Enabled = true;
                this.refreshMenuItem.Enabled = true;
                this.deleteMenuItem.Enabled = true;
                // Edit Item is enabled only for child nodes, since only items have a cost, date
                // and remark to edit.
                if (this.categoryTree.SelectedNode.Parent == null)
                {
                    this.editItemMenuItem.Enabled = false;
                }
                else
                {
                    this.editItemMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears the item fields, then fills them and the summary labels for the selected node;
        /// any exception raised while reading or parsing falls to the catch, which shows zero
        /// figures.
        /// </summary>
        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.itemNoTextBox.Text = "";
                this.costPriceTextBox.Text = "";
                this.remarkTextBox.Text = "";
                this.datePicker.Text = "";
                if (this.categoryTree.SelectedNode != null)
                {
                    if (this.categoryTree.SelectedNode.Parent == null)
                    {
                        this.groupTextBox.Text = this.categoryTree.SelectedNode.Text;
                        int itemCount = 0;
                        // For a group node GetInt receives the plain group name, and the items
                        // label shows the count it returns, while the group value comes from
                        // CalculateTotal.
                        this.dataStore.GetInt(this.categoryTree.SelectedNode.Text, ref itemCount);
                        this.quantityFigureLabel.Text = "0 Ѻ";
                        this.valueFigureLabel.Text = "0 Ѻ";
                        this.itemsFigureLabel.Text = itemCount + "   ";
                        this.groupValueFigureLabel.Text = this.CalculateTotal(this.categoryTree.SelectedNode.Text) + "  ";
                        return;
                    }
                    this.groupTextBox.Text = this.categoryTree.SelectedNode.Parent.Text;
                    this.itemNoTextBox.Text = this.categoryTree.SelectedNode.Text;
                    string[] fields = new string[3];
                    // Group and item names are Base64-encoded for the record lookup; on success
                    // fields holds date, cost and remark, each decoded into its box.
                    if (this.dataStore.ReadRecordInto(Base64Helper.EncodeBase64(this.groupTextBox.Text), Base64Helper.EncodeBase64(this.itemNoTextBox.Text), ref fields))
                    {
                        this.datePicker.Text = Base64Helper.DecodeBase64(fields[0]);
                        this.costPriceTextBox.Text = Base64Helper.DecodeBase64(fields[1]);
                        this.remarkTextBox.Text = Base64Helper.DecodeBase64(fields[2]);
                    }
                    int quantity = 0;
                    int itemCount2 = 0;
                    this.dataStore.GetIntPair(this.categoryTree.SelectedNode.Parent.Text, this.categoryTree.SelectedNode.Text, ref quantity, ref itemCount2);
                    this.quantityFigureLabel.Text = quantity + "   ";
                    // Item value is quantity times cost, e.g. quantity 4 and cost "2.5" give 10;
                    // an empty or non-numeric cost makes float.Parse throw and the catch below
                    // runs.
                    this.valueFigureLabel.Text = (quantity * float.Parse(this.costPriceTextBox.Text)) + "   ";
                    this.itemsFigureLabel.Text = itemCount2 + "   ";
                    this.groupValueFigureLabel.Text = this.CalculateTotal(this.categoryTree.SelectedNode.Parent.Text) + "       ";
                }
            }
            catch
            {
                // Fallback figures shown whenever any step above throws.
                this.quantityFigureLabel.Text = "0 Ѻ";
                this.valueFigureLabel.Text = "0 Ѻ";
                this.itemsFigureLabel.Text = "0  ";
                this.groupValueFigureLabel.Text = "0 Ø   ";
            }
        }

        /// <summary>
        /// Reloads the second category combo with the items of the group chosen in the first; the
        /// leading blank entry lets the search run without a Category2 filter.
        /// </summary>
        private void OnLoadGroupItems(object sender, EventArgs e)
        {
            this.category2Combo.Items.Clear();
            this.category2Combo.Items.Add("");
            string[] entries = this.dataStore.GetAllValuesFor(Base64Helper.EncodeBase64(this.category1Combo.Text)).Split(new char[] { '|' });
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i] != "")
                {
                    this.category2Combo.Items.Add(Base64Helper.DecodeBase64(entries[i]));
                }
            }
        }

        /// <summary>
        /// Fills the record form's item combo with the items of the chosen group; unlike the search
        /// combo it gets no blank entry.
        /// </summary>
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

        /// <summary>
        /// Copies the focused row's 11 sub-items into the record form in ReadRecordFields order,
        /// then keeps category, item and code as the key of the shown record.
        /// </summary>
        private void OnEntrySelected(object sender, EventArgs e)
        {
            if (this.recordList.FocusedItem != null)
            {
                try
                {
                    this.categoryCombo.Text = this.recordList.FocusedItem.SubItems[0].Text;
                    this.itemCombo.Text = this.recordList.FocusedItem.SubItems[1].Text;
                    this.codeTextBox.Text = this.recordList.FocusedItem.SubItems[2].Text;
                    this.titleTextBox.Text = this.recordList.FocusedItem.SubItems[3].Text;
                    this.companyTextBox.Text = this.recordList.FocusedItem.SubItems[4].Text;
                    this.phoneTextBox.Text = this.recordList.FocusedItem.SubItems[5].Text;
                    this.keywordTextBox.Text = this.recordList.FocusedItem.SubItems[6].Text;
                    this.recordDatePicker.Text = this.recordList.FocusedItem.SubItems[7].Text;
                    this.mobileTextBox.Text = this.recordList.FocusedItem.SubItems[8].Text;
                    this.emailTextBox.Text = this.recordList.FocusedItem.SubItems[9].Text;
                    this.nameTextBox.Text = this.recordList.FocusedItem.SubItems[10].Text;
                    this.deleteButton.Enabled = true;
                    // currentValues holds the key as it was on selection, so an update can find
                    // the old record even after these fields are edited, and delete uses it
                    // directly. If a sub-item is missing the exception is swallowed before this
                    // point and the earlier key stays.
                    this.currentValues[0] = this.categoryCombo.Text;
                    this.currentValues[1] = this.itemCombo.Text;
                    this.currentValues[2] = this.codeTextBox.Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Checks that an item number is given and that cost is numeric, then saves the
        /// Base64-encoded group, item, date, cost and remark.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            string[] record = new string[5];
            if (this.itemNoTextBox.Text == "")
            {
                MessageBox.Show("Item No. must Specify!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.itemNoTextBox.Focus();
            }
            else if (!Information.IsNumeric(this.costPriceTextBox.Text))
            {
                MessageBox.Show("Cost Price must be Numeric!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.costPriceTextBox.Focus();
            }
            else
            {
                record[0] = Base64Helper.EncodeBase64(this.groupTextBox.Text.Trim());
                record[1] = Base64Helper.EncodeBase64(this.itemNoTextBox.Text.Trim());
                record[2] = Base64Helper.EncodeBase64(this.datePicker.Text.Trim());
                record[3] = Base64Helper.EncodeBase64(this.costPriceTextBox.Text.Trim());
                // The remark is stored untrimmed, unlike the other four fields.
                record[4] = Base64Helper.EncodeBase64(this.remarkTextBox.Text);
                // "Add" inserts only when no record has this group and item; any other editMode,
                // including the "Edit" set by OnEditItemClick, requires an existing record and
                // writes through InsertRotatedRecord.
                if (this.editMode == "Add")
                {
                    if (this.dataStore.RecordExistsWith(record[0], record[1]))
                    {
                        MessageBox.Show("Already Exist Item in Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.itemNoTextBox.Focus();
                        this.itemNoTextBox.SelectAll();
                    }
                    else if (this.dataStore.InsertRecord(record))
                    {
                        TreeNode node = new TreeNode(Base64Helper.DecodeBase64(record[0]));
                        // Adds the new item under every root node whose text equals the decoded
                        // group name; if no root matches, the tree is unchanged until the next
                        // refresh.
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
                    this.itemNoTextBox.Focus();
                    this.itemNoTextBox.SelectAll();
                }
                else if (this.dataStore.InsertRotatedRecord(record))
                {
                    // Success here also returns the fields to browse mode, as after an add.
                    MessageBox.Show("Completed add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.SetEditingEnabled(true);
                }
                else
                {
                    MessageBox.Show("Occurred Error Add to Store!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs the built query, fills the list and reports how many rows were added.
        /// </summary>
        private void OnSearchClick(object sender, EventArgs e)
        {
            this.recordList.Items.Clear();
            string sql = this.BuildSearchQuery();
            // All 11 columns start as empty strings, so AddRecords can split each one even if the
            // read leaves some untouched.
            string[] results = new string[11];
            for (int i = 0; i < 11; i++)
            {
                results[i] = "";
            }
            this.dataStore.ReadColumnsInto(sql, ref results);
            int count = this.AddRecords(results);
            MessageBox.Show("Search Completed!" + Environment.NewLine + count + "  Records Found!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Rebuilds the tree and both group combos from the store: each '|'-separated group is
        /// decoded, added as a root node and combo entry, and its items are added as children.
        /// </summary>
        public void RefreshCategoryTree()
        {
            this.categoryTree.Nodes.Clear();
            this.category1Combo.Items.Clear();
            this.categoryCombo.Items.Clear();
            // The blank first entry in the search combo stands for no Category1 filter in
            // BuildSearchQuery.
            this.category1Combo.Items.Add("");
            string[] groups = this.dataStore.GetAllValues().Split(new char[] { '|' });
            for (int i = 0; i < groups.Length; i++)
            {
                if (groups[i] != "")
                {
                    string group = Base64Helper.DecodeBase64(groups[i]);
                    TreeNode node = this.categoryTree.Nodes.Add(group);
                    this.category1Combo.Items.Add(group);
                    this.categoryCombo.Items.Add(group);
                    // The item lookup takes the group name still Base64-encoded, as the store
                    // returned it.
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

        /// <summary>
        /// true means browse mode: New and Edit enabled, Save disabled, fields read-only and the
        /// date picker off; false flips each of these for editing.
        /// </summary>
        private void SetEditingEnabled(bool enabled)
        {
            this.newItemButton.Enabled = enabled;
            this.editItemButton.Enabled = enabled;
            this.saveButton.Enabled = !enabled;
            this.groupTextBox.ReadOnly = enabled;
            this.itemNoTextBox.ReadOnly = enabled;
            this.datePicker.Enabled = !enabled;
            this.costPriceTextBox.ReadOnly = enabled;
            this.remarkTextBox.ReadOnly = enabled;
        }

        /// <summary>
        /// Sums quantity times cost over all items of a group, e.g. items at 3 × 1.5 and 2 × 4 give
        /// 12.5. A cost that fails to parse throws out of this method to its caller.
        /// </summary>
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
                    // The record read takes the encoded group and the still-encoded item, while
                    // GetIntPair below takes both names decoded.
                    this.dataStore.ReadRecordInto(encodedGroup, items[i], ref fields);
                    int quantity = 0;
                    int itemCount = 0;
                    this.dataStore.GetIntPair(group, item, ref quantity, ref itemCount);
                    total += quantity * float.Parse(Base64Helper.DecodeBase64(fields[1]));
                }
            }
            return total;
        }

        /// <summary>
        /// Each of the 11 column strings holds one '|'-terminated value per row, and row i takes
        /// the i-th value of every column.
        /// </summary>
        private int AddRecords(string[] columns)
        {
            string[][] values = new string[11][];
            for (int i = 0; i < 11; i++)
            {
                values[i] = columns[i].Split(new char[] { '|' });
            }
            // The trailing '|' leaves one empty entry after the split, hence the minus one: "A|B|"
            // splits into three parts and gives 2 rows, while an empty column 0 gives 0 rows.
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

        /// <summary>
        /// A record counts as a duplicate when category, item and code all match an existing one; a
        /// failed insert shows no message.
        /// </summary>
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

        /// <summary>
        /// Passes the edited fields together with the key kept at selection, so the stored record
        /// is matched by its old category, item and code.
        /// </summary>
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

        /// <summary>
        /// Deletes by the key kept at selection, then removes the focused row and disables Delete
        /// until another row is picked.
        /// </summary>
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

        /// <summary>
        /// Gathers email, name and code from each checked row into three '|'-terminated lists, with
        /// the same position in each list referring to the same row.
        /// </summary>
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
            // The mail button field is handed over by reference and disabled before the window
            // opens; Show does not block, so this handler returns while the mail window stays
            // open.
            MailSendForm mailForm = new MailSendForm(addresses, codes, names, Application.ProductName, ref this.mailButton);
            this.mailButton.Enabled = false;
            mailForm.Show();
        }

        /// <summary>
        /// Only an accepted save dialog starts an export; the button is disabled and the status set
        /// before ExcelExporter receives the list and, by reference, the button and status panel
        /// fields.
        /// </summary>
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
