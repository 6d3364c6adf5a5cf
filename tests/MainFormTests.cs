/*
 * Checks MainForm's item catalogue logic without a database. It covers the SQL the search builds
 * from the category boxes, keyword and radio buttons; the checks that stop a save; the dialogs for
 * adding a group; and how search results, a selected row, the tree's context menu and the new and
 * edit modes set the form's controls. Each test gets a fresh MainForm, since xUnit creates the
 * class per test and disposes it through IDisposable afterwards. Private controls are set and
 * private handlers called by name through the Forms helpers, with a null sender and empty event
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace FlashHand.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// This is the exact text BuildSearchQuery starts with, runs of spaces included; the
        /// assertions compare whole strings, so any spacing change there must be made here too.
        /// </summary>
        private const string Select = "SELECT     tbItems.IdNumber, tbItems.ItemNumber, tbItems.Desp, tbItems.StockManagement, tbItems.Brand, "
            + "                      tbItems.Model, tbItems.Category1, tbItems.Category2, tbItems.LocationInStock, tbLabels.Label, "
            + "                      tbItems.DefaultPrice, tbItems.PriceUnit, tbItems.DefaultCost, tbItems.PrimalCostUnit, tbItems.CarriageCharge, "
            + "                      tbItems.CarriageUnit, tbItems.PackingGroup, tbItems.MinOrder, tbItems.MinUnit, tbItems.Supplier, "
            + "                      tbItems.SupplierIdNumber, tbItems.SupplierItemNumber, tbItems.SupplierItemDesp, tbItems.MemoSupplier, tbItems.VatCate, "
            + "                      tbItems.VatRate, 0 AS qty, 0 AS cost, 0 AS weight, 0 AS profit, 0 AS profitRate "
            + "FROM         tbItems LEFT OUTER JOIN "
            + "                      tbLabels ON tbItems.LabelID = tbLabels.LabelID";
        /// <summary>
        /// Every query ends with this, whether or not it has a filter.
        /// </summary>
        private const string Order = " ORDER BY tbItems.ItemNumber";

        private readonly MainForm form = new MainForm();

        public void Dispose()
        {
            this.form.Dispose();
        }

        /// <summary>
        /// Sets the three search inputs, then builds the query from the form's whole current state,
        /// radio buttons included.
        /// </summary>
        private string Query(string category1, string category2, string keyword)
        {
            Forms.Get<ComboBox>(this.form, "category1Combo").Text = category1;
            Forms.Get<ComboBox>(this.form, "category2Combo").Text = category2;
            Forms.Get<TextBox>(this.form, "searchKeywordTextBox").Text = keyword;
            return (string)Forms.Call(this.form, "BuildSearchQuery");
        }

        [Fact]
        public void SearchQueryFiltersOnTheCategoriesWithTheirQuotesDoubled()
        {
            // With everything empty there is no WHERE clause at all.
            Assert.Equal(Select + Order, this.Query("", "", ""));
            // the sort options leave the columns selected as they are
            Assert.Equal(Select + " WHERE     tbItems.Category2 = 'Hand tools' " + Order, this.Query("", "Hand tools", ""));
            // With both categories set, Category1 comes first and Category2 is joined by AND, and
            // the apostrophe in Bob's is doubled to ''; each clause string carries its own space,
            // so two spaces come before AND.
            Assert.Equal(Select + " WHERE     tbItems.Category1 = 'Bob''s' " + " AND tbItems.Category2 = 'Hand tools' " + Order,
                this.Query("Bob's", "Hand tools", ""));
        }

        /// <summary>
        /// The column searched depends on the field radio together with the descending and weekly
        /// radios: itemNoRadio alone gives ItemNumber, but with both of the others on it gives
        /// Category1.
        /// </summary>
        [Theory]
        [InlineData("itemNoRadio", true, true, " WHERE tbItems.Category1 = 'o''k' ")]
        [InlineData("itemNoRadio", false, false, " WHERE tbItems.ItemNumber = 'o''k' ")]
        [InlineData("descriptionRadio", true, false, " WHERE tbItems.Category2 = 'o''k' ")]
        [InlineData("supplierItemNoRadio", false, true, " WHERE tbItems.Supplier = 'o''k' ")]
        [InlineData("modelRadio", false, false, " WHERE tbItems.Model = 'o''k' ")]
        [InlineData("labelRadio", false, false, " WHERE tbLabels.Label = 'o''k' ")]
        [InlineData("memoRadio", false, false, " WHERE tbItems.MemoSupplier = 'o''k' ")]
        public void SearchQueryMatchesTheKeywordInTheChosenField(string radio, bool descending, bool weekly, string where)
        {
            Forms.Get<RadioButton>(this.form, radio).Checked = true;
            Forms.Get<RadioButton>(this.form, "descendingRadio").Checked = descending;
            Forms.Get<RadioButton>(this.form, "weeklyRadio").Checked = weekly;
            // With no category set, the keyword clause opens the WHERE, with its quote doubled
            // too.
            Assert.EndsWith(where + Order, this.Query("", "", "o'k"));
            // With Category1 set, the same clause follows the category filter with AND instead of
            // WHERE; only the end of the query is checked.
            Assert.EndsWith(" AND" + where.Substring(" WHERE".Length) + Order, this.Query("Tools", "", "o'k"));
        }

        [Fact]
        public void SaveRefusesAnItemWithoutNumberOrWithACostPriceThatIsNoNumber()
        {
            // With the form empty, the save stops at the missing item number and shows one box
            // with an empty caption.
            Assert.Equal(new[] { "MessageBoxForm||Item No. must Specify!" },
                Forms.Dialogs(() => Forms.Call(this.form, "OnSaveClick", null, EventArgs.Empty)));
            Forms.Get<TextBox>(this.form, "itemNoTextBox").Text = "A-100";
            // The non-numeric cost price is refused only once the item number is set, so the item
            // number is checked first.
            Forms.Get<TextBox>(this.form, "costPriceTextBox").Text = "twelve";
            Assert.Equal(new[] { "MessageBoxForm||Cost Price must be Numeric!" },
                Forms.Dialogs(() => Forms.Call(this.form, "OnSaveClick", null, EventArgs.Empty)));
        }

        [Fact]
        public void AddingAGroupAsksForRegistrationOnceTheTreeHoldsOne()
        {
            List<string> first = Forms.Dialogs(() => Forms.Call(this.form, "OnAddClick", null, EventArgs.Empty));
            // With an empty tree the group editor opens with the caption "New Group"; it declares
            // no msgbox_text field, so its message part is empty.
            Assert.Equal(new[] { "SoftwareEditorForm|New Group|" }, first);
            Forms.Get<TreeView>(this.form, "categoryTree").Nodes.Add("Tools");
            List<string> second = Forms.Dialogs(() => Forms.Call(this.form, "OnAddClick", null, EventArgs.Empty));
            Assert.Single(second);
            // Once a node exists, a notice form opens instead, and its caption and message are not
            // checked.
            Assert.StartsWith("NoticeForm|", second[0]);
        }

        [Fact]
        public void SearchResultsFillTheListAndASelectedRowFillsTheRecord()
        {
            // a date as the picker writes it (Mono's picker reads back only its own format)
            DateTimePicker picker = new DateTimePicker();
            // Reading Handle creates the picker's window before its value is set.
            IntPtr handle = picker.Handle;
            picker.Value = new DateTime(2026, 3, 4);
            // Each string is one column holding a value per row, separated by '|', with a trailing
            // '|' after the last value; the eighth column holds a date only in the second row.
            string[] columns = { "Tools|Paint|", "Hammer|Brush|", "R-1|R-2|", "t1|t2|", "c1|c2|", "p1|p2|",
                "k1|k2|", "|" + picker.Text + "|", "m1|m2|", "a@x.example|b@x.example|", "Ann|Ben|" };
            // AddRecords reports the rows it added, boxed because Call returns object.
            Assert.Equal(2, Forms.Call(this.form, "AddRecords", new object[] { columns }));
            ListView list = Forms.Get<ListView>(this.form, "recordList");
            Assert.Equal(2, list.Items.Count);
            // Subitem 9 is the tenth column, the e-mail addresses.
            Assert.Equal("b@x.example", list.Items[1].SubItems[9].Text);

            // Showing the form creates the windows of its controls before the list's focused row
            // is set.
            this.form.Show();
            list.FocusedItem = list.Items[1];
            // The handler reads the focused row, here the second, into the record fields.
            Forms.Call(this.form, "OnEntrySelected", null, EventArgs.Empty);
            Assert.Equal("Paint", Forms.Get<ComboBox>(this.form, "categoryCombo").Text);
            Assert.Equal("R-2", Forms.Get<TextBox>(this.form, "codeTextBox").Text);
            Assert.Equal(new DateTime(2026, 3, 4), Forms.Get<DateTimePicker>(this.form, "recordDatePicker").Value.Date);
            Assert.Equal("b@x.example", Forms.Get<TextBox>(this.form, "emailTextBox").Text);
            Assert.Equal("Ben", Forms.Get<TextBox>(this.form, "nameTextBox").Text);
            // A selected row enables deleting it.
            Assert.True(Forms.Get<Button>(this.form, "deleteButton").Enabled);
            // currentValues keeps the selected row's values from its first three columns.
            Assert.Equal(new[] { "Paint", "Brush", "R-2" }, Forms.Get<string[]>(this.form, "currentValues"));
        }

        [Fact]
        public void TreeMenuServesAnItemAndAGroupWithoutItsItemEntry()
        {
            // A child node under a root node is treated as an item, and the root as its group.
            TreeView tree = Forms.Get<TreeView>(this.form, "categoryTree");
            TreeNode group = tree.Nodes.Add("Tools");
            tree.SelectedNode = group.Nodes.Add("Hammer");
            // With the item selected, a right click enables all four menu entries.
            Forms.Call(this.form, "OnTreeMouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            foreach (string item in new[] { "renameMenuItem", "editItemMenuItem", "refreshMenuItem", "deleteMenuItem" })
                Assert.True(Forms.Get<MenuItem>(this.form, item).Enabled, item);

            tree.SelectedNode = group;
            // With the group selected, the item editing entry is the only one checked that turns
            // off.
            Forms.Call(this.form, "OnTreeMouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.False(Forms.Get<MenuItem>(this.form, "editItemMenuItem").Enabled);
            Assert.True(Forms.Get<MenuItem>(this.form, "renameMenuItem").Enabled);
        }

        [Fact]
        public void NewAndEditItemOpenTheFieldsThatTheyMayChangeUntilTheTreeIsClicked()
        {
            // Add mode opens the item number for typing and keeps the group box read-only.
            Forms.Call(this.form, "OnNewItemClick", null, EventArgs.Empty);
            Assert.Equal("Add", Forms.Get<string>(this.form, "editMode"));
            Assert.True(Forms.Get<Button>(this.form, "saveButton").Enabled);
            Assert.False(Forms.Get<TextBox>(this.form, "itemNoTextBox").ReadOnly);
            Assert.True(Forms.Get<TextBox>(this.form, "groupTextBox").ReadOnly);

            // Edit mode locks the item number and opens the other fields, the cost price among
            // them.
            Forms.Call(this.form, "OnEditItemClick", null, EventArgs.Empty);
            Assert.Equal("Edit", Forms.Get<string>(this.form, "editMode"));
            Assert.True(Forms.Get<TextBox>(this.form, "itemNoTextBox").ReadOnly);
            Assert.False(Forms.Get<TextBox>(this.form, "costPriceTextBox").ReadOnly);

            // A left click on the tree leaves the mode: save is disabled and the fields are
            // read-only again.
            Forms.Call(this.form, "OnTreeMouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.False(Forms.Get<Button>(this.form, "saveButton").Enabled);
            Assert.True(Forms.Get<TextBox>(this.form, "costPriceTextBox").ReadOnly);
        }
    }
}
