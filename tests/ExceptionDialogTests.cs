/*
 * Tests a PackageManager that captures an exception chain, saves it as a package file in a folder,
 * finds saved packages there and loads one back. Every test starts from Chain and checks what
 * GetAsText renders or what the manager keeps. Find reports through the FindChanged event, so the
 * round-trip test waits on a signal before it loads the file it got.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using NorlaFen.Library.Management.Exceptions.ExceptionDialog;
using Xunit;

public class ExceptionDialogTests
{
	/// <summary>
	/// Each level is really thrown and caught, so each exception carries a stack trace, and the
	/// returned outer one reaches the middle and then the innermost one through InnerException.
	/// </summary>
	static Exception Chain()
	{
		try
		{
			try
			{
				try { throw new ArgumentException("innermost error"); }
				catch (Exception e) { throw new IOException("middle error", e); }
			}
			catch (Exception e) { throw new InvalidOperationException("outer error", e); }
		}
		catch (Exception e) { return e; }
	}

	static PackageManager Manager(string folder)
	{
		// The last argument is the folder that packages are saved to and searched in.
		return new PackageManager("tests", "denied", "failed", "no message", SavedTabTypeCommonPath.UserDefinied, "", folder);
	}

	// the clipboard/editor text, with empty labels
	static string Text(PackageManager pm)
	{
		string noLabel = "";
		// Every label is empty, so two packages with the same content give equal strings.
		return pm.GetAsText(noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel, noLabel);
	}

	[Fact]
	public void SavedPackageIsFoundAndLoadsWithTheSameText()
	{
		// an assembly without a file (as the compiled converter templates) is kept as an error entry
		AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("InMemory"), AssemblyBuilderAccess.Run);
		// A new folder per run, so Find sees only the package saved here and Assert.Single holds.
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		PackageManager live = Manager(folder);
		live.LoadFromException(Chain());
		PackageFileArgs saved = live.Save();
		Assert.True(saved.Valid, saved.Message);

		PackageManager other = Manager(folder);
		PackageFileArgs[] found = null;
		ManualResetEvent done = new ManualResetEvent(false);
		// The list is kept only once the status is Loaded, and then the event is set; WaitOne
		// fails the test after 10 seconds without it.
		other.FindChanged += (sender, e) => { if (e.FindStatus == FindStatus.Loaded) { found = e.Packages; done.Set(); } };
		other.Find();
		Assert.True(done.WaitOne(10000));
		Assert.Equal(saved.Filename, Assert.Single(found).Filename);

		Assert.True(other.LoadFromFile(found[0].Filename).Valid);
		Assert.Equal(PackageState.Loaded, other.State);
		Assert.Equal(Text(live), Text(other));
		Directory.Delete(folder, true);
	}

	[Fact]
	public void TextHoldsTheWholeExceptionChainAndNoNul()
	{
		// an assembly without a file is listed with its error message
		AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("InMemory2"), AssemblyBuilderAccess.Run);
		PackageManager pm = Manager(Path.GetTempPath());
		pm.LoadFromException(Chain());

		string text = Text(pm);

		// All three messages must appear, so the text follows InnerException down the whole chain.
		Assert.Contains("> : outer error\n", text);
		Assert.Contains("> : middle error\n", text);
		Assert.Contains("> : innermost error\n", text);
		Assert.DoesNotContain("\0", text);
	}

	[Fact]
	public void BrokenPackageFileIsReportedAndTheShownPackageStays()
	{
		string file = Path.GetTempFileName();
		// An element that is never closed, so reading the file as a package fails.
		File.WriteAllText(file, "<ExceptionPackage");
		PackageManager pm = Manager(Path.GetTempPath());
		pm.LoadFromException(Chain());

		PackageFileArgs args = pm.LoadFromFile(file);

		Assert.False(args.Valid);
		// The failed load must not replace what is shown: the state stays Live and the current
		// exception is still the outer one.
		Assert.Equal(PackageState.Live, pm.State);
		Assert.Equal("outer error", pm.CurrentException.Message);
		File.Delete(file);
	}
}
