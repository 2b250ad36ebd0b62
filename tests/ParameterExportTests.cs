/*
 * Checks DumpParameter's text: two tabs and the header, a blank line, then groups with their
 * parameters, one tab deeper per level of nesting.
 */
using System.Collections.Generic;
using System.IO;
using ParameterExport;
using Xunit;

public class ParameterExportTests
{
	[Fact]
	public void DumpWritesFixedColumnsAndIndentsChildGroups()
	{
		ParameterGroup device = new ParameterGroup("Kessel", "d1");
		device.AddParameter(new Parameter("Vorlauftemperatur", "45.5", "°C"));
		device.AddParameter(new Parameter("Brenner", "Ein", ""));
		ParameterGroup circuit = new ParameterGroup("Heizkreis 1", "hc1");
		circuit.AddParameter(new Parameter("Raumtemperatur", "21", "°C"));
		device.AddChildGroup(circuit);
		string path = Path.GetTempFileName();

		new ParameterExportService().DumpParameter(new List<ParameterGroup> { device }, path, "0123 456");

		string[] lines = File.ReadAllLines(path);
		Assert.StartsWith("\t\t", lines[0]);
		// Name and colon are padded to 40 characters (18 + 22, 8 + 32, 15 + 25) and the value to 8
		// before the unit in brackets; an empty unit adds neither.
		Assert.Equal(new[]
		{
			"\t\t0123 456",
			"",
			"Kessel",
			"\tVorlauftemperatur:" + new string(' ', 22) + "45.5    [°C]",
			"\tBrenner:" + new string(' ', 32) + "Ein",
			"\tHeizkreis 1",
			"\t\tRaumtemperatur:" + new string(' ', 25) + "21      [°C]",
		}, System.Linq.Enumerable.Skip(lines, 1));
	}
}
