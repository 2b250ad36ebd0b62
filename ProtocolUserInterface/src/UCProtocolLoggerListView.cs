/*
 * Shows log items in a virtual-mode list view whose rows are built on demand from the list handed
 * in through LogItems. The row count is set when the list is assigned and again in
 * OnLogItemsModified, which also scrolls to the last row when Auto-Scroll is checked; all captions
 * come from the Wordbook dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Declarations;

using CSDictionary;
using ProtocolDTO;
using log4net;

namespace ProtocolUserInterface
{
    public partial class UCProtocolLoggerListView : UserControl
    {
        private static ILog logger = LogManager.GetLogger(typeof(UCProtocolLoggerListView));

        /// <summary>
        /// Non-null from the start so OnLogItemsModified can read Count before LogItems is ever
        /// set.
        /// </summary>
        private List<LogItemDTO> logItems = new List<LogItemDTO>();

        public UCProtocolLoggerListView()
        {
            InitializeComponent();

            Wordbook dict = Wordbook.getInstance();
            toolAutoScroll.Text = dict.GetDictionaryText("Auto-Scroll");
            toolAutoScroll.ToolTipText = dict.GetDictionaryText("Scrollt die Liste bei laufender Aufzeichnung an das Ende");

            toolLoeschen.Text = dict.GetDictionaryText("Löschen");
            toolLoeschen.ToolTipText = dict.GetDictionaryText("Löscht alle aufgezeichnete Werte");

            colTimestamp.Text = dict.GetDictionaryText("Zeitstempel");
            colParameterName.Text = dict.GetDictionaryText("Parameter");
            colDevice.Text = dict.GetDictionaryText("Gerät");
            colModuleBusId.Text = dict.GetDictionaryText("Bus-Id");
            colValue.Text = dict.GetDictionaryText("Wert");
            colUnit.Text = dict.GetDictionaryText("Einheit");
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<LogItemDTO> LogItems
        {
            // Keeps the given reference and sets the row count from it; the value must not be
            // null, and growth of that list shows only after OnLogItemsModified.
            set
            {
                logItems = value;
                loggerView.VirtualListSize = logItems.Count;
            }
        }

        private ListViewItem CreateListViewItem(LogItemDTO dto)
        {
            LogParameterDTO param = dto.LogParameter;
            string unit = UnitUtil.ToUnitStr(param.Unit, param.SwitchedUnit);
            string value = ProtocolCommon.Util.ToDisplayValue( dto.Value);

            // The cell order matches the designer's column order: timestamp, parameter, device,
            // bus id, value, unit.
            string[] cells = { dto.Value.Timestamp.ToString(), param.ParameterName, param.DeviceName, param.ModuleBusId.ToString(), value, unit };
            return new ListViewItem(cells);
        }

        public void OnLogItemsModified(object sender, EventArgs args)
        {
            loggerView.VirtualListSize = logItems.Count;

            // The Count check keeps EnsureVisible from getting index -1 for an empty list.
            if (toolAutoScroll.Checked && logItems.Count > 0)
            {
                loggerView.EnsureVisible(logItems.Count - 1);
            }
        }

        private void loggerView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // A new item is built for each request, and e.ItemIndex stays below VirtualListSize,
            // which is why the count must track the list.
            e.Item = CreateListViewItem(logItems[e.ItemIndex]);
        }

        private void loggerView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
