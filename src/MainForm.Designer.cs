namespace FlashHand
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private FlashHand.Data.OleDbDatabase dataStore;
        private FlashHand.Login.NoticeForm loginForm;
        private string userName;
        private string[] currentValues = new string[3];
        private bool isBusy;

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem systemMenuItem;
        private System.Windows.Forms.MenuItem passwordMenuItem;
        private System.Windows.Forms.MenuItem registrationMenuItem;
        private System.Windows.Forms.MenuItem accountMenuItem;
        private System.Windows.Forms.TreeView categoryTree;
        private System.Windows.Forms.ContextMenu treeMenu;
        private System.Windows.Forms.MenuItem folderRenameItem;
        private System.Windows.Forms.MenuItem folderPropertiesItem;
        private System.Windows.Forms.MenuItem folderRefreshItem;
        private System.Windows.Forms.MenuItem folderMoveItem;
        private System.Windows.Forms.Button addGroupButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.GroupBox itemGroupBox;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label itemNoLabel;
        private System.Windows.Forms.TextBox bodyTextBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.Label costLabel;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox addressBox;
        private System.Windows.Forms.Button newItemButton;
        private System.Windows.Forms.Button editItemButton;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.GroupBox figuresGroupBox;
        private System.Windows.Forms.Label quantityLabel;
        private System.Windows.Forms.Label bodyLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label portCaptionLabel;
        private System.Windows.Forms.Label itemsLabel;
        private System.Windows.Forms.Label searchLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label encryptionCaptionLabel;
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.ComboBox accountCombo;
        private System.Windows.Forms.ComboBox folderCombo;
        private System.Windows.Forms.TextBox filterTextBox;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.GroupBox fieldGroupBox;
        private System.Windows.Forms.RadioButton unreadRadio;
        private System.Windows.Forms.RadioButton importantRadio;
        private System.Windows.Forms.RadioButton archivedRadio;
        private System.Windows.Forms.RadioButton markedRadio;
        private System.Windows.Forms.RadioButton dailyRadio;
        private System.Windows.Forms.RadioButton sortByNameRadio;
        private System.Windows.Forms.RadioButton flaggedRadio;
        private System.Windows.Forms.RadioButton allRadio;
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
        private System.Windows.Forms.TextBox notesTextBox;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.TextBox companyTextBox;
        private System.Windows.Forms.TextBox phoneBox;
        private System.Windows.Forms.TextBox keywordTextBox;
        private System.Windows.Forms.DateTimePicker toDatePicker;
        private System.Windows.Forms.TextBox phoneTextBox;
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
            this.folderRenameItem = new System.Windows.Forms.MenuItem();
            this.folderPropertiesItem = new System.Windows.Forms.MenuItem();
            this.folderRefreshItem = new System.Windows.Forms.MenuItem();
            this.folderMoveItem = new System.Windows.Forms.MenuItem();
            this.addGroupButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.itemGroupBox = new System.Windows.Forms.GroupBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.itemNoLabel = new System.Windows.Forms.Label();
            this.bodyTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.costLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.addressBox = new System.Windows.Forms.TextBox();
            this.newItemButton = new System.Windows.Forms.Button();
            this.editItemButton = new System.Windows.Forms.Button();
            this.actionButton = new System.Windows.Forms.Button();
            this.figuresGroupBox = new System.Windows.Forms.GroupBox();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.bodyLabel = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.portCaptionLabel = new System.Windows.Forms.Label();
            this.itemsLabel = new System.Windows.Forms.Label();
            this.searchLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.encryptionCaptionLabel = new System.Windows.Forms.Label();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.accountCombo = new System.Windows.Forms.ComboBox();
            this.folderCombo = new System.Windows.Forms.ComboBox();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.fieldGroupBox = new System.Windows.Forms.GroupBox();
            this.unreadRadio = new System.Windows.Forms.RadioButton();
            this.importantRadio = new System.Windows.Forms.RadioButton();
            this.archivedRadio = new System.Windows.Forms.RadioButton();
            this.markedRadio = new System.Windows.Forms.RadioButton();
            this.dailyRadio = new System.Windows.Forms.RadioButton();
            this.sortByNameRadio = new System.Windows.Forms.RadioButton();
            this.flaggedRadio = new System.Windows.Forms.RadioButton();
            this.allRadio = new System.Windows.Forms.RadioButton();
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
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.phoneBox = new System.Windows.Forms.TextBox();
            this.keywordTextBox = new System.Windows.Forms.TextBox();
            this.toDatePicker = new System.Windows.Forms.DateTimePicker();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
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
            this.treeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.folderRenameItem, this.folderPropertiesItem, this.folderRefreshItem, this.folderMoveItem });
            // 
            // folderRenameItem
            // 
            this.folderRenameItem.Index = 0;
            this.folderRenameItem.Text = "&Rename...";
            this.folderRenameItem.Click += new System.EventHandler(this.OnEditEntryClick);
            // 
            // folderPropertiesItem
            // 
            this.folderPropertiesItem.Index = 1;
            this.folderPropertiesItem.Text = "&Edit Item";
            this.folderPropertiesItem.Click += new System.EventHandler(this.OnCancelEditClick);
            // 
            // folderRefreshItem
            // 
            this.folderRefreshItem.Index = 2;
            this.folderRefreshItem.Text = "Re&fresh";
            this.folderRefreshItem.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // folderMoveItem
            // 
            this.folderMoveItem.Index = 3;
            this.folderMoveItem.Text = "&Delete...";
            this.folderMoveItem.Click += new System.EventHandler(this.OnEditGroupClick);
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
            this.itemGroupBox.Controls.Add(this.addressTextBox);
            this.itemGroupBox.Controls.Add(this.itemNoLabel);
            this.itemGroupBox.Controls.Add(this.bodyTextBox);
            this.itemGroupBox.Controls.Add(this.dateLabel);
            this.itemGroupBox.Controls.Add(this.datePicker);
            this.itemGroupBox.Controls.Add(this.costLabel);
            this.itemGroupBox.Controls.Add(this.nameBox);
            this.itemGroupBox.Controls.Add(this.remarkLabel);
            this.itemGroupBox.Controls.Add(this.addressBox);
            this.itemGroupBox.Controls.Add(this.newItemButton);
            this.itemGroupBox.Controls.Add(this.editItemButton);
            this.itemGroupBox.Controls.Add(this.actionButton);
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
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(108, 20);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.ReadOnly = true;
            this.addressTextBox.Size = new System.Drawing.Size(320, 21);
            this.addressTextBox.TabIndex = 0;
            // 
            // itemNoLabel
            // 
            this.itemNoLabel.Location = new System.Drawing.Point(12, 52);
            this.itemNoLabel.Name = "itemNoLabel";
            this.itemNoLabel.Size = new System.Drawing.Size(90, 20);
            this.itemNoLabel.Text = "Item No.:";
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.Location = new System.Drawing.Point(108, 48);
            this.bodyTextBox.Name = "bodyTextBox";
            this.bodyTextBox.ReadOnly = true;
            this.bodyTextBox.Size = new System.Drawing.Size(320, 21);
            this.bodyTextBox.TabIndex = 1;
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
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(108, 104);
            this.nameBox.Name = "nameBox";
            this.nameBox.ReadOnly = true;
            this.nameBox.Size = new System.Drawing.Size(320, 21);
            this.nameBox.TabIndex = 3;
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(12, 136);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(90, 20);
            this.remarkLabel.Text = "Remark:";
            // 
            // addressBox
            // 
            this.addressBox.Location = new System.Drawing.Point(108, 132);
            this.addressBox.Name = "addressBox";
            this.addressBox.ReadOnly = true;
            this.addressBox.Size = new System.Drawing.Size(320, 21);
            this.addressBox.TabIndex = 4;
            // 
            // newItemButton
            // 
            this.newItemButton.Location = new System.Drawing.Point(108, 166);
            this.newItemButton.Name = "newItemButton";
            this.newItemButton.Size = new System.Drawing.Size(96, 24);
            this.newItemButton.TabIndex = 5;
            this.newItemButton.Text = "New Item";
            this.newItemButton.Click += new System.EventHandler(this.OnClearClick);
            // 
            // editItemButton
            // 
            this.editItemButton.Location = new System.Drawing.Point(220, 166);
            this.editItemButton.Name = "editItemButton";
            this.editItemButton.Size = new System.Drawing.Size(96, 24);
            this.editItemButton.TabIndex = 6;
            this.editItemButton.Text = "Edit Item";
            this.editItemButton.Click += new System.EventHandler(this.OnCancelEditClick);
            // 
            // actionButton
            // 
            this.actionButton.Enabled = false;
            this.actionButton.Location = new System.Drawing.Point(332, 166);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(96, 24);
            this.actionButton.TabIndex = 7;
            this.actionButton.Text = "Save";
            this.actionButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // figuresGroupBox
            // 
            this.figuresGroupBox.Controls.Add(this.quantityLabel);
            this.figuresGroupBox.Controls.Add(this.bodyLabel);
            this.figuresGroupBox.Controls.Add(this.valueLabel);
            this.figuresGroupBox.Controls.Add(this.portCaptionLabel);
            this.figuresGroupBox.Controls.Add(this.itemsLabel);
            this.figuresGroupBox.Controls.Add(this.searchLabel);
            this.figuresGroupBox.Controls.Add(this.totalLabel);
            this.figuresGroupBox.Controls.Add(this.encryptionCaptionLabel);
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
            // bodyLabel
            // 
            this.bodyLabel.Location = new System.Drawing.Point(128, 28);
            this.bodyLabel.Name = "bodyLabel";
            this.bodyLabel.Size = new System.Drawing.Size(150, 20);
            this.bodyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(12, 64);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(110, 20);
            this.valueLabel.Text = "Value:";
            // 
            // portCaptionLabel
            // 
            this.portCaptionLabel.Location = new System.Drawing.Point(128, 64);
            this.portCaptionLabel.Name = "portCaptionLabel";
            this.portCaptionLabel.Size = new System.Drawing.Size(150, 20);
            this.portCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itemsLabel
            // 
            this.itemsLabel.Location = new System.Drawing.Point(12, 100);
            this.itemsLabel.Name = "itemsLabel";
            this.itemsLabel.Size = new System.Drawing.Size(110, 20);
            this.itemsLabel.Text = "Items:";
            // 
            // searchLabel
            // 
            this.searchLabel.Location = new System.Drawing.Point(128, 100);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(150, 20);
            this.searchLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // totalLabel
            // 
            this.totalLabel.Location = new System.Drawing.Point(12, 136);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(110, 20);
            this.totalLabel.Text = "Group Value:";
            // 
            // encryptionCaptionLabel
            // 
            this.encryptionCaptionLabel.Location = new System.Drawing.Point(128, 136);
            this.encryptionCaptionLabel.Name = "encryptionCaptionLabel";
            this.encryptionCaptionLabel.Size = new System.Drawing.Size(150, 20);
            this.encryptionCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Controls.Add(this.accountCombo);
            this.searchGroupBox.Controls.Add(this.folderCombo);
            this.searchGroupBox.Controls.Add(this.filterTextBox);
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
            // accountCombo
            // 
            this.accountCombo.Location = new System.Drawing.Point(12, 20);
            this.accountCombo.Name = "accountCombo";
            this.accountCombo.Size = new System.Drawing.Size(180, 20);
            this.accountCombo.TabIndex = 0;
            this.accountCombo.SelectedIndexChanged += new System.EventHandler(this.OnLoadGroupItems);
            // 
            // folderCombo
            // 
            this.folderCombo.Location = new System.Drawing.Point(204, 20);
            this.folderCombo.Name = "folderCombo";
            this.folderCombo.Size = new System.Drawing.Size(180, 20);
            this.folderCombo.TabIndex = 1;
            // 
            // filterTextBox
            // 
            this.filterTextBox.Location = new System.Drawing.Point(396, 20);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Size = new System.Drawing.Size(228, 21);
            this.filterTextBox.TabIndex = 2;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(636, 18);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(96, 24);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Search";
            this.searchButton.Click += new System.EventHandler(this.OnExportClick);
            // 
            // fieldGroupBox
            // 
            this.fieldGroupBox.Controls.Add(this.unreadRadio);
            this.fieldGroupBox.Controls.Add(this.importantRadio);
            this.fieldGroupBox.Controls.Add(this.archivedRadio);
            this.fieldGroupBox.Controls.Add(this.markedRadio);
            this.fieldGroupBox.Controls.Add(this.dailyRadio);
            this.fieldGroupBox.Controls.Add(this.sortByNameRadio);
            this.fieldGroupBox.Controls.Add(this.flaggedRadio);
            this.fieldGroupBox.Controls.Add(this.allRadio);
            this.fieldGroupBox.Controls.Add(this.memoRadio);
            this.fieldGroupBox.Location = new System.Drawing.Point(12, 48);
            this.fieldGroupBox.Name = "fieldGroupBox";
            this.fieldGroupBox.Size = new System.Drawing.Size(560, 88);
            this.fieldGroupBox.TabIndex = 4;
            this.fieldGroupBox.TabStop = false;
            this.fieldGroupBox.Text = "Keyword matches";
            // 
            // unreadRadio
            // 
            this.unreadRadio.Location = new System.Drawing.Point(12, 18);
            this.unreadRadio.Name = "unreadRadio";
            this.unreadRadio.Size = new System.Drawing.Size(130, 20);
            this.unreadRadio.Text = "Item No.";
            // 
            // importantRadio
            // 
            this.importantRadio.Location = new System.Drawing.Point(148, 18);
            this.importantRadio.Name = "importantRadio";
            this.importantRadio.Size = new System.Drawing.Size(130, 20);
            this.importantRadio.Text = "Description";
            // 
            // archivedRadio
            // 
            this.archivedRadio.Location = new System.Drawing.Point(284, 18);
            this.archivedRadio.Name = "archivedRadio";
            this.archivedRadio.Size = new System.Drawing.Size(130, 20);
            this.archivedRadio.Text = "Supplier Item No.";
            // 
            // markedRadio
            // 
            this.markedRadio.Location = new System.Drawing.Point(420, 18);
            this.markedRadio.Name = "markedRadio";
            this.markedRadio.Size = new System.Drawing.Size(130, 20);
            this.markedRadio.Text = "Supplier Item";
            // 
            // dailyRadio
            // 
            this.dailyRadio.Location = new System.Drawing.Point(12, 40);
            this.dailyRadio.Name = "dailyRadio";
            this.dailyRadio.Size = new System.Drawing.Size(130, 20);
            this.dailyRadio.Text = "Model";
            // 
            // sortByNameRadio
            // 
            this.sortByNameRadio.Location = new System.Drawing.Point(148, 40);
            this.sortByNameRadio.Name = "sortByNameRadio";
            this.sortByNameRadio.Size = new System.Drawing.Size(130, 20);
            this.sortByNameRadio.Text = "Brand";
            // 
            // flaggedRadio
            // 
            this.flaggedRadio.Location = new System.Drawing.Point(284, 40);
            this.flaggedRadio.Name = "flaggedRadio";
            this.flaggedRadio.Size = new System.Drawing.Size(130, 20);
            this.flaggedRadio.Text = "Supplier";
            // 
            // allRadio
            // 
            this.allRadio.Location = new System.Drawing.Point(420, 40);
            this.allRadio.Name = "allRadio";
            this.allRadio.Size = new System.Drawing.Size(130, 20);
            this.allRadio.Text = "Label";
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
            this.recordGroupBox.Controls.Add(this.notesTextBox);
            this.recordGroupBox.Controls.Add(this.titleTextBox);
            this.recordGroupBox.Controls.Add(this.companyTextBox);
            this.recordGroupBox.Controls.Add(this.phoneBox);
            this.recordGroupBox.Controls.Add(this.keywordTextBox);
            this.recordGroupBox.Controls.Add(this.toDatePicker);
            this.recordGroupBox.Controls.Add(this.phoneTextBox);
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
            // notesTextBox
            // 
            this.notesTextBox.Location = new System.Drawing.Point(348, 20);
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.Size = new System.Drawing.Size(140, 21);
            this.notesTextBox.TabIndex = 2;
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
            // phoneBox
            // 
            this.phoneBox.Location = new System.Drawing.Point(792, 20);
            this.phoneBox.Name = "phoneBox";
            this.phoneBox.Size = new System.Drawing.Size(152, 21);
            this.phoneBox.TabIndex = 5;
            // 
            // keywordTextBox
            // 
            this.keywordTextBox.Location = new System.Drawing.Point(12, 48);
            this.keywordTextBox.Name = "keywordTextBox";
            this.keywordTextBox.Size = new System.Drawing.Size(160, 21);
            this.keywordTextBox.TabIndex = 6;
            // 
            // toDatePicker
            // 
            this.toDatePicker.Location = new System.Drawing.Point(180, 48);
            this.toDatePicker.Name = "toDatePicker";
            this.toDatePicker.Size = new System.Drawing.Size(160, 21);
            this.toDatePicker.TabIndex = 7;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new System.Drawing.Point(348, 48);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(140, 21);
            this.phoneTextBox.TabIndex = 8;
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
