/*
 * Lets the user pick protocol parameters from a two-level tree of groups and their parameters,
 * resolve them through the protocol service into LogParameterDTO rows, and keep those rows in a
 * grid bound to a BindingList. The host assigns ParameterGroups, which rebuilds the tree model.
 * The Add button collects the selected tree nodes, asks the service for their configurations,
 * drops any whose ConverterId is already in the grid, appends the rest and re-sorts. Changes to
 * the interval, the time base or a graph checkbox, and every add or remove, raise
 * SettingsModified. Removals also raise ConfigurationItemsRemoved, and the host should call
 * CommitEdit before reading LogParameterList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aga.Controls.Tree;

using CSGUIControls;

using CSDictionary;
using ProtocolServiceInterface;
using ProtocolCommon;
using ProtocolDTO;
using Aga.Controls.Tree.NodeControls;
using System.Drawing;
namespace ProtocolUserInterface
{
    /// <summary>
    /// User control that holds the protocol selection state: a tree model for the choices, a bound
    /// list for the chosen parameters, and the interval settings shown in the lower row.
    /// </summary>
    public class UCProtocolSettings : UserControl
    {
        #region Designer Members
        private IContainer components;
        private FlowLayoutPanel flProtokollRow1;
        private Label lbIntervallzeit;
        private NumericUpDown nudIntervallzeit;
        private TreeViewAdv tvAuswahllisteProtokoll;
        private NodeTextBox ncLabel;
        private CSComboBox cbxTimeBase;
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can reach the grid
        /// directly.
        /// </summary>
        internal DataGridView dgAusgewaehlteParameter;
        private ToolStrip toolStrip;
        private TableLayoutPanel rootLayout;
        private Label labelHeaderChoiceList;
        private Label labelHeaderSelectedList;
        private ToolStripButton toolAddSelected;
        private ToolStripButton toolRemoveSelected;
        public ToolStripButton toolStartRecording;
        public ToolStripButton toolStopRecording;
        private DataGridViewTextBoxColumn colParameterName;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colAdresse;
        private DataGridViewCheckBoxColumn colGraph;
        private DataGridViewTextBoxColumn colParameterWert;
        private DataGridViewTextBoxColumn colUnit;
        #endregion

        #region Members
        /// <summary>
        /// This starts empty so UpdateGroups and the getter never see null before the host assigns
        /// groups.
        /// </summary>
        private List<ParameterGroupSelectionDTO> parameterGroups = new List<ParameterGroupSelectionDTO>();
        /// <summary>
        /// The constructor assigns this model to the tree. UpdateGroups only replaces its Nodes, so
        /// the tree keeps the same model instance for the control's lifetime.
        /// </summary>
        private TreeModel protokollAuswahllisteModel = new TreeModel();
        #endregion

        #region Constructor/Destructor Management
        public UCProtocolSettings()
        {
            // This must run first, because every control used below is created here. The designer
            // code also sets the tree's Model to null, so the model has to be assigned after this
            // call.
            InitializeComponent();

            tvAuswahllisteProtokoll.Model = protokollAuswahllisteModel;
            // The column DataPropertyNames set in the designer code (ParameterName, DeviceName,
            // ModuleBusId, IsGraphEnabled, ValueStr, UnitStr) resolve against LogParameterDTO once
            // this list is bound.
            dgAusgewaehlteParameter.DataSource = new BindingList<LogParameterDTO>();

            cbxTimeBase.DataSource = IntervalTimeBaseUtil.CreateSelectorList();
            // ValueMember and DisplayMember are set after DataSource. The IntervalTimeBase
            // property relies on SelectedValue being the "Value" member of each selector item.
            cbxTimeBase.ValueMember = "Value";
            cbxTimeBase.DisplayMember = "Text";

            // Both list buttons start disabled and are enabled by the selection handlers of the
            // tree and the grid.
            toolRemoveSelected.Enabled = false;
            toolAddSelected.Enabled = false;

            // This is skipped in the designer so that no protocol service is created at design
            // time.
            if (ControlUtil.DesignMode == false)
            {
                // Start is enabled only if the service is already connected when the control is
                // built. Later connection changes are not tracked here.
                toolStartRecording.Enabled = ProtocolServiceFactory.ProtocolServiceInstance.IsConnected();
                toolStopRecording.Enabled = false;
            }

            // These lookups overwrite the designer's default German texts with dictionary
            // translations.
            Wordbook dictionary = Wordbook.getInstance();
            lbIntervallzeit.Text = dictionary.GetDictionaryText("Intervallzeit");

            toolAddSelected.Text = dictionary.GetDictionaryText("Hinzufügen");
            toolAddSelected.ToolTipText = dictionary.GetDictionaryText("Fügt die markierten Parameter der Liste hinzu");

            toolRemoveSelected.Text = dictionary.GetDictionaryText("Entfernen");
            toolRemoveSelected.ToolTipText = dictionary.GetDictionaryText("Entfernt die markierten Parameter aus der Liste");

            toolStartRecording.Text = dictionary.GetDictionaryText("Start");
            toolStartRecording.ToolTipText = dictionary.GetDictionaryText("Startet die Aufzeichnung");
            toolStopRecording.Text = dictionary.GetDictionaryText("Stop");
            toolStopRecording.ToolTipText = dictionary.GetDictionaryText("Stopt die Aufzeichnung");

            tvAuswahllisteProtokoll.Text = dictionary.GetDictionaryText("Auswahlliste Protokollwerte");
            labelHeaderChoiceList.Text = dictionary.GetDictionaryText("Auswahlliste Protokollwerte");
            labelHeaderSelectedList.Text = dictionary.GetDictionaryText("Ausgewählte Protokollwerte");

            // Columns are found by their Name strings. If a column's Name is changed in the
            // designer, the indexer returns null and this line throws.
            dgAusgewaehlteParameter.Columns["colParameterName"].HeaderText = dictionary.GetDictionaryText("Bezeichnung Protokollwerte");
            dgAusgewaehlteParameter.Columns["colDeviceName"].HeaderText = dictionary.GetDictionaryText("Gerät");
            dgAusgewaehlteParameter.Columns["colAdresse"].HeaderText = dictionary.GetDictionaryText("Bus-Id");
            dgAusgewaehlteParameter.Columns["colGraph"].HeaderText = dictionary.GetDictionaryText("Graph");
            dgAusgewaehlteParameter.Columns["colParameterWert"].HeaderText = dictionary.GetDictionaryText("Wert");
            dgAusgewaehlteParameter.Columns["colUnit"].HeaderText = dictionary.GetDictionaryText("Einheit");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer-generated layout. Besides sizes, it sets the behaviour the handlers depend on:
        /// multi-selection in the tree, full-row selection in the grid, the 1..120 interval range,
        /// and the wiring of every event handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCProtocolSettings));
            this.dgAusgewaehlteParameter = new DataGridView();
            this.flProtokollRow1 = new FlowLayoutPanel();
            this.lbIntervallzeit = new Label();
            this.nudIntervallzeit = new NumericUpDown();
            this.cbxTimeBase = new CSComboBox(this.components);
            this.toolStrip = new ToolStrip();
            this.toolAddSelected = new ToolStripButton();
            this.toolRemoveSelected = new ToolStripButton();
            this.toolStartRecording = new ToolStripButton();
            this.toolStopRecording = new ToolStripButton();
            this.rootLayout = new TableLayoutPanel();
            this.tvAuswahllisteProtokoll = new TreeViewAdv();
            this.ncLabel = new NodeTextBox();
            this.labelHeaderChoiceList = new Label();
            this.labelHeaderSelectedList = new Label();
            this.colParameterName = new DataGridViewTextBoxColumn();
            this.colDeviceName = new DataGridViewTextBoxColumn();
            this.colAdresse = new DataGridViewTextBoxColumn();
            this.colGraph = new DataGridViewCheckBoxColumn();
            this.colParameterWert = new DataGridViewTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgAusgewaehlteParameter)).BeginInit();
            this.flProtokollRow1.SuspendLayout();
            ((ISupportInitialize)(this.nudIntervallzeit)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.rootLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAusgewaehlteParameter
            // 
            this.dgAusgewaehlteParameter.AllowUserToAddRows = false;
            this.dgAusgewaehlteParameter.AllowUserToOrderColumns = true;
            this.dgAusgewaehlteParameter.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.FromArgb(255, 255, 192);
            this.dgAusgewaehlteParameter.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgAusgewaehlteParameter.BackgroundColor = SystemColors.Window;
            this.dgAusgewaehlteParameter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAusgewaehlteParameter.Columns.AddRange(new DataGridViewColumn[] {
                this.colParameterName,
                this.colDeviceName,
                this.colAdresse,
                this.colGraph,
                this.colParameterWert,
                this.colUnit});
            this.dgAusgewaehlteParameter.Dock = DockStyle.Fill;
            this.dgAusgewaehlteParameter.Location = new Point(257, 38);
            this.dgAusgewaehlteParameter.Margin = new Padding(10);
            this.dgAusgewaehlteParameter.Name = "dgAusgewaehlteParameter";
            this.dgAusgewaehlteParameter.RowHeadersVisible = false;
            this.dgAusgewaehlteParameter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgAusgewaehlteParameter.Size = new Size(557, 147);
            this.dgAusgewaehlteParameter.TabIndex = 4;
            this.dgAusgewaehlteParameter.CellValueChanged += new DataGridViewCellEventHandler(this.dgAusgewaehlteParameter_CellValueChanged);
            this.dgAusgewaehlteParameter.SelectionChanged += new EventHandler(this.dgAusgewaehlteParameter_SelectionChanged);
            // 
            // flProtokollRow1
            // 
            this.flProtokollRow1.AutoSize = true;
            this.flProtokollRow1.Controls.Add(this.lbIntervallzeit);
            this.flProtokollRow1.Controls.Add(this.nudIntervallzeit);
            this.flProtokollRow1.Controls.Add(this.cbxTimeBase);
            this.flProtokollRow1.Location = new Point(257, 205);
            this.flProtokollRow1.Margin = new Padding(10);
            this.flProtokollRow1.Name = "flProtokollRow1";
            this.flProtokollRow1.Size = new Size(251, 27);
            this.flProtokollRow1.TabIndex = 3;
            // 
            // lbIntervallzeit
            // 
            this.lbIntervallzeit.ImageAlign = ContentAlignment.MiddleRight;
            this.lbIntervallzeit.Location = new Point(3, 3);
            this.lbIntervallzeit.Margin = new Padding(3);
            this.lbIntervallzeit.Name = "lbIntervallzeit";
            this.lbIntervallzeit.Size = new Size(75, 20);
            this.lbIntervallzeit.TabIndex = 3;
            this.lbIntervallzeit.Text = "Intervallzeit";
            this.lbIntervallzeit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudIntervallzeit
            // 
            this.nudIntervallzeit.Location = new Point(84, 3);
            this.nudIntervallzeit.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudIntervallzeit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudIntervallzeit.Name = "nudIntervallzeit";
            this.nudIntervallzeit.Size = new Size(83, 20);
            this.nudIntervallzeit.TabIndex = 4;
            this.nudIntervallzeit.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudIntervallzeit.ValueChanged += new EventHandler(this.nudIntervallzeit_ValueChanged);
            // 
            // cbxTimeBase
            // 
            this.cbxTimeBase.ControlModified = false;
            this.cbxTimeBase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTimeBase.FormattingEnabled = true;
            this.cbxTimeBase.Location = new Point(173, 3);
            this.cbxTimeBase.Name = "cbxTimeBase";
            this.cbxTimeBase.Size = new Size(75, 21);
            this.cbxTimeBase.TabIndex = 5;
            this.cbxTimeBase.SelectedValueChanged += new EventHandler(this.cbxTimeBase_SelectedValueChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.toolAddSelected,
                this.toolRemoveSelected,
                this.toolStartRecording,
                this.toolStopRecording});
            this.toolStrip.Location = new Point(10, 10);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(0, 0, 1, 5);
            this.toolStrip.RenderMode = ToolStripRenderMode.System;
            this.toolStrip.Size = new Size(824, 28);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip3";
            // 
            // toolAddSelected
            // 
            this.toolAddSelected.Image = ((Image)(resources.GetObject("toolAddSelected.Image")));
            this.toolAddSelected.ImageTransparentColor = Color.Magenta;
            this.toolAddSelected.Name = "toolAddSelected";
            this.toolAddSelected.Size = new Size(89, 20);
            this.toolAddSelected.Text = "Hinzufügen";
            this.toolAddSelected.ToolTipText = "Fügt die markierten Parameter der Liste hinzu";
            this.toolAddSelected.Click += new EventHandler(this.toolAddSelected_Click);
            // 
            // toolRemoveSelected
            // 
            this.toolRemoveSelected.Image = ((Image)(resources.GetObject("toolRemoveSelected.Image")));
            this.toolRemoveSelected.ImageTransparentColor = Color.Magenta;
            this.toolRemoveSelected.Name = "toolRemoveSelected";
            this.toolRemoveSelected.Size = new Size(78, 20);
            this.toolRemoveSelected.Text = "Entfernen";
            this.toolRemoveSelected.ToolTipText = "Entfernt die markierten Parameter aus der Liste";
            this.toolRemoveSelected.Click += new EventHandler(this.toolRemoveSelected_Click);
            // 
            // toolStartRecording
            // 
            this.toolStartRecording.Image = ((Image)(resources.GetObject("toolStartRecording.Image")));
            this.toolStartRecording.ImageTransparentColor = Color.Magenta;
            this.toolStartRecording.Name = "toolStartRecording";
            this.toolStartRecording.Size = new Size(51, 20);
            this.toolStartRecording.Text = "Start";
            this.toolStartRecording.ToolTipText = "Startet die Aufzeichnung";
            this.toolStartRecording.Click += new EventHandler(this.toolStartRecording_Click);
            // 
            // toolStopRecording
            // 
            this.toolStopRecording.Image = ((Image)(resources.GetObject("toolStopRecording.Image")));
            this.toolStopRecording.ImageTransparentColor = Color.Magenta;
            this.toolStopRecording.Name = "toolStopRecording";
            this.toolStopRecording.Size = new Size(51, 20);
            this.toolStopRecording.Text = "Stop";
            this.toolStopRecording.ToolTipText = "Stopt die Aufzeichnung";
            this.toolStopRecording.Click += new EventHandler(this.toolStopRecording_Click);
            // 
            // rootLayout
            // 
            this.rootLayout.ColumnCount = 2;
            this.rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.rootLayout.Controls.Add(this.tvAuswahllisteProtokoll, 0, 1);
            this.rootLayout.Controls.Add(this.labelHeaderChoiceList, 0, 0);
            this.rootLayout.Controls.Add(this.labelHeaderSelectedList, 1, 0);
            this.rootLayout.Controls.Add(this.dgAusgewaehlteParameter, 1, 1);
            this.rootLayout.Controls.Add(this.flProtokollRow1, 1, 2);
            this.rootLayout.Dock = DockStyle.Fill;
            this.rootLayout.Location = new Point(10, 38);
            this.rootLayout.Name = "rootLayout";
            this.rootLayout.RowCount = 3;
            this.rootLayout.RowStyles.Add(new RowStyle());
            this.rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.rootLayout.RowStyles.Add(new RowStyle());
            this.rootLayout.Size = new Size(824, 242);
            this.rootLayout.TabIndex = 3;
            // 
            // tvAuswahllisteProtokoll
            // 
            this.tvAuswahllisteProtokoll.BackColor = SystemColors.Window;
            this.tvAuswahllisteProtokoll.BorderStyle = BorderStyle.FixedSingle;
            this.tvAuswahllisteProtokoll.DefaultToolTipProvider = null;
            this.tvAuswahllisteProtokoll.Dock = DockStyle.Fill;
            this.tvAuswahllisteProtokoll.DragDropMarkColor = Color.Black;
            this.tvAuswahllisteProtokoll.LineColor = SystemColors.ControlDark;
            this.tvAuswahllisteProtokoll.Location = new Point(10, 38);
            this.tvAuswahllisteProtokoll.Margin = new Padding(10);
            this.tvAuswahllisteProtokoll.Model = null;
            this.tvAuswahllisteProtokoll.Name = "tvAuswahllisteProtokoll";
            this.tvAuswahllisteProtokoll.NodeControls.Add(this.ncLabel);
            this.tvAuswahllisteProtokoll.SelectedNode = null;
            this.tvAuswahllisteProtokoll.SelectionMode = TreeSelectionMode.Multi;
            this.tvAuswahllisteProtokoll.Size = new Size(227, 147);
            this.tvAuswahllisteProtokoll.TabIndex = 2;
            this.tvAuswahllisteProtokoll.Text = "Auswahlliste Protokollwerte";
            this.tvAuswahllisteProtokoll.SelectionChanged += new EventHandler(this.tvAuswahllisteProtokoll_SelectionChanged);
            // 
            // ncLabel
            // 
            this.ncLabel.DataPropertyName = "Text";
            this.ncLabel.EditEnabled = false;
            this.ncLabel.IncrementalSearchEnabled = true;
            this.ncLabel.LeftMargin = 3;
            this.ncLabel.ParentColumn = null;
            // 
            // labelHeaderChoiceList
            // 
            this.labelHeaderChoiceList.AutoSize = true;
            this.labelHeaderChoiceList.Dock = DockStyle.Fill;
            this.labelHeaderChoiceList.Location = new Point(5, 10);
            this.labelHeaderChoiceList.Margin = new Padding(5, 10, 5, 5);
            this.labelHeaderChoiceList.Name = "labelHeaderChoiceList";
            this.labelHeaderChoiceList.Size = new Size(237, 13);
            this.labelHeaderChoiceList.TabIndex = 0;
            this.labelHeaderChoiceList.Text = "Auswahlliste Protokollwerte";
            this.labelHeaderChoiceList.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelHeaderSelectedList
            // 
            this.labelHeaderSelectedList.AutoSize = true;
            this.labelHeaderSelectedList.Dock = DockStyle.Fill;
            this.labelHeaderSelectedList.Location = new Point(252, 10);
            this.labelHeaderSelectedList.Margin = new Padding(5, 10, 5, 5);
            this.labelHeaderSelectedList.Name = "labelHeaderSelectedList";
            this.labelHeaderSelectedList.Size = new Size(567, 13);
            this.labelHeaderSelectedList.TabIndex = 1;
            this.labelHeaderSelectedList.Text = "Ausgewählte Protokollwerte";
            this.labelHeaderSelectedList.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // colParameterName
            // 
            this.colParameterName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colParameterName.DataPropertyName = "ParameterName";
            this.colParameterName.HeaderText = "Bezeichnung Protokollwerte";
            this.colParameterName.MinimumWidth = 100;
            this.colParameterName.Name = "colParameterName";
            this.colParameterName.ReadOnly = true;
            // 
            // colDeviceName
            // 
            this.colDeviceName.DataPropertyName = "DeviceName";
            this.colDeviceName.FillWeight = 20F;
            this.colDeviceName.HeaderText = "Gerät";
            this.colDeviceName.MinimumWidth = 50;
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.ReadOnly = true;
            this.colDeviceName.Resizable = DataGridViewTriState.True;
            // 
            // colAdresse
            // 
            this.colAdresse.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colAdresse.DataPropertyName = "ModuleBusId";
            this.colAdresse.FillWeight = 10F;
            this.colAdresse.HeaderText = "Bus-Id";
            this.colAdresse.MinimumWidth = 50;
            this.colAdresse.Name = "colAdresse";
            this.colAdresse.Resizable = DataGridViewTriState.True;
            this.colAdresse.Width = 50;
            // 
            // colGraph
            // 
            this.colGraph.DataPropertyName = "IsGraphEnabled";
            this.colGraph.FillWeight = 10F;
            this.colGraph.HeaderText = "Graph";
            this.colGraph.Name = "colGraph";
            this.colGraph.Resizable = DataGridViewTriState.True;
            this.colGraph.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colGraph.Width = 50;
            // 
            // colParameterWert
            // 
            this.colParameterWert.DataPropertyName = "ValueStr";
            this.colParameterWert.FillWeight = 50F;
            this.colParameterWert.HeaderText = "Wert";
            this.colParameterWert.MinimumWidth = 50;
            this.colParameterWert.Name = "colParameterWert";
            this.colParameterWert.ReadOnly = true;
            this.colParameterWert.Width = 80;
            // 
            // colUnit
            // 
            this.colUnit.DataPropertyName = "UnitStr";
            this.colUnit.HeaderText = "Einheit";
            this.colUnit.MinimumWidth = 50;
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.Width = 50;
            // 
            // UCProtocolSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rootLayout);
            this.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            this.Name = "UCProtocolSettings";
            this.Padding = new Padding(10);
            this.Size = new Size(844, 290);
            ((ISupportInitialize)(this.dgAusgewaehlteParameter)).EndInit();
            this.flProtokollRow1.ResumeLayout(false);
            ((ISupportInitialize)(this.nudIntervallzeit)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.rootLayout.ResumeLayout(false);
            this.rootLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Delegates/Events
        /// <summary>
        /// allRemoved tells subscribers whether everything was removed. This control only raises
        /// the event from the Remove button and passes false there.
        /// </summary>
        public delegate void ConfigurationItemsRemovedHandler(bool allRemoved, List<LogParameterDTO> removedParameterList);
        public event ConfigurationItemsRemovedHandler ConfigurationItemsRemoved = null;

        public delegate void SettingsModifiedHandler(object sender, EventArgs args);
        /// <summary>
        /// Raised by SendSettingsModified, always with this control as sender and a new empty
        /// EventArgs.
        /// </summary>
        public event SettingsModifiedHandler SettingsModified;
        #endregion

        #region Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ParameterGroupSelectionDTO> ParameterGroups 
        {
            get { return parameterGroups; }
            // Only assignment rebuilds the tree. Changing the list returned by the getter does not
            // refresh it.
            set { parameterGroups = value; UpdateGroups(); }
        }

        public IntervalTimeBase IntervalTimeBase
        {
            // SelectedValue comes from the "Value" member of the selector list. It is null until
            // the combo box has items bound.
            get { return ((IntervalTimeBase)cbxTimeBase.SelectedValue); }
            set { cbxTimeBase.SelectedValue = value; }
        }

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IList<LogParameterDTO> LogParameterList
        {
            get
            {
                // The constructor sets a BindingList as DataSource, so both this cast and
                // LogParameterBindingList rely on it staying that type.
                return (IList<LogParameterDTO>)dgAusgewaehlteParameter.DataSource; 
            }

            // A null value makes the foreach throw after the grid has already been cleared.
            set
            {
                // The current items are cleared first, then the new ones are copied in one by one,
                // keeping the bound list instance.
                LogParameterList.Clear();
                foreach (LogParameterDTO logParameter in value)
                {
                    LogParameterBindingList.Add(logParameter);
                }
            }
        }

        public int Interval
        {
            // The NumericUpDown limits this to 1..120 with a default of 10. Assigning a value
            // outside that range makes the control throw.
            get { return Convert.ToInt32(nudIntervallzeit.Value); }
            set { nudIntervallzeit.Value = value; }
        }

        /// <summary>
        /// Typed view of the same DataSource object that LogParameterList returns. It is used where
        /// the code adds to or removes from the bound list.
        /// </summary>
        private BindingList<LogParameterDTO> LogParameterBindingList
        {
            get { return ((BindingList<LogParameterDTO>)dgAusgewaehlteParameter.DataSource); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Turns the tree selection into a flat list of ParameterSelectionDTO in selection order.
        /// Nodes at level 0 or below are ignored. An empty selection returns an empty list.
        /// </summary>
        private List<ParameterSelectionDTO> GetSelectedParameterInAuswahlliste()
        {
            List<ParameterSelectionDTO> paramList = new List<ParameterSelectionDTO>();
            ParameterSelectionDTO newParameter;
            foreach (TreeNodeAdv selectedNode in tvAuswahllisteProtokoll.SelectedNodes)
            {
                Node node;
                // In TreeViewAdv the hidden root is level 0, so level 1 holds the group nodes
                // built in UpdateGroups. Selecting a group adds all of its parameters. If a group
                // and one of its children are both selected, that child appears twice in
                // paramList.
                if (selectedNode.Level == 1) // es ist eine Gruppe markiert
                {
                    // selectedNode.Tag is the model Node. Its own Tag holds the DTO set in
                    // UpdateGroups.
                    node = (Node)selectedNode.Tag;
                    ParameterGroupSelectionDTO parameterGroup = (ParameterGroupSelectionDTO)node.Tag;
                    paramList.AddRange(parameterGroup.ParameterList);
                }
                else if (selectedNode.Level >= 2) // es ist ein Parameter einer Gruppe markiert
                {
                    node = (Node)selectedNode.Tag;
                    newParameter = (ParameterSelectionDTO)node.Tag;
                    paramList.Add(newParameter);
                }
            }
            return paramList;
        }

        /// <summary>
        /// Builds two levels: each group node's Text is GroupName and its Tag is the group DTO, and
        /// each child's Text is ParameterName and its Tag is the parameter DTO. ncLabel shows Text,
        /// and GetSelectedParameterInAuswahlliste reads the Tags. For example, two groups with 3
        /// and 2 parameters give 2 top nodes and 5 children.
        /// </summary>
        private void UpdateGroups()
        {
            // The whole model is rebuilt, so assigning ParameterGroups replaces the tree rather
            // than merging into it.
            protokollAuswahllisteModel.Nodes.Clear();

            Node nodeGroup;
            Node nodeParameter;
            foreach (ParameterGroupSelectionDTO group in parameterGroups)
            {
                nodeGroup = new Node(group.GroupName);
                nodeGroup.Tag = group;
                protokollAuswahllisteModel.Nodes.Add(nodeGroup);
                foreach (ParameterSelectionDTO param in group.ParameterList)
                {
                    nodeParameter = new Node(param.ParameterName);
                    nodeParameter.Tag = param;
                    nodeGroup.Nodes.Add(nodeParameter);
                }
            }
        }

        /// <summary>
        /// With FullRowSelect, a selected cell selects its whole row, so Remove is enabled whenever
        /// anything in the grid is selected.
        /// </summary>
        private void dgAusgewaehlteParameter_SelectionChanged(object sender, EventArgs e)
        {
            toolRemoveSelected.Enabled = dgAusgewaehlteParameter.SelectedRows.Count > 0;
        }

        /// <summary>
        /// All settings changes pass through here.
        /// </summary>
        private void SendSettingsModified()
        {
            // Nothing is raised when no host has subscribed.
            if (SettingsModified != null) { SettingsModified(this, new EventArgs()); }
        }

        /// <summary>
        /// Any selected node enables Add, whether it is a group or a parameter.
        /// </summary>
        private void tvAuswahllisteProtokoll_SelectionChanged(object sender, EventArgs e)
        {
            toolAddSelected.Enabled = tvAuswahllisteProtokoll.SelectedNodes.Count > 0;
        }

        private void nudIntervallzeit_ValueChanged(object sender, EventArgs e)
        {
            SendSettingsModified();
        }

        private void cbxTimeBase_SelectedValueChanged(object sender, EventArgs e)
        {
            SendSettingsModified();
        }

        /// <summary>
        /// Graph is the only editable column, so this fires for checkbox toggles. A toggle may stay
        /// uncommitted until the cell is left.
        /// </summary>
        private void dgAusgewaehlteParameter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SendSettingsModified();
        }

        /// <summary>
        /// This lets the host push a pending checkbox edit into the DTO before reading
        /// LogParameterList.
        /// </summary>
        public bool CommitEdit()
        {
            // Returns the grid's own result, so false means the pending edit could not be
            // committed.
            return dgAusgewaehlteParameter.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void toolAddSelected_Click(object sender, EventArgs e)
        {
            List<ParameterSelectionDTO> selectedParaList = GetSelectedParameterInAuswahlliste();
            // The service instance is fetched on every click rather than stored in the control.
            IProtocolService protocolService = ProtocolServiceFactory.ProtocolServiceInstance;
            // The resolved list is only as long as what the service returns for the selection. It
            // need not match selectedParaList item for item.
            List<LogParameterDTO> logParameterList = null;

            // The service call runs on the UI thread, so the wait cursor covers the block.
            using (new WaitCursor())
            {
                // Bestimmen der LogParameter zu den selektierten Parametern
                logParameterList = protocolService.GetParameterConfigList(selectedParaList);
            }

            // Neue Parameter einfuegen falls noetig
            BindingList<LogParameterDTO> newParameterList = new BindingList<LogParameterDTO>();
            List<LogParameterDTO> existingParameterList = new List<LogParameterDTO>();
            // Each resolved item is compared only against rows already in the grid, not against
            // the other new items. Two results with the same ConverterId are therefore both added.
            bool existiert;
            // existingParameterList is only used to decide whether to show the hint below.
            foreach (LogParameterDTO logPara in logParameterList)
            {
                existiert = false;
                foreach (LogParameterDTO listPara in LogParameterList)
                {
                    // Duplicates are detected by ConverterId alone, not by reference or name. A
                    // parameter already in the grid is never added twice, even when it comes from
                    // another group.
                    if (logPara.ConverterId == listPara.ConverterId)
                    {
                        existiert = true;
                        existingParameterList.Add(logPara);
                        break;
                    }
                }

                // Example: the grid holds ConverterIds 5 and 7 and the service returns 7 and 9.
                // Then 7 goes to existingParameterList and 9 to newParameterList, so no hint is
                // shown and only 9 is added.
                if (existiert == false)
                {
                    newParameterList.Add(logPara);
                }
            }

            // The hint appears only when every resolved parameter is already present. A mixed
            // selection adds the new ones silently. An empty result shows nothing.
            if (existingParameterList.Count > 0 && newParameterList.Count <= 0)
            {
                string paramText = CSDictionary.Wordbook.getInstance().GetDictionaryText("Die selektierten Parameter sind bereits eingetragen.");
                string paramCaption = CSDictionary.Wordbook.getInstance().GetDictionaryText("Protokoll");
                MessageBox.Show(paramText, paramCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Neue Parameter der Grid-Liste hinzufügen
            foreach (LogParameterDTO newPara in newParameterList)
            {
                // The grid shows each row as it is added, and the list is re-sorted right after.
                LogParameterList.Add(newPara);
            }

            // Liste nach Bus-Id/BusChannel sortieren
            List<LogParameterDTO> sortedList = new List<LogParameterDTO>(LogParameterList);
            // The items are sorted in a copy, then cleared and re-added into the same BindingList
            // instance. This keeps the grid binding and any reference to LogParameterList valid.
            // List.Sort is not stable, so items the comparer rates equal may swap places.
            sortedList.Sort(new LogParameterDTO.Comparer());
            LogParameterList.Clear();
            foreach (LogParameterDTO sortedPara in sortedList)
            {
                LogParameterList.Add(sortedPara);
            }

            // This is raised even when nothing was added, for example when only the hint was
            // shown.
            SendSettingsModified();
        }

        /// <summary>
        /// Removes every selected grid row from the bound list and reports the removed DTOs in the
        /// order they were taken. ConfigurationItemsRemoved is raised before SettingsModified.
        /// </summary>
        private void toolRemoveSelected_Click(object sender, EventArgs e)
        {
            List<LogParameterDTO> removedParameterList = new List<LogParameterDTO>();
            // Capture the count once and always take row 0. Each Remove shrinks SelectedRows, so
            // indexing by i would skip rows or go out of range. The bound item is removed from the
            // bound list, which removes its row.
            for (int i = dgAusgewaehlteParameter.SelectedRows.Count; i > 0; i--)
            {
                // DataBoundItem is the LogParameterDTO behind the row, so the same instance is
                // reported to subscribers and removed from the list.
                removedParameterList.Add((LogParameterDTO)dgAusgewaehlteParameter.SelectedRows[0].DataBoundItem);
                LogParameterBindingList.Remove(removedParameterList[removedParameterList.Count - 1]);
            }
            // This path always passes allRemoved = false, even when the grid ends up empty.
            if (ConfigurationItemsRemoved != null) { ConfigurationItemsRemoved(false, removedParameterList); }

            // This is raised even if no rows were selected. In that case the event carries an
            // empty list.
            SendSettingsModified();
        }

        /// <summary>
        /// Start and Stop are kept mutually exclusive. Only the buttons are toggled here.
        /// </summary>
        private void toolStartRecording_Click(object sender, EventArgs e)
        {
            toolStartRecording.Enabled = false;
            toolStopRecording.Enabled = true;
        }

        private void toolStopRecording_Click(object sender, EventArgs e)
        {
            // Only the button states change here. Stop re-enables Start without checking the
            // service connection the constructor used.
            toolStartRecording.Enabled = true;
            toolStopRecording.Enabled = false;
        }

        internal void UpdateValues(IList<LogItemDTO> logItems)
        {
            // Index 4 is colParameterWert in the AddRange order. It is a collection index, so user
            // column reordering does not change it. Only the value column is repainted from the
            // bound DTOs, and logItems is not read here.
            dgAusgewaehlteParameter.InvalidateColumn(4);
        }
        #endregion
    }
}
