/*
 * Drives the CoCo settings view of MainForm through its tabs, buttons and dialogs while StandIn
 * answers the bus, then checks what ends up in the StandIn data blocks, in the controls or in
 * saved files. Each test gets a fresh setup from the constructor: Init.InitAll, devices from
 * BusScan and a shown MainForm. Dispose closes the protocol windows and the form, stops the timer
 * and detaches StandIn. A modal dialog blocks the call that opened it, so WhenShown arms a
 * WinForms timer beforehand. The timer's ticks run inside the dialog's message loop and answer the
 * dialog from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CoCoDevice;
using CoCoDialogs;
using CoCoDTOObjects;
using CoCoDTOServiceImpl;
using Declarations;
using ProtocolCommon;
using ProtocolDTO;
using ProtocolServiceInterface;
using ProtocolUserInterface;
using Startup;
using Xunit;

/// <summary>
/// The CoCo settings view in the main window, joined as the start joins it, against the device
/// stand-in.
/// </summary>
public class CoCoDialogTests : IDisposable
{
	/// <summary>
	/// The StandIn whose data blocks the send tests inspect after pressing Send.
	/// </summary>
	readonly StandIn device;
	readonly MainForm form;
	readonly CoCoDialogUserControl view;
	/// <summary>
	/// Replaced by every WhenShown call, so Dispose stops whichever timer was armed last.
	/// </summary>
	Timer timer = new Timer();

	public CoCoDialogTests()
	{
		Init.InitAll(AppDomain.CurrentDomain.BaseDirectory, StartupTests.NewFolder(), null, false);
		device = BusScan.AttachStandInAndCreateDevices();
		form = new MainForm();
		form.Show();
		// OfType looks only at the form's direct controls, and Single throws unless exactly one
		// CoCoDialogUserControl sits there.
		view = form.Controls.OfType<CoCoDialogUserControl>().Single();
	}

	public void Dispose()
	{
		// ToList copies the open forms first, because closing a form changes Application.OpenForms
		// while it is being enumerated.
		foreach (DlgProtocol protocol in Application.OpenForms.OfType<DlgProtocol>().ToList())
		{
			protocol.Close();
		}
		form.Close();
		timer.Stop();
		// Leaves NativeTelegrammServiceImpl.Instance without this StandIn's handlers, so nothing
		// answers until the next test attaches a new one.
		StandIn.Detach();
	}

	static T Find<T>(Control parent, string name) where T : Control
	{
		// Searches all nested controls. An unknown name gives an empty array, and [0] then throws,
		// so the test fails at the lookup.
		return (T)parent.Controls.Find(name, true)[0];
	}

	/// <summary>Shows the tab and puts the focus on it, as a click into the page does.</summary>
	TabPage Show(string tab)
	{
		TabPage page = Find<TabPage>(form, tab);
		((TabControl)page.Parent).SelectedTab = page;
		// With a null start control, SelectNextControl moves the focus to the first tab stop
		// inside the page, as a click into it would.
		page.SelectNextControl(null, true, true, true, true);
		return page;
	}

	void Press(string tab, string button)
	{
		Show(tab);
		// PerformClick raises the button's Click on the calling thread, so the handler has run
		// before the next assertion.
		Find<Button>(form, button).PerformClick();
	}

	/// <summary>Acts on the next dialog that opens (a modal dialog holds the caller until it closes).</summary>
	void WhenShown(Func<Form, bool> match, Action<Form> action)
	{
		// Polls every 50 ms for the first open form that satisfies match.
		timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			Form dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(match);
			if (dialog != null)
			{
				// Stopped before the action runs, because later ticks would otherwise run the
				// action again on the next matching form.
				timer.Stop();
				action(dialog);
			}
		};
		timer.Start();
	}

	/// <summary>
	/// Ctrl+P in the main window, answered with the password: the Ctrl key is held in Mono's X11
	/// keyboard state (Control.ModifierKeys reads it; SendKeys does nothing under X11).
	/// </summary>
	bool CtrlP(string password)
	{
		bool asked = false;
		// The handler runs inside the modal loop of Ask4Password, so once OnKeyDown returns, asked
		// tells whether the dialog appeared.
		WhenShown(f => f is Ask4Password, d =>
		{
			asked = true;
			Find<TextBox>(d, "csTextBoxEnterPassword").Text = password;
			((Button)d.AcceptButton).PerformClick();
		});
		const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		// Reaches Mono's internal X11 keyboard object by reflection. On a runtime without
		// XplatUIX11, GetType returns null and the following call throws.
		object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", hidden).GetValue(null);
		byte[] keyState = (byte[])keyboard.GetType().GetField("key_state_table", hidden).GetValue(keyboard);
		keyState[(int)Keys.ControlKey] = 0x80;
		// Calls the protected OnKeyDown on the form directly with Ctrl+P, while the key state
		// above reports Ctrl as held.
		typeof(Control).GetMethod("OnKeyDown", hidden).Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.P) });
		// Cleared again so that later input does not find Ctrl still held.
		keyState[(int)Keys.ControlKey] = 0;
		return asked;
	}

	[Fact]
	public void CommunicationIsReadAndSentWithTheExpertFieldsAfterThePassword()
	{
		// Read fills the page from the CoCo block, so the IP text checked next comes from
		// StandIn's data.
		Press("communicationResetControlTabPage", "csButtonRead");
		Assert.Equal("192.0.2.10", Find<Control>(form, "ipAddressControl").Text);

		// The right password enables the expert fields, which the name input below depends on.
		Assert.True(CtrlP("1234"));
		TextBox name = Find<TextBox>(form, "textBoxGeraetename");
		Assert.True(name.Enabled);
		name.Text = "Heizzentrale";
		Press("communicationResetControlTabPage", "csButtonSend");
		// GetBlock returns a copy of block 5108. The 12 characters of the name plus a terminating
		// zero make the 13 bytes from offset 9, one byte per character in ISO-8859-1.
		Assert.Equal("Heizzentrale\0", Encoding.GetEncoding("ISO-8859-1").GetString(device.GetBlock(5108), 9, 13));
	}

	[Fact]
	public void AWrongPasswordLeavesTheExpertFieldsOff()
	{
		Show("communicationResetControlTabPage");
		// The password dialog still appears (asked is true). Only the wrong entry keeps the fields
		// disabled.
		Assert.True(CtrlP("0000"));
		Assert.False(Find<TextBox>(form, "textBoxGeraetename").Enabled);
		Assert.False(Find<Control>(form, "ipAddressControl").Enabled);
	}

	[Fact]
	public void TheFilterIsReadAndSent()
	{
		Press("ewiFilterTabPage", "csButtonRead");
		DataGridView grid = Find<DataGridView>(form, "ewiDataGridView");
		// Compares the cells of the first row in column order.
		Assert.Equal(new object[] { 3, 101, 201 }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

		Find<Button>(form, "csButtonDeleteAll").PerformClick();
		Press("ewiFilterTabPage", "csButtonSend");
		// After Delete all and Send, every byte of block 5097 past the first must be zero.
		Assert.All(device.GetBlock(5097).Skip(1), b => Assert.Equal(0, b));
	}

	[Fact]
	public void TheProtocolSettingsAreReadAndSentWithTheParameterChoices()
	{
		Press("protocolSettingsTabPage", "csButtonRead");
		UCProtocolSettings page = Find<UCProtocolSettings>(form, "protocolSettingsPage");
		// These counts come from the protocol block that StandIn loaded from its data file.
		Assert.Equal(4, page.ParameterGroups.Count);
		Assert.Equal(3, page.LogParameterList.Count);
		Assert.Equal(1, page.Interval);

		page.Interval = 5;
		Press("protocolSettingsTabPage", "csButtonSend");
		// After Interval is set to 5, bytes 1 to 4 of block 5119 are 0, 0, 1, 44, which is 300
		// read big-endian.
		Assert.Equal(new byte[] { 0, 0, 1, 44 }, device.GetBlock(5119).Skip(1).Take(4));
	}

	[Fact]
	public void TheAddressBookFillsAnAlarmDestination()
	{
		Control destination = Find<Control>(Show("smsConfigurationtabPage"), "csSMSDestinationNestedControl2");
		// Armed before the click because PhoneBookDlg is modal. Row 1 is the second entry of the
		// address book.
		WhenShown(f => f is CommonDialogs.PhoneBookDlg, d =>
		{
			Find<DataGridView>(d, "dataGridViewPhoneBook").Rows[1].Selected = true;
			Find<Button>(d, "csButtonOk").PerformClick();
		});
		Find<Button>(destination, "csButtonTelefonbuch").PerformClick();

		Assert.Equal("Anlage Bahnhof", Find<Control>(destination, "csTextBoxName").Text);
		Assert.Equal("+49 987 654321", Find<Control>(destination, "csMaskedTextBoxRufnummer").Text);
		Assert.Equal("technik@example.com", Find<Control>(destination, "csMaskedTextBoxEMailAdresse").Text);
	}

	[Fact]
	public void AnInputTakesMinutesAndAUnit()
	{
		Control entry = Find<Control>(Show("csEntryOutputTabPage"), "entryNestedControl1");
		bool refused = false;
		// The action closes each message box and restarts the timer, so a second box would be
		// caught too. refused stays false only if no box appears.
		WhenShown(f => f.GetType().Name.Contains("MessageBox"), d => { refused = true; d.Close(); timer.Start(); });
		TextBox minutes = Find<TextBox>(entry, "csNumericTextBoxEntryClosedMinutes");
		minutes.Focus();
		minutes.Text = "30";
		Find<ComboBox>(entry, "csComboBoxDimension").SelectedValue = Unit.K;
		// Moving the focus out of the entry fields is the moment a refusal would show a message
		// box.
		Find<Control>(entry, "csTextBoxSMSText").Focus();
		Assert.False(refused);

		string path = Path.Combine(StartupTests.NewFolder(), "coco.xml");
		// The saved file, not the controls, shows that the minutes and the unit reached the entry
		// DTO.
		form.SaveCoCoFile(path);
		EntryDTO saved = CoCoDTOObject.ReadFromFile(path).EntryDTOs[0];
		Assert.Equal(30, saved.EntryClosedMinutes);
		Assert.Equal((int)Unit.K, saved.Dimension);
	}

	[Fact]
	public void AConfigurationSavedAndOpenedGivesEveryPageBack()
	{
		string folder = StartupTests.NewFolder();
		string given = Path.Combine(folder, "given.xml"), saved = Path.Combine(folder, "saved.xml");
		// Saving first gives a complete file of defaults. One field per page is then changed, so
		// the load and save path of each page is covered.
		form.SaveCoCoFile(given);
		CoCoDTOObject dto = CoCoDTOObject.ReadFromFile(given);
		dto.CommunicationReset.DeviceName = "Heizzentrale";
		dto.Sms.SmsConfig.SmsText = "Alarm";
		dto.Sms.SmsDestinations[4].EMail = "technik@example.com";
		dto.EntryDTOs[2].Dimension = (int)Unit.K;
		dto.OutputDTOs[1].EnableEntry3 = true;
		dto.EventStorageDTO.EventList.Add(new EventStorageEntryDTO { Timestamp = new DateTime(2024, 5, 17), Type = EventType.Err, ErrorNr = 3 });
		dto.EwiListDTO.EwiDTOs[0].WarningID = 101;
		dto.OfflineLogParameterDTO.SampleRateSec = 120;
		dto.OfflineLogParameterDTO.Ringbuffer = true;
		CoCoDTOObject.WriteToFile(dto, given);

		Assert.True(view.ReadFromFile(given));
		foreach (TabPage page in Find<TabControl>(form, "csTabControl").TabPages)
		{
			// Each tab is shown in turn, so every page has had the focus before the save.
			Show(page.Name);
		}
		form.SaveCoCoFile(saved);
		// The texts are compared as a whole, so any field that a page drops or rewrites on the way
		// through makes them differ.
		Assert.Equal(File.ReadAllText(given), File.ReadAllText(saved));
	}

	[Fact]
	public void NewEmptiesThePagesOfAnOpenedFile()
	{
		string path = Path.Combine(StartupTests.NewFolder(), "coco.xml");
		form.SaveCoCoFile(path);
		CoCoDTOObject dto = CoCoDTOObject.ReadFromFile(path);
		dto.CommunicationReset.DeviceName = "Heizzentrale";
		CoCoDTOObject.WriteToFile(dto, path);
		Assert.True(view.ReadFromFile(path));
		Assert.Equal("Heizzentrale", Find<TextBox>(Show("communicationResetControlTabPage"), "textBoxGeraetename").Text);

		((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();

		// After the first item of the first menu is clicked, the device name box must hold no
		// text.
		Assert.Equal("", Find<TextBox>(form, "textBoxGeraetename").Text);
	}

	[Fact]
	public void LoadProtocolReadsTheDataLoggerInANewProtocolWindow()
	{
		Show("protocolSettingsTabPage");
		Show("offlineProtocolTabPage");
		UCProtocolDlg protocol = null;
		// Loads twice. Single then requires that the second load still leaves exactly one
		// DlgProtocol open.
		for (int load = 0; load < 2; load++)
		{
			Find<Button>(form, "csButtonLoadProtocol").PerformClick();

			protocol = Application.OpenForms.OfType<DlgProtocol>().Single().GetProtocolCtrl();
			// Pumps messages for up to 10 seconds while the log reading runs. Without DoEvents
			// nothing posted to the UI thread would run during the wait.
			for (DateTime end = DateTime.Now.AddSeconds(10); protocol.LogItemHandler.IsRunning && DateTime.Now < end; )
			{
				Application.DoEvents();
			}
		}
		Assert.Equal(3, protocol.ProtocolSettingsPage.LogParameterList.Count);
		Assert.Equal(6, protocol.LogItemHandler.LogItems.Count);
	}

	[Fact]
	public void ImportTakesTheParametersAndIntervalOfASavedProtocolConfiguration()
	{
		IProtocolService protocol = ProtocolServiceFactory.ProtocolServiceInstance;
		LogDTO log = new LogDTO { TimeInterval = 2, IntervalTimeBase = IntervalTimeBase.Minute };
		// The parameters of the first group become the log's list, which gives the import a known
		// list to compare against.
		log.ParameterList = protocol.GetParameterConfigList(protocol.GetParameterGroupList()[0].ParameterList);
		string path = Path.Combine(StartupTests.NewFolder(), "settings.cslog");
		protocol.WriteLog(path, log);

		Show("protocolSettingsTabPage");
		Show("offlineProtocolTabPage");
		WhenShown(f => f.GetType().Name == "DialogForm", d =>
		{
			// The last control whose type is exactly ComboBox, with subclasses excluded, takes the
			// path. The accept button then confirms the dialog.
			d.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
			((Button)d.AcceptButton).PerformClick();
		});
		Find<Button>(form, "csButtonImportProtocolSettings").PerformClick();

		UCProtocolSettings page = Find<UCProtocolSettings>(form, "protocolSettingsPage");
		// Compares interval and time base as one pair, with the base cast to int.
		Assert.Equal(new[] { 2, (int)IntervalTimeBase.Minute }, new[] { page.Interval, (int)page.IntervalTimeBase });
		Assert.Equal(log.ParameterList.Select(p => p.ConverterId), page.LogParameterList.Select(p => p.ConverterId));
	}

	[Fact]
	public void AnInvalidIndexIsRefused()
	{
		EntryDTO entry;
		Assert.True(CoCoDTOServiceFactory.getInstance().getEntryDTO(out entry, 3).Error);
	}

	[Fact]
	public void TheFileServiceKeepsADestinationAtItsIndexAndForgetsAnOldError()
	{
		CoCoDTOSerializeServiceImpl files = CoCoDTOSerializeServiceImpl.Instance;
		string folder = StartupTests.NewFolder();
		// The load of a file that does not exist comes first. The get at index 0 further down must
		// still report no error.
		files.Load(Path.Combine(folder, "missing.xml"));
		files.setSMSDestinationDTO(new SMSDestinationDTO { EMail = "alt@example.com" }, 0);
		// Setting index 0 twice leaves one destination there, the one set later.
		files.setSMSDestinationDTO(new SMSDestinationDTO { EMail = "neu@example.com" }, 0);
		files.Save(Path.Combine(folder, "coco.xml"));
		files.Load(Path.Combine(folder, "coco.xml"));

		SMSDestinationDTO destination;
		Assert.False(files.getSMSDestinationDTO(out destination, 0).Error);
		Assert.Equal("neu@example.com", destination.EMail);
		// Index 1 was never set, so its get reports an error.
		Assert.True(files.getSMSDestinationDTO(out destination, 1).Error);
	}
}
