using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using CoCoDevice;
using ProtocolCommon;
using ProtocolDTO;
using ProtocolServiceInterface;
using ProtocolUserInterface;
using Startup;
using Xunit;

/// <summary>
/// The protocol window as the main window's protocol menu opens it, on the shipped system-config
/// and the device stand-in.
/// </summary>
public class ProtocolWindowTests : IDisposable
{
	readonly StandIn device = Bus.Start();
	readonly ProtocolMenu menu = new ProtocolMenu();
	UCProtocolDlg protocol;

	public void Dispose()
	{
		// Null when a test fails before the window is opened.
		if (protocol != null)
		{
			protocol.FindForm().Close();
		}
		StandIn.Detach();
	}

	static object Field(object owner, string name)
	{
		// GetField gives null for an unknown name, so renaming a designer field makes this throw
		// NullReferenceException.
		return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>Runs the window's messages until the condition holds (10 s at most).</summary>
	static void WaitFor(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!condition() && DateTime.Now < end)
		{
			// The timer ticks that read the device run only while messages are pumped here.
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
		// Checks once more after the loop, so a timeout fails the test.
		Assert.True(condition());
	}

	/// <summary>Opens the window and adds the parameters of the first device, read every second.</summary>
	UCProtocolSettings OpenWithFirstDevice(int maxProtocolItems)
	{
		// Settings are subscribed before Open so the window reads this item limit and Celsius.
		ApplicationData.Subscribe(new NameValueCollection { { "DataloggerLanguageIndex", "0" }, { "MaxProtocolItems", maxProtocolItems.ToString() }, { "IsFahrenheitSelected", "false" } });
		protocol = menu.Open();
		UCProtocolSettings settings = protocol.ProtocolSettingsPage;
		TreeViewAdv tree = (TreeViewAdv)Field(settings, "tvAuswahllisteProtokoll");
		tree.SelectedNode = tree.Nodes[0];
		((ToolStripButton)Field(settings, "toolAddSelected")).PerformClick();
		settings.Interval = 1;
		return settings;
	}

	[Fact]
	public void EachIntervalAppendsTheValuesReadFromTheDevice()
	{
		UCProtocolSettings settings = OpenWithFirstDevice(10000);
		int count = settings.LogParameterList.Count;

		settings.toolStartRecording.PerformClick();
		// Each interval appends one item per parameter, so 2 × count means at least two rounds.
		WaitFor(() => protocol.LogItemHandler.LogItems.Count >= 2 * count);
		settings.toolStopRecording.PerformClick();

		Assert.True(count > 1);
		Assert.False(protocol.LogItemHandler.IsRunning);
		foreach (LogItemDTO item in protocol.LogItemHandler.LogItems)
		{
			string read = Util.ToDisplayValue(Bus.Read(item.LogParameter.ConverterId));
			Assert.Equal(read, Util.ToDisplayValue(item.Value));
			Assert.Equal(read, item.LogParameter.ValueStr);
		}
	}

	[Fact]
	public void AGraphBoxTickedJustBeforeStartIsRecordedWithItsCurve()
	{
		UCProtocolSettings settings = OpenWithFirstDevice(10000);
		DataGridView grid = (DataGridView)Field(settings, "dgAusgewaehlteParameter");
		grid.CurrentCell = grid.Rows[0].Cells["colGraph"];
		grid.BeginEdit(false);
		((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = !settings.LogParameterList[0].IsGraphEnabled;
		grid.NotifyCurrentCellDirty(true);
		// The box is edited but not committed; starting must commit the pending value into
		// LogParameterList.
		bool ticked = (bool)grid.CurrentCell.EditedFormattedValue;

		settings.toolStartRecording.PerformClick();
		settings.toolStopRecording.PerformClick();

		Assert.Equal(ticked, settings.LogParameterList[0].IsGraphEnabled);
	}

	[Fact]
	public void RemovedParametersAreNoLongerRecorded()
	{
		UCProtocolSettings settings = OpenWithFirstDevice(10000);
		DataGridView grid = (DataGridView)Field(settings, "dgAusgewaehlteParameter");
		LogParameterDTO removed = settings.LogParameterList[1];
		grid.ClearSelection();
		// Only row 1 is selected, so only that parameter is removed.
		grid.Rows[1].Selected = true;
		int count = settings.LogParameterList.Count;

		((ToolStripButton)Field(settings, "toolRemoveSelected")).PerformClick();
		settings.toolStartRecording.PerformClick();
		// One round of the remaining parameters is enough to show the removed one is absent.
		WaitFor(() => protocol.LogItemHandler.LogItems.Count >= count - 1);
		settings.toolStopRecording.PerformClick();

		Assert.Equal(count - 1, settings.LogParameterList.Count);
		Assert.DoesNotContain(removed, settings.LogParameterList);
		Assert.DoesNotContain(protocol.LogItemHandler.LogItems, item => item.LogParameter == removed);
	}

	[Theory]
	[InlineData("aufzeichnung.cslog", "aufzeichnung_*.cslog")]
	[InlineData("aufzeichnung", "aufzeichnung_*")]
	public void AtTheItemLimitTheRecordingIsSavedBesideTheDocumentAndGoesOn(string document, string saved)
	{
		// Limit 4: when it is reached, the items are saved beside the document and the window
		// starts over, so it holds fewer than 4.
		UCProtocolSettings settings = OpenWithFirstDevice(4);
		string folder = StartupTests.NewFolder();
		menu.SaveRecording(Path.Combine(folder, document));

		settings.toolStartRecording.PerformClick();
		WaitFor(() => Directory.GetFiles(folder, saved).Length > 0);
		settings.toolStopRecording.PerformClick();

		LogDTO log = ProtocolServiceFactory.ProtocolServiceInstance.ReadLog(Directory.GetFiles(folder, saved)[0], false);
		Assert.True(log.LogItems.Count >= 4);
		Assert.True(protocol.LogItemHandler.LogItems.Count < 4);
	}

	[Fact]
	public void TheDataloggerIsReadBesideAWindowWithTheFocusInItsSettings()
	{
		UCProtocolSettings settings = OpenWithFirstDevice(10000);
		((Control)Field(settings, "nudIntervallzeit")).Select();
		Exception thrown = null;
		System.Threading.ThreadExceptionEventHandler onError = (sender, e) => thrown = e.Exception;
		Application.ThreadException += onError;

		protocol = menu.ReadDatalogger();

		Application.ThreadException -= onError;
		Assert.Null(thrown);
		// Reading the datalogger gives a new window with its own settings page.
		Assert.NotSame(settings, protocol.ProtocolSettingsPage);
		WaitFor(() => !protocol.LogItemHandler.IsRunning);
		Assert.NotEmpty(protocol.LogItemHandler.LogItems);
	}

	[Fact]
	public void DataloggerReplayShowsASampleRateAbove120SecondsInMinutes()
	{
		byte[] header = device.GetBlock(5119);
		// 150 s is above 120 s, so the page shows 2 with the base Minute.
		header[4] = 150;
		device.SetBlock(5119, header);

		protocol = menu.ReadDatalogger();
		WaitFor(() => !protocol.LogItemHandler.IsRunning);

		UCProtocolSettings settings = protocol.ProtocolSettingsPage;
		Assert.Equal(2, settings.Interval);
		Assert.Equal(IntervalTimeBase.Minute, settings.IntervalTimeBase);
		Assert.NotEmpty(protocol.LogItemHandler.LogItems);
		// Every replayed item belongs to a parameter listed on the page.
		Assert.All(protocol.LogItemHandler.LogItems, item => Assert.Contains(item.LogParameter, settings.LogParameterList));
	}
}
