namespace FlashHand
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private FlashHand.Data.OleDbDatabase dataStore;
        private FlashHand.Login.NoticeForm loginForm;
        private string editMode;
        private string[] currentValues = new string[3];
        private bool isBusy;

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem systemMenuItem;
        private System.Windows.Forms.MenuItem passwordMenuItem;
        private System.Windows.Forms.MenuItem registrationMenuItem;
        private System.Windows.Forms.MenuItem accountMenuItem;
        private System.Windows.Forms.TreeView categoryTree;
        private System.Windows.Forms.ContextMenu treeMenu;
        private System.Windows.Forms.MenuItem renameMenuItem;
        private System.Windows.Forms.MenuItem editItemMenuItem;
        private System.Windows.Forms.MenuItem refreshMenuItem;
        private System.Windows.Forms.MenuItem deleteMenuItem;
        private System.Windows.Forms.Button addGroupButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.GroupBox itemGroupBox;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.TextBox groupTextBox;
        private System.Windows.Forms.Label itemNoLabel;
        private System.Windows.Forms.TextBox itemNoTextBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label costLabel;
        private System.Windows.Forms.TextBox costPriceTextBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox remarkTextBox;
        private System.Windows.Forms.Button newItemButton;
        private System.Windows.Forms.Button editItemButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.GroupBox figuresGroupBox;
        private System.Windows.Forms.Label quantityLabel;
        private System.Windows.Forms.Label quantityFigureLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label valueFigureLabel;
        private System.Windows.Forms.Label itemsLabel;
        private System.Windows.Forms.Label itemsFigureLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label groupValueFigureLabel;
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.ComboBox category1Combo;
        private System.Windows.Forms.ComboBox category2Combo;
        private System.Windows.Forms.TextBox searchKeywordTextBox;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.GroupBox fieldGroupBox;
        private System.Windows.Forms.RadioButton itemNoRadio;
        private System.Windows.Forms.RadioButton descriptionRadio;
        private System.Windows.Forms.RadioButton supplierItemNoRadio;
        private System.Windows.Forms.RadioButton supplierItemRadio;
        private System.Windows.Forms.RadioButton modelRadio;
        private System.Windows.Forms.RadioButton brandRadio;
        private System.Windows.Forms.RadioButton supplierRadio;
        private System.Windows.Forms.RadioButton labelRadio;
        private System.Windows.Forms.RadioButton memoRadio;
        private System.Windows.Forms.Panel orderPanel;
        private System.Windows.Forms.RadioButton ascendingRadio;
        private System.Windows.Forms.RadioButton descendingRadio;
        private System.Windows.Forms.Panel periodPanel;
        private System.Windows.Forms.RadioButton monthlyRadio;
        private System.Windows.Forms.RadioButton weeklyRadio;
        private System.Windows.Forms.ListView recordList;
        private System.Windows.Forms.GroupBox recordGroupBox;
        private System.Windows.Forms.ComboBox categoryCombo;
        private System.Windows.Forms.ComboBox itemCombo;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.TextBox companyTextBox;
        private System.Windows.Forms.TextBox phoneTextBox;
        private System.Windows.Forms.TextBox keywordTextBox;
        private System.Windows.Forms.DateTimePicker recordDatePicker;
        private System.Windows.Forms.TextBox mobileTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button addRecordButton;
        private System.Windows.Forms.Button updateRecordButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button mailButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.StatusBarPanel statusPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.systemMenuItem = new System.Windows.Forms.MenuItem();
            this.passwordMenuItem = new System.Windows.Forms.MenuItem();
            this.registrationMenuItem = new System.Windows.Forms.MenuItem();
            this.accountMenuItem = new System.Windows.Forms.MenuItem();
            this.categoryTree = new System.Windows.Forms.TreeView();
            this.treeMenu = new System.Windows.Forms.ContextMenu();
            this.renameMenuItem = new System.Windows.Forms.MenuItem();
            this.editItemMenuItem = new System.Windows.Forms.MenuItem();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.deleteMenuItem = new System.Windows.Forms.MenuItem();
            this.addGroupButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.itemGroupBox = new System.Windows.Forms.GroupBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.groupTextBox = new System.Windows.Forms.TextBox();
            this.itemNoLabel = new System.Windows.Forms.Label();
            this.itemNoTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.costLabel = new System.Windows.Forms.Label();
            this.costPriceTextBox = new System.Windows.Forms.TextBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.newItemButton = new System.Windows.Forms.Button();
            this.editItemButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.figuresGroupBox = new System.Windows.Forms.GroupBox();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityFigureLabel = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueFigureLabel = new System.Windows.Forms.Label();
            this.itemsLabel = new System.Windows.Forms.Label();
            this.itemsFigureLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.groupValueFigureLabel = new System.Windows.Forms.Label();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.category1Combo = new System.Windows.Forms.ComboBox();
            this.category2Combo = new System.Windows.Forms.ComboBox();
            this.searchKeywordTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.fieldGroupBox = new System.Windows.Forms.GroupBox();
            this.itemNoRadio = new System.Windows.Forms.RadioButton();
            this.descriptionRadio = new System.Windows.Forms.RadioButton();
            this.supplierItemNoRadio = new System.Windows.Forms.RadioButton();
            this.supplierItemRadio = new System.Windows.Forms.RadioButton();
            this.modelRadio = new System.Windows.Forms.RadioButton();
            this.brandRadio = new System.Windows.Forms.RadioButton();
            this.supplierRadio = new System.Windows.Forms.RadioButton();
            this.labelRadio = new System.Windows.Forms.RadioButton();
            this.memoRadio = new System.Windows.Forms.RadioButton();
            this.orderPanel = new System.Windows.Forms.Panel();
            this.ascendingRadio = new System.Windows.Forms.RadioButton();
            this.descendingRadio = new System.Windows.Forms.RadioButton();
            this.periodPanel = new System.Windows.Forms.Panel();
            this.monthlyRadio = new System.Windows.Forms.RadioButton();
            this.weeklyRadio = new System.Windows.Forms.RadioButton();
            this.recordList = new System.Windows.Forms.ListView();
            this.recordGroupBox = new System.Windows.Forms.GroupBox();
            this.categoryCombo = new System.Windows.Forms.ComboBox();
            this.itemCombo = new System.Windows.Forms.ComboBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.keywordTextBox = new System.Windows.Forms.TextBox();
            this.recordDatePicker = new System.Windows.Forms.DateTimePicker();
            this.mobileTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.addRecordButton = new System.Windows.Forms.Button();
            this.updateRecordButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.mailButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.statusPanel = new System.Windows.Forms.StatusBarPanel();
            this.itemGroupBox.SuspendLayout();
            this.figuresGroupBox.SuspendLayout();
            this.searchGroupBox.SuspendLayout();
            this.fieldGroupBox.SuspendLayout();
            this.orderPanel.SuspendLayout();
            this.periodPanel.SuspendLayout();
            this.recordGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.systemMenuItem });
            // 
            // systemMenuItem
            // 
            this.systemMenuItem.Index = 0;
            this.systemMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.passwordMenuItem, this.registrationMenuItem, this.accountMenuItem });
            this.systemMenuItem.Text = "&System";
            // 
            // passwordMenuItem
            // 
            this.passwordMenuItem.Index = 0;
            this.passwordMenuItem.Text = "System &Password...";
            this.passwordMenuItem.Click += new System.EventHandler(this.OnPasswordClick);
            // 
            // registrationMenuItem
            // 
            this.registrationMenuItem.Index = 1;
            this.registrationMenuItem.Text = "Registered &E-mail...";
            this.registrationMenuItem.Click += new System.EventHandler(this.OnRegistrationClick);
            // 
            // accountMenuItem
            // 
            this.accountMenuItem.Index = 2;
            this.accountMenuItem.Text = "&Mail Accounts...";
            this.accountMenuItem.Click += new System.EventHandler(this.OnAccountSettingsClick);
            // 
            // categoryTree
            // 
            this.categoryTree.ContextMenu = this.treeMenu;
            this.categoryTree.HideSelection = false;
            this.categoryTree.Location = new System.Drawing.Point(12, 12);
            this.categoryTree.Name = "categoryTree";
            this.categoryTree.Size = new System.Drawing.Size(200, 316);
            this.categoryTree.TabIndex = 0;
            this.categoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            this.categoryTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
            // 
            // treeMenu
            // 
            this.treeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.renameMenuItem, this.editItemMenuItem, this.refreshMenuItem, this.deleteMenuItem });
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Index = 0;
            this.renameMenuItem.Text = "&Rename...";
            this.renameMenuItem.Click += new System.EventHandler(this.OnRenameClick);
            // 
            // editItemMenuItem
            // 
            this.editItemMenuItem.Index = 1;
            this.editItemMenuItem.Text = "&Edit Item";
            this.editItemMenuItem.Click += new System.EventHandler(this.OnEditItemClick);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Index = 2;
            this.refreshMenuItem.Text = "Re&fresh";
            this.refreshMenuItem.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Index = 3;
            this.deleteMenuItem.Text = "&Delete...";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // addGroupButton
            // 
            this.addGroupButton.Location = new System.Drawing.Point(12, 336);
            this.addGroupButton.Name = "addGroupButton";
            this.addGroupButton.Size = new System.Drawing.Size(96, 24);
            this.addGroupButton.TabIndex = 1;
            this.addGroupButton.Text = "New Group";
            this.addGroupButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(116, 336);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(96, 24);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // itemGroupBox
            // 
            this.itemGroupBox.Controls.Add(this.groupLabel);
            this.itemGroupBox.Controls.Add(this.groupTextBox);
            this.itemGroupBox.Controls.Add(this.itemNoLabel);
            this.itemGroupBox.Controls.Add(this.itemNoTextBox);
            this.itemGroupBox.Controls.Add(this.dateLabel);
            this.itemGroupBox.Controls.Add(this.datePicker);
            this.itemGroupBox.Controls.Add(this.costLabel);
            this.itemGroupBox.Controls.Add(this.costPriceTextBox);
            this.itemGroupBox.Controls.Add(this.remarkLabel);
            this.itemGroupBox.Controls.Add(this.remarkTextBox);
            this.itemGroupBox.Controls.Add(this.newItemButton);
            this.itemGroupBox.Controls.Add(this.editItemButton);
            this.itemGroupBox.Controls.Add(this.saveButton);
            this.itemGroupBox.Location = new System.Drawing.Point(224, 6);
            this.itemGroupBox.Name = "itemGroupBox";
            this.itemGroupBox.Size = new System.Drawing.Size(440, 204);
            this.itemGroupBox.TabIndex = 3;
            this.itemGroupBox.TabStop = false;
            this.itemGroupBox.Text = "Item";
            // 
            // groupLabel
            // 
            this.groupLabel.Location = new System.Drawing.Point(12, 24);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(90, 20);
            this.groupLabel.Text = "Group:";
            // 
            // groupTextBox
            // 
            this.groupTextBox.Location = new System.Drawing.Point(108, 20);
            this.groupTextBox.Name = "groupTextBox";
            this.groupTextBox.ReadOnly = true;
            this.groupTextBox.Size = new System.Drawing.Size(320, 21);
            this.groupTextBox.TabIndex = 0;
            // 
            // itemNoLabel
            // 
            this.itemNoLabel.Location = new System.Drawing.Point(12, 52);
            this.itemNoLabel.Name = "itemNoLabel";
            this.itemNoLabel.Size = new System.Drawing.Size(90, 20);
            this.itemNoLabel.Text = "Item No.:";
            // 
            // itemNoTextBox
            // 
            this.itemNoTextBox.Location = new System.Drawing.Point(108, 48);
            this.itemNoTextBox.Name = "itemNoTextBox";
            this.itemNoTextBox.ReadOnly = true;
            this.itemNoTextBox.Size = new System.Drawing.Size(320, 21);
            this.itemNoTextBox.TabIndex = 1;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(12, 80);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(90, 20);
            this.dateLabel.Text = "Date:";
            // 
            // datePicker
            // 
            this.datePicker.Enabled = false;
            this.datePicker.Location = new System.Drawing.Point(108, 76);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(320, 21);
            this.datePicker.TabIndex = 2;
            // 
            // costLabel
            // 
            this.costLabel.Location = new System.Drawing.Point(12, 108);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new System.Drawing.Size(90, 20);
            this.costLabel.Text = "Cost Price:";
            // 
            // costPriceTextBox
            // 
            this.costPriceTextBox.Location = new System.Drawing.Point(108, 104);
            this.costPriceTextBox.Name = "costPriceTextBox";
            this.costPriceTextBox.ReadOnly = true;
            this.costPriceTextBox.Size = new System.Drawing.Size(320, 21);
            this.costPriceTextBox.TabIndex = 3;
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(12, 136);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(90, 20);
            this.remarkLabel.Text = "Remark:";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(108, 132);
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.ReadOnly = true;
            this.remarkTextBox.Size = new System.Drawing.Size(320, 21);
            this.remarkTextBox.TabIndex = 4;
            // 
            // newItemButton
            // 
            this.newItemButton.Location = new System.Drawing.Point(108, 166);
            this.newItemButton.Name = "newItemButton";
            this.newItemButton.Size = new System.Drawing.Size(96, 24);
            this.newItemButton.TabIndex = 5;
            this.newItemButton.Text = "New Item";
            this.newItemButton.Click += new System.EventHandler(this.OnNewItemClick);
            // 
            // editItemButton
            // 
            this.editItemButton.Location = new System.Drawing.Point(220, 166);
            this.editItemButton.Name = "editItemButton";
            this.editItemButton.Size = new System.Drawing.Size(96, 24);
            this.editItemButton.TabIndex = 6;
            this.editItemButton.Text = "Edit Item";
            this.editItemButton.Click += new System.EventHandler(this.OnEditItemClick);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(332, 166);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(96, 24);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // figuresGroupBox
            // 
            this.figuresGroupBox.Controls.Add(this.quantityLabel);
            this.figuresGroupBox.Controls.Add(this.quantityFigureLabel);
            this.figuresGroupBox.Controls.Add(this.valueLabel);
            this.figuresGroupBox.Controls.Add(this.valueFigureLabel);
            this.figuresGroupBox.Controls.Add(this.itemsLabel);
            this.figuresGroupBox.Controls.Add(this.itemsFigureLabel);
            this.figuresGroupBox.Controls.Add(this.totalLabel);
            this.figuresGroupBox.Controls.Add(this.groupValueFigureLabel);
            this.figuresGroupBox.Location = new System.Drawing.Point(676, 6);
            this.figuresGroupBox.Name = "figuresGroupBox";
            this.figuresGroupBox.Size = new System.Drawing.Size(292, 204);
            this.figuresGroupBox.TabIndex = 4;
            this.figuresGroupBox.TabStop = false;
            this.figuresGroupBox.Text = "Figures";
            // 
            // quantityLabel
            // 
            this.quantityLabel.Location = new System.Drawing.Point(12, 28);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Size = new System.Drawing.Size(110, 20);
            this.quantityLabel.Text = "Quantity:";
            // 
            // quantityFigureLabel
            // 
            this.quantityFigureLabel.Location = new System.Drawing.Point(128, 28);
            this.quantityFigureLabel.Name = "quantityFigureLabel";
            this.quantityFigureLabel.Size = new System.Drawing.Size(150, 20);
            this.quantityFigureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(12, 64);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(110, 20);
            this.valueLabel.Text = "Value:";
            // 
            // valueFigureLabel
            // 
            this.valueFigureLabel.Location = new System.Drawing.Point(128, 64);
            this.valueFigureLabel.Name = "valueFigureLabel";
            this.valueFigureLabel.Size = new System.Drawing.Size(150, 20);
            this.valueFigureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itemsLabel
            // 
            this.itemsLabel.Location = new System.Drawing.Point(12, 100);
            this.itemsLabel.Name = "itemsLabel";
            this.itemsLabel.Size = new System.Drawing.Size(110, 20);
            this.itemsLabel.Text = "Items:";
            // 
            // itemsFigureLabel
            // 
            this.itemsFigureLabel.Location = new System.Drawing.Point(128, 100);
            this.itemsFigureLabel.Name = "itemsFigureLabel";
            this.itemsFigureLabel.Size = new System.Drawing.Size(150, 20);
            this.itemsFigureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // totalLabel
            // 
            this.totalLabel.Location = new System.Drawing.Point(12, 136);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(110, 20);
            this.totalLabel.Text = "Group Value:";
            // 
            // groupValueFigureLabel
            // 
            this.groupValueFigureLabel.Location = new System.Drawing.Point(128, 136);
            this.groupValueFigureLabel.Name = "groupValueFigureLabel";
            this.groupValueFigureLabel.Size = new System.Drawing.Size(150, 20);
            this.groupValueFigureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Controls.Add(this.category1Combo);
            this.searchGroupBox.Controls.Add(this.category2Combo);
            this.searchGroupBox.Controls.Add(this.searchKeywordTextBox);
            this.searchGroupBox.Controls.Add(this.searchButton);
            this.searchGroupBox.Controls.Add(this.fieldGroupBox);
            this.searchGroupBox.Controls.Add(this.orderPanel);
            this.searchGroupBox.Controls.Add(this.periodPanel);
            this.searchGroupBox.Location = new System.Drawing.Point(224, 216);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.Size = new System.Drawing.Size(744, 144);
            this.searchGroupBox.TabIndex = 5;
            this.searchGroupBox.TabStop = false;
            this.searchGroupBox.Text = "Search (Category 1, Category 2, Keyword)";
            // 
            // category1Combo
            // 
            this.category1Combo.Location = new System.Drawing.Point(12, 20);
            this.category1Combo.Name = "category1Combo";
            this.category1Combo.Size = new System.Drawing.Size(180, 20);
            this.category1Combo.TabIndex = 0;
            this.category1Combo.SelectedIndexChanged += new System.EventHandler(this.OnLoadGroupItems);
            // 
            // category2Combo
            // 
            this.category2Combo.Location = new System.Drawing.Point(204, 20);
            this.category2Combo.Name = "category2Combo";
            this.category2Combo.Size = new System.Drawing.Size(180, 20);
            this.category2Combo.TabIndex = 1;
            // 
            // searchKeywordTextBox
            // 
            this.searchKeywordTextBox.Location = new System.Drawing.Point(396, 20);
            this.searchKeywordTextBox.Name = "searchKeywordTextBox";
            this.searchKeywordTextBox.Size = new System.Drawing.Size(228, 21);
            this.searchKeywordTextBox.TabIndex = 2;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(636, 18);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(96, 24);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Search";
            this.searchButton.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // fieldGroupBox
            // 
            this.fieldGroupBox.Controls.Add(this.itemNoRadio);
            this.fieldGroupBox.Controls.Add(this.descriptionRadio);
            this.fieldGroupBox.Controls.Add(this.supplierItemNoRadio);
            this.fieldGroupBox.Controls.Add(this.supplierItemRadio);
            this.fieldGroupBox.Controls.Add(this.modelRadio);
            this.fieldGroupBox.Controls.Add(this.brandRadio);
            this.fieldGroupBox.Controls.Add(this.supplierRadio);
            this.fieldGroupBox.Controls.Add(this.labelRadio);
            this.fieldGroupBox.Controls.Add(this.memoRadio);
            this.fieldGroupBox.Location = new System.Drawing.Point(12, 48);
            this.fieldGroupBox.Name = "fieldGroupBox";
            this.fieldGroupBox.Size = new System.Drawing.Size(560, 88);
            this.fieldGroupBox.TabIndex = 4;
            this.fieldGroupBox.TabStop = false;
            this.fieldGroupBox.Text = "Keyword matches";
            // 
            // itemNoRadio
            // 
            this.itemNoRadio.Location = new System.Drawing.Point(12, 18);
            this.itemNoRadio.Name = "itemNoRadio";
            this.itemNoRadio.Size = new System.Drawing.Size(130, 20);
            this.itemNoRadio.Text = "Item No.";
            // 
            // descriptionRadio
            // 
            this.descriptionRadio.Location = new System.Drawing.Point(148, 18);
            this.descriptionRadio.Name = "descriptionRadio";
            this.descriptionRadio.Size = new System.Drawing.Size(130, 20);
            this.descriptionRadio.Text = "Description";
            // 
            // supplierItemNoRadio
            // 
            this.supplierItemNoRadio.Location = new System.Drawing.Point(284, 18);
            this.supplierItemNoRadio.Name = "supplierItemNoRadio";
            this.supplierItemNoRadio.Size = new System.Drawing.Size(130, 20);
            this.supplierItemNoRadio.Text = "Supplier Item No.";
            // 
            // supplierItemRadio
            // 
            this.supplierItemRadio.Location = new System.Drawing.Point(420, 18);
            this.supplierItemRadio.Name = "supplierItemRadio";
            this.supplierItemRadio.Size = new System.Drawing.Size(130, 20);
            this.supplierItemRadio.Text = "Supplier Item";
            // 
            // modelRadio
            // 
            this.modelRadio.Location = new System.Drawing.Point(12, 40);
            this.modelRadio.Name = "modelRadio";
            this.modelRadio.Size = new System.Drawing.Size(130, 20);
            this.modelRadio.Text = "Model";
            // 
            // brandRadio
            // 
            this.brandRadio.Location = new System.Drawing.Point(148, 40);
            this.brandRadio.Name = "brandRadio";
            this.brandRadio.Size = new System.Drawing.Size(130, 20);
            this.brandRadio.Text = "Brand";
            // 
            // supplierRadio
            // 
            this.supplierRadio.Location = new System.Drawing.Point(284, 40);
            this.supplierRadio.Name = "supplierRadio";
            this.supplierRadio.Size = new System.Drawing.Size(130, 20);
            this.supplierRadio.Text = "Supplier";
            // 
            // labelRadio
            // 
            this.labelRadio.Location = new System.Drawing.Point(420, 40);
            this.labelRadio.Name = "labelRadio";
            this.labelRadio.Size = new System.Drawing.Size(130, 20);
            this.labelRadio.Text = "Label";
            // 
            // memoRadio
            // 
            this.memoRadio.Checked = true;
            this.memoRadio.Location = new System.Drawing.Point(12, 62);
            this.memoRadio.Name = "memoRadio";
            this.memoRadio.Size = new System.Drawing.Size(130, 20);
            this.memoRadio.Text = "Supplier Memo";
            // 
            // orderPanel
            // 
            this.orderPanel.Controls.Add(this.ascendingRadio);
            this.orderPanel.Controls.Add(this.descendingRadio);
            this.orderPanel.Location = new System.Drawing.Point(584, 54);
            this.orderPanel.Name = "orderPanel";
            this.orderPanel.Size = new System.Drawing.Size(148, 40);
            this.orderPanel.TabIndex = 5;
            // 
            // ascendingRadio
            // 
            this.ascendingRadio.Checked = true;
            this.ascendingRadio.Location = new System.Drawing.Point(0, 0);
            this.ascendingRadio.Name = "ascendingRadio";
            this.ascendingRadio.Size = new System.Drawing.Size(148, 20);
            this.ascendingRadio.Text = "Ascending";
            // 
            // descendingRadio
            // 
            this.descendingRadio.Location = new System.Drawing.Point(0, 20);
            this.descendingRadio.Name = "descendingRadio";
            this.descendingRadio.Size = new System.Drawing.Size(148, 20);
            this.descendingRadio.Text = "Descending";
            // 
            // periodPanel
            // 
            this.periodPanel.Controls.Add(this.monthlyRadio);
            this.periodPanel.Controls.Add(this.weeklyRadio);
            this.periodPanel.Location = new System.Drawing.Point(584, 96);
            this.periodPanel.Name = "periodPanel";
            this.periodPanel.Size = new System.Drawing.Size(148, 40);
            this.periodPanel.TabIndex = 6;
            // 
            // monthlyRadio
            // 
            this.monthlyRadio.Checked = true;
            this.monthlyRadio.Location = new System.Drawing.Point(0, 0);
            this.monthlyRadio.Name = "monthlyRadio";
            this.monthlyRadio.Size = new System.Drawing.Size(148, 20);
            this.monthlyRadio.Text = "Monthly";
            // 
            // weeklyRadio
            // 
            this.weeklyRadio.Location = new System.Drawing.Point(0, 20);
            this.weeklyRadio.Name = "weeklyRadio";
            this.weeklyRadio.Size = new System.Drawing.Size(148, 20);
            this.weeklyRadio.Text = "Weekly";
            // 
            // recordList
            // 
            this.recordList.CheckBoxes = true;
            this.recordList.Columns.Add("Group", 90);
            this.recordList.Columns.Add("Item", 90);
            this.recordList.Columns.Add("Code", 90);
            this.recordList.Columns.Add("Title", 90);
            this.recordList.Columns.Add("Company", 90);
            this.recordList.Columns.Add("Phone", 80);
            this.recordList.Columns.Add("Keyword", 80);
            this.recordList.Columns.Add("Date", 80);
            this.recordList.Columns.Add("Mobile", 80);
            this.recordList.Columns.Add("E-mail", 120);
            this.recordList.Columns.Add("Name", 90);
            this.recordList.FullRowSelect = true;
            this.recordList.GridLines = true;
            this.recordList.HideSelection = false;
            this.recordList.Location = new System.Drawing.Point(12, 368);
            this.recordList.Name = "recordList";
            this.recordList.Size = new System.Drawing.Size(956, 170);
            this.recordList.TabIndex = 6;
            this.recordList.View = System.Windows.Forms.View.Details;
            this.recordList.SelectedIndexChanged += new System.EventHandler(this.OnEntrySelected);
            // 
            // recordGroupBox
            // 
            this.recordGroupBox.Controls.Add(this.categoryCombo);
            this.recordGroupBox.Controls.Add(this.itemCombo);
            this.recordGroupBox.Controls.Add(this.codeTextBox);
            this.recordGroupBox.Controls.Add(this.titleTextBox);
            this.recordGroupBox.Controls.Add(this.companyTextBox);
            this.recordGroupBox.Controls.Add(this.phoneTextBox);
            this.recordGroupBox.Controls.Add(this.keywordTextBox);
            this.recordGroupBox.Controls.Add(this.recordDatePicker);
            this.recordGroupBox.Controls.Add(this.mobileTextBox);
            this.recordGroupBox.Controls.Add(this.emailTextBox);
            this.recordGroupBox.Controls.Add(this.nameTextBox);
            this.recordGroupBox.Controls.Add(this.addRecordButton);
            this.recordGroupBox.Controls.Add(this.updateRecordButton);
            this.recordGroupBox.Controls.Add(this.deleteButton);
            this.recordGroupBox.Controls.Add(this.mailButton);
            this.recordGroupBox.Controls.Add(this.exportButton);
            this.recordGroupBox.Location = new System.Drawing.Point(12, 544);
            this.recordGroupBox.Name = "recordGroupBox";
            this.recordGroupBox.Size = new System.Drawing.Size(956, 110);
            this.recordGroupBox.TabIndex = 7;
            this.recordGroupBox.TabStop = false;
            this.recordGroupBox.Text = "Record (Group, Item, Code, Title, Company, Phone, Keyword, Date, Mobile, E-mail, Name)";
            // 
            // categoryCombo
            // 
            this.categoryCombo.Location = new System.Drawing.Point(12, 20);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(160, 20);
            this.categoryCombo.TabIndex = 0;
            this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.OnLoadCategoryItems);
            // 
            // itemCombo
            // 
            this.itemCombo.Location = new System.Drawing.Point(180, 20);
            this.itemCombo.Name = "itemCombo";
            this.itemCombo.Size = new System.Drawing.Size(160, 20);
            this.itemCombo.TabIndex = 1;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(348, 20);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(140, 21);
            this.codeTextBox.TabIndex = 2;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(496, 20);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(140, 21);
            this.titleTextBox.TabIndex = 3;
            // 
            // companyTextBox
            // 
            this.companyTextBox.Location = new System.Drawing.Point(644, 20);
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new System.Drawing.Size(140, 21);
            this.companyTextBox.TabIndex = 4;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new System.Drawing.Point(792, 20);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(152, 21);
            this.phoneTextBox.TabIndex = 5;
            // 
            // keywordTextBox
            // 
            this.keywordTextBox.Location = new System.Drawing.Point(12, 48);
            this.keywordTextBox.Name = "keywordTextBox";
            this.keywordTextBox.Size = new System.Drawing.Size(160, 21);
            this.keywordTextBox.TabIndex = 6;
            // 
            // recordDatePicker
            // 
            this.recordDatePicker.Location = new System.Drawing.Point(180, 48);
            this.recordDatePicker.Name = "recordDatePicker";
            this.recordDatePicker.Size = new System.Drawing.Size(160, 21);
            this.recordDatePicker.TabIndex = 7;
            // 
            // mobileTextBox
            // 
            this.mobileTextBox.Location = new System.Drawing.Point(348, 48);
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.Size = new System.Drawing.Size(140, 21);
            this.mobileTextBox.TabIndex = 8;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(496, 48);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(288, 21);
            this.emailTextBox.TabIndex = 9;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(792, 48);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(152, 21);
            this.nameTextBox.TabIndex = 10;
            // 
            // addRecordButton
            // 
            this.addRecordButton.Location = new System.Drawing.Point(12, 78);
            this.addRecordButton.Name = "addRecordButton";
            this.addRecordButton.Size = new System.Drawing.Size(96, 24);
            this.addRecordButton.TabIndex = 11;
            this.addRecordButton.Text = "Add";
            this.addRecordButton.Click += new System.EventHandler(this.OnAddRecordClick);
            // 
            // updateRecordButton
            // 
            this.updateRecordButton.Location = new System.Drawing.Point(116, 78);
            this.updateRecordButton.Name = "updateRecordButton";
            this.updateRecordButton.Size = new System.Drawing.Size(96, 24);
            this.updateRecordButton.TabIndex = 12;
            this.updateRecordButton.Text = "Update";
            this.updateRecordButton.Click += new System.EventHandler(this.OnUpdateRecordClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(220, 78);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(96, 24);
            this.deleteButton.TabIndex = 13;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteRecordClick);
            // 
            // mailButton
            // 
            this.mailButton.Location = new System.Drawing.Point(740, 78);
            this.mailButton.Name = "mailButton";
            this.mailButton.Size = new System.Drawing.Size(96, 24);
            this.mailButton.TabIndex = 14;
            this.mailButton.Text = "Send Mail...";
            this.mailButton.Click += new System.EventHandler(this.OnMailClick);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(848, 78);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(96, 24);
            this.exportButton.TabIndex = 15;
            this.exportButton.Text = "Excel...";
            this.exportButton.Click += new System.EventHandler(this.OnExcelClick);
            // 
            // statusBar
            // 
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { this.statusPanel });
            this.statusBar.ShowPanels = true;
            this.statusBar.TabIndex = 8;
            // 
            // statusPanel
            // 
            this.statusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusPanel.Text = "Ready";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(980, 684);
            this.Controls.Add(this.categoryTree);
            this.Controls.Add(this.addGroupButton);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.itemGroupBox);
            this.Controls.Add(this.figuresGroupBox);
            this.Controls.Add(this.searchGroupBox);
            this.Controls.Add(this.recordList);
            this.Controls.Add(this.recordGroupBox);
            this.Controls.Add(this.statusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FlashHand";
            this.itemGroupBox.ResumeLayout(false);
            this.figuresGroupBox.ResumeLayout(false);
            this.searchGroupBox.ResumeLayout(false);
            this.fieldGroupBox.ResumeLayout(false);
            this.orderPanel.ResumeLayout(false);
            this.periodPanel.ResumeLayout(false);
            this.recordGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
