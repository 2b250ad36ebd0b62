/*
 * Tests Init.InitAll on the shipped system-config under the test output folder and on copies of it
 * changed per test. NewFolder gives unique temporary folders, used here and by the protocol tests
 * both as the user's folder and as a config root. The tests check that every template reference
 * resolves, that a broken reference stops the start with an ArgumentException, that encrypted
 * templates load only with the flag set, how the wordbook falls back, and which address book is
 * read.
 */
using System;
using System.IO;
using ConverterTemplate;
using DeviceTemplate;
using ParameterServiceInterface;
using ServiceCommon;
using Startup;
using TextMapping;
using Utilities;
using Xunit;

/// <summary>
/// The start's configuration: Init.InitAll on the shipped system-config and on changed copies of it.
/// </summary>
public class StartupTests
{
	static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;
	/// <summary>
	/// The three template files the encryption test replaces with .enc copies.
	/// </summary>
	static readonly string[] TemplateFiles = { "device.xml", "parameter.xml", "converter.xml" };

	/// <summary>A new empty folder (the user's local data, or the root of a config copy).</summary>
	internal static string NewFolder()
	{
		// A GUID under coco-tests, so tests never share a folder.
		string path = Path.Combine(Path.GetTempPath(), "coco-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	/// <summary>A root whose system-config is a copy of the shipped one.</summary>
	static string CopyOfShippedConfig()
	{
		string root = NewFolder();
		string config = Directory.CreateDirectory(Path.Combine(root, "system-config")).FullName;
		// Copies only files directly in system-config, not subfolders.
		foreach (string file in Directory.GetFiles(Path.Combine(Root, "system-config")))
		{
			File.Copy(file, Path.Combine(config, Path.GetFileName(file)));
		}
		return root;
	}

	/// <summary>
	/// For each device template, each parameter reference must find both its parameter descriptor
	/// and its converter template; a null fails.
	/// </summary>
	static void AssertEveryReferenceResolves()
	{
		DeviceTemplate.DeviceTemplate[] devices = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance.DeviceTemplateConfig.DeviceTemplateSortedArray;
		Assert.NotEmpty(devices);
		foreach (DeviceTemplate.DeviceTemplate device in devices)
		{
			foreach (ParameterDescriptorReference reference in device.ParameterReferenceSortedArray)
			{
				Assert.NotNull(ParameterServiceFactory.ParameterServiceInstance.FindParameterDescriptorById(reference.ParameterDescriptorId));
				Assert.NotNull(ConverterTemplateServiceFactory.ConverterTemplateServiceInstance.FindConverterTemplate(reference.ConverterTemplateId));
			}
		}
	}

	[Fact]
	public void InitAllLoadsTheShippedConfig()
	{
		Init.InitAll(Root, NewFolder(), "CUST_STANDARD", false);

		AssertEveryReferenceResolves();
		// no address book in the user's folder: the one in system-config is read
		Assert.Equal(Path.Combine(Root, "system-config", "Installations.xml"), PhoneBookServiceFactory.getInstance().getPhoneBookDTO().Path);
		Assert.Equal("Kommunikationsfehler", TextMappingFactory.ErrorTextMappingServiceInstance.GetText(1));
		Assert.Equal("Unbekannter Fehler", TextMappingFactory.ErrorTextMappingServiceInstance.GetText(999));
	}

	[Theory]
	[InlineData("ParameterDescriptorId", "Der Parameter mit der Id 'fehlt' existiert nicht.")]
	[InlineData("ConverterTemplateId", "Der Konverter mit der Id 'fehlt'")]
	public void DeviceNamingAMissingReferenceStopsTheStart(string attribute, string message)
	{
		string root = CopyOfShippedConfig();
		string deviceXml = Path.Combine(root, "system-config", "device.xml");
		string text = File.ReadAllText(deviceXml);
		// Start points at the first character of the first value of that attribute:
		// "ParameterDescriptorId" is 21 characters, plus 2 for =", so 23 past the match. Only this
		// first value becomes "fehlt".
		int start = text.IndexOf(attribute + "=\"") + attribute.Length + 2;
		File.WriteAllText(deviceXml, text.Substring(0, start) + "fehlt" + text.Substring(text.IndexOf('"', start)));

		ArgumentException ex = Assert.Throws<ArgumentException>(() => Init.InitAll(root, NewFolder(), null, false));
		Assert.Contains(message, ex.Message);
	}

	[Fact]
	public void EncryptedConfigLoadsWithEncryption()
	{
		string root = CopyOfShippedConfig();
		foreach (string name in TemplateFiles)
		{
			string file = Path.Combine(root, "system-config", name);
			Encryption.EncryptFiletoFile(file, file + ".enc");
			File.Delete(file);
		}

		Init.InitAll(root, NewFolder(), null, true);

		AssertEveryReferenceResolves();
		// Only the .enc files are left, so without the flag a plain template file is not found.
		Assert.Throws<FileNotFoundException>(() => Init.InitAll(root, NewFolder(), null, false));
	}

	[Fact]
	public void WordbookGivesTheCustomersTextTheGeneralTextOrTheKey()
	{
		string config = Path.Combine(Root, "system-config");
		Init.InitWordbook(config, "WOLF");
		CSDictionary.Wordbook book = CSDictionary.Wordbook.getInstance();
		// The customer's text wins, then the general text, then the key itself.
		Assert.Equal("Keine Verbindung zum Regler", book.GetDictionaryText("Kommunikationsfehler"));
		Assert.Equal("Unbekannter Fehler", book.GetDictionaryText("Unbekannter Fehler"));
		Assert.Equal("Kein Eintrag", book.GetDictionaryText("Kein Eintrag"));

		// an unknown customer falls back to the default one, which has no text of its own here
		Init.InitWordbook(config, "wolf");
		Assert.Equal("Kommunikationsfehler", book.GetDictionaryText("Kommunikationsfehler"));
	}

	[Fact]
	public void AddressBookInTheUsersFolderComesFirst()
	{
		string local = NewFolder();
		// An address book with one entry in the user's folder; InitAll must read this one and not
		// the one in system-config.
		File.WriteAllText(Path.Combine(local, "Installations.xml"),
			"<PhoneBookDTO><PhoneBookEntries><PhoneBookEntry><Name>Eigene Anlage</Name><PhoneNumber>0123</PhoneNumber></PhoneBookEntry></PhoneBookEntries></PhoneBookDTO>");

		Init.InitAll(Root, local, null, false);

		CommonDTO.PhoneBookDTO book = PhoneBookServiceFactory.getInstance().getPhoneBookDTO();
		Assert.Equal("Eigene Anlage", Assert.Single(book.PhoneBookEntries).Name);
	}
}
