/*
 * Shows the phone book entries from the service in a read-only grid and lets the user pick one.
 * The constructor sets column headers and the title, and Load binds the service's entries and
 * shows their source path. A double-click on a row, or OK with a selected row, stores that row and
 * closes the form, while Cancel clears it. Callers then read the choice through
 * getSelectedPhoneBookEntry, which gives null when no row was stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonDTO;
using ServiceCommon;
using CSDictionary;


namespace CommonDialogs
{
	/// <summary>
	/// Zeigt die Einträge des Adressbuchs an. Die Auswahl liefert getSelectedPhoneBookEntry als CommonDTO.PhoneBookDTO.PhoneBookEntry
	/// </summary>
	public partial class PhoneBookDlg : Form
	{
		#region "Constructor"

		private IPhoneBookService service = PhoneBookServiceFactory.getInstance();

		public PhoneBookDlg()
		{
			InitializeComponent();

			NameColumn.HeaderText = service.GetColumnName(ColumnNames.Name);
			Adresse.HeaderText = service.GetColumnName(ColumnNames.Address);
			Postleitzahl.HeaderText = service.GetColumnName(ColumnNames.Zip);
			Stadt.HeaderText = service.GetColumnName(ColumnNames.City);
			Telefonnummer.HeaderText = service.GetColumnName(ColumnNames.PhoneNumber);
			Codenummer.HeaderText = service.GetColumnName(ColumnNames.CodeNumber);
			Beschreibung.HeaderText = service.GetColumnName(ColumnNames.Description);
			EmailColumn.HeaderText = service.GetColumnName(ColumnNames.Email);

			Wordbook dict = Wordbook.getInstance();
			this.Text = dict.GetDictionaryText("Adressbuch");

			// Starts with an empty list; PhoneBookDlg_Load replaces it with the service's entries.
			dataGridViewPhoneBook.DataSource = new List<PhoneBookDTO.PhoneBookEntry>();

			dataGridViewPhoneBook.CellContentDoubleClick += new DataGridViewCellEventHandler(dataGridViewPhoneBook_CellContentDoubleClick);
		}

		private void dataGridViewPhoneBook_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report RowIndex -1, so double-clicks there store nothing.
			if (e.RowIndex < 0)
			{
				return;
			}

			dataGridViewRow = dataGridViewPhoneBook.Rows[e.RowIndex];
			this.Close();
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Chosen row, null until a double-click or OK sets it.
		/// </summary>
		DataGridViewRow dataGridViewRow = null;
		
		public PhoneBookDTO.PhoneBookEntry getSelectedPhoneBookEntry()
		{
			if (dataGridViewRow == null)
			{
				return null;
			}
		
			// A bound item of another type also yields null through the as cast.
			return (dataGridViewRow.DataBoundItem as PhoneBookDTO.PhoneBookEntry);
		}

		public void setPhoneBookDTO(PhoneBookDTO phoneBookDTO)
		{
			dataGridViewPhoneBook.DataSource = phoneBookDTO.PhoneBookEntries;
		}

		private void PhoneBookDlg_Load(object sender, EventArgs e)
		{
			PhoneBookDTO dto = this.service.getPhoneBookDTO();

			setPhoneBookDTO(dto);

			Wordbook dict = Wordbook.getInstance();
			// Quelle / Source
			labelSource.Text = String.Format("{0}:  {1}", dict.GetDictionaryText("Quelle"), dto.Path);
		}

		private void csButtonCancel_Click(object sender, EventArgs e)
		{
			dataGridViewRow = null;
			Close();
		}

		private void csButtonOk_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row is selected; with none, the stored row stays
			// as it was.
			DataGridViewSelectedRowCollection rows = dataGridViewPhoneBook.SelectedRows;
			if (rows != null && rows.Count > 0)
			{
				dataGridViewRow = rows[0];
			}

			Close();
		}
		#endregion
	}
}
