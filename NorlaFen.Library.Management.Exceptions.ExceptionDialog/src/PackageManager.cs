using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
	/// <summary>
	/// This class manages the exception packages.
	/// </summary>
	/// <permission cref="System.Security.Permissions.EnvironmentPermission">Requires EnvironmentPermission. Read access for all environment variables.</permission>
	/// <permission cref="System.Security.Permissions.FileIOPermission">Requires FileIOPermission to read/ write/ find package files.</permission>
	public class PackageManager
	{
		#region Member

		/// <summary>The tab type  to save package files</summary>
		private SavedTabTypeCommonPath _SavedTabTypeCommonPath;

		/// <summary>The find status.</summary>
		private FindStatus _FindStatus;

		/// <summary>The find thread.</summary>
		private BackgroundWorker _Finder;

		/// <summary>The application's key for package files.</summary>
		private string _ApplicationKey = "";

		/// <summary>The text if the permission is denied.</summary>
		private string _DefaultPermissionDeniedMessage = "";

		/// <summary>The text if a general error occured.</summary>
		private string _DefaultGeneralDeniedMessage = "";

		/// <summary>The default message for any exceptions.</summary>
		private string _DefaultExceptionMessage = "";

		/// <summary>The suffix for the commonpath.</summary>
		private string _SavedTabSuffixCommonPath = "";

		/// <summary>The user definied common path.</summary>
		private string _SavedTabUserDefiniedCommonPath = "";

		/// <summary>The status for the package.</summary>
		private PackageState _State = PackageState.Live;

		/// <summary>Occurs when a package finding status has changed since the last event.</summary>
		public event FindEventHandler FindChanged;

		/// <summary>The current exception.</summary>
		private ExceptionPoint _CurrentException;

		/// <summary>The current package.</summary>
		private ExceptionPackage _CurrentPackage;

		#endregion Member

		#region Constructor

		/// <summary>The default constructor.</summary>
		/// <param name="applicationKey">The key of the application for which packages should be found.</param>
		/// <param name="defaultPermissionDeniedMessage">The text if the permission is denied.</param>
		/// <param name="defaultGeneralDeniedMessage">The text if a general error occured.</param>
		/// <param name="defaultExceptionMessage">The default message for any exceptions.</param>
		/// <param name="savedTabTypeCommonPath">The type to save package files and to find it later.</param>
		/// <param name="savedTabSuffixCommonPath">The suffix if the type of package type is COMMONAPPLICATIONDATA</param>
		/// <param name="savedTabUserDefiniedCommonPath">The user defined common path if the type of package type is USERDEFINIED.</param>
		public PackageManager(string applicationKey, string defaultPermissionDeniedMessage, string defaultGeneralDeniedMessage, string defaultExceptionMessage, SavedTabTypeCommonPath savedTabTypeCommonPath, string savedTabSuffixCommonPath, string savedTabUserDefiniedCommonPath)
		{
			_SavedTabTypeCommonPath = savedTabTypeCommonPath;
			_SavedTabSuffixCommonPath = savedTabSuffixCommonPath;
			_SavedTabUserDefiniedCommonPath = savedTabUserDefiniedCommonPath;
			_DefaultPermissionDeniedMessage = defaultPermissionDeniedMessage;
			_DefaultGeneralDeniedMessage = defaultGeneralDeniedMessage;
			_DefaultExceptionMessage = defaultExceptionMessage;

			_Finder = new BackgroundWorker();
			_Finder.DoWork += new DoWorkEventHandler(FindStart);
			_Finder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FindComplete);

			// A key that is empty or only whitespace is replaced by a derived key. A given key is
			// stored exactly as passed, not upper-cased, and FindStart compares it
			// case-sensitively.
			if (applicationKey.Trim().Length == 0)
			{
				//Den ApplicationKey erzeugen, falls er nicht definiert wurde.
				//ApplicationKey = ApplicationName
				if ((Application.ProductName == null) ||
					(Application.ProductName.Trim().Length == 0))
				{
					// Without a product name, the entry assembly's CodeBase, a file URI, becomes
					// the key in upper case.
					_ApplicationKey = Assembly.GetEntryAssembly().CodeBase.ToUpper();
				}
				else
				{
					_ApplicationKey = Application.ProductName.ToUpper();
				}
			}
			else
			{
				_ApplicationKey = applicationKey;
			}
		}

		#endregion Constructor



		#region Properties

		/// <summary>Gets or sets the state.</summary>
		public PackageState State
		{
			get
			{
				return _State;
			}
			set
			{
				_State = value;
			}
		}

		/// <summary>Gets or sets the current exception point.</summary>
		public ExceptionPoint CurrentException
		{
			get
			{
				return _CurrentException;
			}
			set
			{
				_CurrentException = value;
			}
		}

		/// <summary>Gets the current exception package.</summary>
		public ExceptionPackage CurrentPackage
		{
			get
			{
				return _CurrentPackage;
			}
		}


		/// <summary>Gets the GetMachineName of the computer.</summary>
		private string GetMachineName
		{
			get
			{
				try
				{
					//GetMachineName des Computers ermitteln
					return System.Environment.MachineName;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the time stamp.</summary>
		private string GetTimeStamp
		{
			get
			{
				string stamp;

				try
				{
					//Gibt das Datum des Systems zum Zeitpunkt der Exception aus
					stamp = DateTime.Now.ToString();
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					stamp = _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					stamp = _DefaultGeneralDeniedMessage;
				}

				return stamp;
			}
		}

		/// <summary>Gets the GetAssemblyFullName.</summary>
		private string GetAssemblyFullName
		{
			get
			{
				try
				{
					//Der volle Name_Ort des Assemblies
					return Assembly.GetExecutingAssembly().FullName;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetAssemblyLocation.</summary>
		private string GetAssemblyLocation
		{
			get
			{
				try
				{
					//Der Pfad des Asemblies
					return Assembly.GetExecutingAssembly().Location;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetAppDomainName.</summary>
		private string GetAppDomainName
		{
			get
			{
				try
				{//Der Name der Anwendungsdomäne als freundlichere Version, verglichen mit dem Full_Assemblyname
					return AppDomain.CurrentDomain.FriendlyName;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetThreadIdentity.</summary>
		private string GetThreadIdentity
		{
			get
			{
				try
				{
					//Die Identität des Prinzipals des aktuellen Threads
					return System.Threading.Thread.CurrentPrincipal.Identity.Name;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetThreadId.</summary>
		private string GetThreadId
		{
			get
			{
				string id;

				try
				{
					//Die eindeutige ID des Threads, bei dem die Exception ausgelöst wurde
					id = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString();
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					id = _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					id = _DefaultGeneralDeniedMessage;
				}

				return id;
			}
		}

		/// <summary>Gets the GetThreadName.</summary>
		private string GetThreadName
		{
			get
			{
				try
				{
					//Nme des exceptionauslösenden Threads
					return System.Threading.Thread.CurrentThread.Name;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetWindowsIdentity.</summary>
		private string GetWindowsIdentity
		{
			get
			{
				try
				{
					//Der aktuell angemeldete WindowsUser; also die Identität des WindowsDesktops
					return WindowsIdentity.GetCurrent().Name;
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetOSVersion.</summary>
		private string GetOSVersion
		{
			get
			{
				try
				{
					//Das verwendete Betriebssystem
					return System.Environment.OSVersion.ToString();
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		/// <summary>Gets the GetFrameworkVersion.</summary>
		private string GetFrameworkVersion
		{
			get
			{
				try
				{
					//Die verwendete .NETFramewortversion
					return System.Environment.Version.ToString();
				}
				catch (SecurityException)
				{
					//PermissionDeniedException
					return _DefaultPermissionDeniedMessage;
				}
				catch
				{
					//Fehler. Standardtext übergeben
					return _DefaultGeneralDeniedMessage;
				}
			}
		}

		#endregion GetProperties



		#region Load package

		/// <summary>Loads the package by an exception.</summary>
		/// <param name="exception">The exception for the package.</param>
		public void LoadFromException(Exception exception)
		{
			//Cursor
			Cursor.Current = Cursors.AppStarting;


			//Alle relevanten Informationen
			ExceptionPackage package = new ExceptionPackage();


			//GeneralGroup

			package.General.Key = _ApplicationKey;

			//Applicationkategorie
			package.General.Title = Application.ProductName;
			package.General.Version = Application.ProductVersion;
			package.General.StartupPath = Application.StartupPath;
			package.General.Operatingsystem = GetOSVersion;
			package.General.NetVersion = GetFrameworkVersion;
			package.General.Machine = GetMachineName;
			package.General.User = GetWindowsIdentity;

			//Threadkategorie
			package.General.Assembly = GetAssemblyName();
			package.General.AppDomain = AppDomain.CurrentDomain.FriendlyName;
			package.General.ThreadName = GetThreadName;
			package.General.ThreadUser = System.Environment.UserName;
			package.General.ThreadId = Thread.CurrentThread.ManagedThreadId.ToString();


			//Alle Innerhalb der try/catch geworfenen Exceptions ermitteln
			Exception exNext = exception;
			ExceptionPoint currentEp;
			ExceptionPoint previousEp = null;
			do
			{
				currentEp = new ExceptionPoint();


				//Exception
				if ((exNext.Message != null) && (exNext.Message.Length > 0))
				{
					// An empty message is replaced by the default exception message, so every
					// point in the chain has message text.
					currentEp.Message = exNext.Message;
				}
				else
				{
					currentEp.Message = _DefaultExceptionMessage;
				}
				// A help link that is null or only whitespace is stored as an empty string.
				if ((exNext.HelpLink == null) || (exNext.HelpLink.Trim().Length == 0))
				{
					currentEp.HelpLink = "";
				}
				else
				{
					currentEp.HelpLink = exNext.HelpLink;
				}


				//ExceptionKategorie
				currentEp.Type = GetExceptionType(exNext);


				//Die vollstängie Position der Exception
				currentEp.Method = GetMethodName(exNext);
				// Line and column are stored as text. They are "0" when no frame or no file
				// information is available.
				currentEp.Line = GetFileLineNumber(exNext).ToString();
				currentEp.Column = GetFileColumnNumber(exNext).ToString();
				currentEp.Sourcefile = GetFileName(exNext);
				currentEp.Class = GetClassName(exNext);
				currentEp.IlOffset = GetILOffset(exNext).ToString();
				currentEp.NativeOffset = GetNativeOffset(exNext).ToString();


				currentEp.Stacks.Clear();
				// The trace is split on '\n', so each piece but the last ends with '\r' on Windows.
				// The Trim below removes it.
				string[] stacks = GetStackTrace(exNext);
				if ((stacks != null) && (stacks.Length > 0))
				{
					StackPoint sp;
					foreach (string stack in stacks)
					{
						sp = new StackPoint();
						sp.Text = stack.Trim();
						currentEp.Stacks.Add(sp);
					}
				}


				// previousEp is null only on the first pass. The outermost exception becomes the
				// package's root, and each inner one is linked under the one before it.
				if (previousEp == null)
				{//erste Exception
					package.General.Exception = currentEp;
					previousEp = currentEp;
				}
				else
				{//innere Exceptions
					previousEp.InnerException = currentEp;
					previousEp = currentEp;
				}


				//nächste Exception
				if (exNext.InnerException == null)
				{
					exNext = null;
				}
				else
				{
					exNext = exNext.InnerException;
				}
				

			}while (exNext != null);


			//AssemblysGroup
			//alle geladenen Assemblies auslesen
			package.Assemblies.Clear();
			foreach (AssemblyPoint ass in GetLoadedAssemblies())
			{
				package.Assemblies.Add(ass);
			}



			//Paket fertig geladen.
			CurrentException = package.General.Exception;
			_CurrentPackage = package;


			//Cursor
			Cursor.Current = Cursors.Default;
		}

		/// <summary>Loads the package from a (exceoption package) file.</summary>
		/// <param name="fileName">The path and name of the file.</param>
		public PackageFileArgs LoadFromFile(string fileName)
		{
			//Cursor
			Cursor.Current = Cursors.AppStarting;


			PackageFileArgs args;


			//Die Package-Datei laden
			TextReader textReader = null;
			XmlSerializer serializer = null;
			try
			{
				// Reading uses the same serializer type that GetAsXml writes with, so a saved
				// package can be loaded back.
				serializer = new XmlSerializer(typeof(ExceptionPackage));
				ExceptionPackage package = new ExceptionPackage();
				textReader = new StreamReader(fileName);

				// Read without normalization, so that the "&#x0;" of an unreadable assembly's name
				// (GetLoadedAssemblies) is read back as written.
				package = (ExceptionPackage) serializer.Deserialize(new XmlTextReader(textReader));

				//Paket fertig geladen
				CurrentException = package.General.Exception;
				_CurrentPackage = package;
				// State becomes Loaded only after a successful deserialization. A failed load
				// leaves the current package and state unchanged.
				State = PackageState.Loaded;

				args = new PackageFileArgs(DateTime.Now, CurrentPackage.General.Exception.Message, fileName , true);
			}
			catch (Exception ex)
			{
				// A failure is reported through the return value, with the exception message and
				// success false, not thrown.
				args = new PackageFileArgs(DateTime.Now, ex.Message, fileName , false);
			}
			finally
			{
				try
				{
					// textReader is null when the StreamReader could not be created. The empty
					// catch absorbs the resulting exception.
					textReader.Close();
				}
				catch
				{}
				try
				{
					textReader = null;
				}
				catch
				{}
				try
				{
					serializer = null;
				}
				catch
				{}
			}


			//Cursor
			Cursor.Current = Cursors.Default;


			return args;
		}

		/// <summary>Translates a string by a boolean to a true or false text.</summary>
		/// <param name="value">A boolean value.</param>
		/// <param name="trueString">The text to return when <c>value</c> = true</param>
		/// <param name="falseString">The text to return when <c>value</c> = false</param>
		public static string GetBooleanString(bool value, string trueString, string falseString)
		{
			if (value)
			{
				return trueString;
			}
			return falseString;
		}

		#endregion Load package

		#region Save package

		/// <summary>Saves the current package.</summary>
		public PackageFileArgs Save()
		{
			//Cursor
			Cursor.Current = Cursors.AppStarting;


			string fileName = "";
			PackageFileArgs args = null;
			try
			{
				//Dateinamen generieren
				fileName = GetNewFilename();

				// GetAsXml serializes CurrentPackage, so a package must have been built by
				// LoadFromException or LoadFromFile first. Otherwise the catch reports a failure.
				GetAsXml().Save(fileName);

				args = new PackageFileArgs(DateTime.Now, CurrentPackage.General.Exception.Message, fileName, true);
			}
			catch (Exception ex)
			{
				// On failure the file name is null, even if GetNewFilename had already produced
				// one.
				args = new PackageFileArgs(DateTime.Now, ex.Message, null, false);
			}


			//Cursor
			Cursor.Current = Cursors.Default;
			return args;
		}

		#endregion Save package

		#region Find package


		/// <summary>Finds packages for an application key in the common path (asynchronous).</summary>
		public void Find()
		{
			//Nur wenn nicht bereits am suchen oder schon gesucht wurde
			if (_FindStatus == FindStatus.Unloaded)
			{
				// The status moves to Loading before the worker starts, so a second call during
				// the search sees it is no longer Unloaded.
				OnFindStatus(FindStatus.Loading, null);

				_Finder.WorkerSupportsCancellation = true;

				_Finder.RunWorkerAsync();
			}
		}

		/// <summary>Reset the finding.</summary>
		public void ResetFind()
		{
			//Status zurücksetzten => auch innerhalb von Such-Events müsste der Event ausgelöst werden (da Status<>Sender)
			if ( _FindStatus == FindStatus.Loaded )
			{
				_FindStatus = FindStatus.Unloaded;
			}
		}

		#endregion	Find package


		#region Convert Package

		/// <summary>Gets the current package as xml document.</summary>
		public XmlDocument GetAsXml()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ExceptionPackage));
			StringWriter writer = new StringWriter();

			serializer.Serialize(writer, CurrentPackage);

			string xmlstring = writer.ToString();

			writer.Close();
			serializer = null;

			XmlDocument document = new XmlDocument();
			document.LoadXml(xmlstring);

			return document;
		}

		/// <summary>Gets the current package as simple human readable text.</summary>
		/// <param name="generalTabText">The localized text for the general tab.</param>
		/// <param name="applicationTabTitle">The localized text for the application's titlle.</param>
		/// <param name="applicationTabVersion">The localized text for the application's version.</param>
		/// <param name="applicationTabStartupPath">The localized text for the application's startuppath.</param>
		/// <param name="applicationTabOs">The localized text for the operationg system.</param>
		/// <param name="applicationTabNetVersion">The localized text for the .NET version.</param>
		/// <param name="applicationTabMachine">The localized text for the machine name.</param>
		/// <param name="applicationTabUsername">The localized text for the username.</param>
		/// <param name="generalTabAssembly">The localized text for the assembly name.</param>
		/// <param name="generalTabAppDomain">The localized text for the application domain.</param>
		/// <param name="generalTabThreadNameUserId">The localized text for the thread name.</param>
		/// <param name="generalTabSourceFile">The localized text for the source file.</param>
		/// <param name="generalTabClass">The localized text for the class.</param>
		/// <param name="generalTabMethod">The localized text for the method.</param>
		/// <param name="generalTabLineColumn">The localized text for the line and the column.</param>
		/// <param name="generalTabExceptions">The localized text for the exceptions.</param>
		/// <param name="generalTabStack">The localized text for the stack trace.</param>
		/// <param name="generalTabType">The localized text for the exception type.</param>
		/// <param name="generalTabMessage">The localized text for the exception message.</param>
		/// <param name="assembliesTabText">The localized text for the assemplies group.</param>
		/// <param name="assembliesTabAssemblyText">The localized text for the assembly name.</param>
		/// <param name="assembliesTabFullnameText">The localized text for the assembly's fullname.</param>
		/// <param name="assembliesTabCodebaseText">The localized text for the assembly's codebase.</param>
		/// <param name="assembliesTabLocationText">The localized text for the assembly's location.</param>
		/// <param name="assembliesTabImageversionText">The localized text for the assembly's image version.</param>
		/// <param name="assembliesTabLoadfromcacheText">The localized text for the assembly's load from cache.</param>
		/// <param name="assembliesTabFileattributeText">The localized text for the assembly's file attribute.</param>
		/// <param name="assembliesTabArchiveText">The localized text for the assembly's archiv attribute.</param>
		/// <param name="assembliesTabCompressText">The localized text for the assembly's compress attribute.</param>
		/// <param name="assembliesTabEncryptText">The localized text for the assembly's encrypted attribute.</param>
		/// <param name="assembliesTabHiddenText">The localized text for the assembly's hidden attribute.</param>
		/// <param name="assembliesTabReadonlyText">The localized text for the assembly's readonly attribute.</param>
		/// <param name="assembliesTabYesText">The localized text for 'yes'.</param>
		/// <param name="assembliesTabNoText">The localized text for 'no'.</param>
		public string GetAsText(string generalTabText,
				string applicationTabTitle,
				string applicationTabVersion,
				string applicationTabStartupPath,
				string applicationTabOs,
				string applicationTabNetVersion,
				string applicationTabMachine,
				string applicationTabUsername,
				string generalTabAssembly,
				string generalTabAppDomain,
				string generalTabThreadNameUserId,
				string generalTabSourceFile,
				string generalTabClass,
				string generalTabMethod,
				string generalTabLineColumn,
				string generalTabExceptions,
				string generalTabStack,
				string generalTabType,
				string generalTabMessage,
				string assembliesTabText,
				string assembliesTabAssemblyText,
				string assembliesTabFullnameText,
				string assembliesTabCodebaseText,
				string assembliesTabLocationText,
				string assembliesTabImageversionText,
				string assembliesTabLoadfromcacheText,
				string assembliesTabFileattributeText,
				string assembliesTabArchiveText,
				string assembliesTabCompressText,
				string assembliesTabEncryptText,
				string assembliesTabHiddenText,
				string assembliesTabReadonlyText,
				string assembliesTabYesText,
				string assembliesTabNoText)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("==========================\n");
			// Colons and '&' are stripped from headings, because the same localized texts serve as
			// Windows Forms labels, where '&' marks the mnemonic key.
			sb.AppendFormat("{0}\n", generalTabText.Replace(":", "").Replace("&", ""));
			sb.Append("==========================\n");
			sb.AppendFormat("  {0}: {1}\n", applicationTabTitle, (string.IsNullOrEmpty(CurrentPackage.General.Title))?"-":CurrentPackage.General.Title);
			sb.AppendFormat("  {0}: {1}\n", applicationTabVersion, (string.IsNullOrEmpty(CurrentPackage.General.Version))?"-":CurrentPackage.General.Version);
			sb.AppendFormat("  {0}: {1}\n", applicationTabStartupPath, (string.IsNullOrEmpty(CurrentPackage.General.StartupPath))?"-":CurrentPackage.General.StartupPath);
			sb.AppendFormat("  {0}: {1}\n", applicationTabOs, (string.IsNullOrEmpty(CurrentPackage.General.Operatingsystem))?"-":CurrentPackage.General.Operatingsystem);
			sb.AppendFormat("  {0}: {1}\n", applicationTabNetVersion, (string.IsNullOrEmpty(CurrentPackage.General.NetVersion))?"-":CurrentPackage.General.NetVersion);
			sb.AppendFormat("  {0}: {1}\n", applicationTabMachine, (string.IsNullOrEmpty(CurrentPackage.General.Machine))?"-":CurrentPackage.General.Machine);
			sb.AppendFormat("  {0}: {1}\n", applicationTabUsername, (string.IsNullOrEmpty(CurrentPackage.General.User))?"-":CurrentPackage.General.User);
			sb.AppendFormat("  {0}: {1}\n", generalTabAssembly, (string.IsNullOrEmpty(CurrentPackage.General.Assembly))?"-":CurrentPackage.General.Assembly);
			sb.AppendFormat("  {0}: {1}\n", generalTabAppDomain, (string.IsNullOrEmpty(CurrentPackage.General.AppDomain))?"-":CurrentPackage.General.AppDomain);
			sb.AppendFormat("  {0}: {1}/{2}/{3}\n", generalTabThreadNameUserId, (string.IsNullOrEmpty(CurrentPackage.General.ThreadName))?"-":CurrentPackage.General.ThreadName, (string.IsNullOrEmpty(CurrentPackage.General.ThreadUser))?"-":CurrentPackage.General.ThreadUser, (string.IsNullOrEmpty(CurrentPackage.General.ThreadId))?"-":CurrentPackage.General.ThreadId);
			sb.Append("\n");


			sb.Append("==========================\n");
			sb.AppendFormat("{0}\n", generalTabExceptions.Replace(":", "").Replace("&", ""));
			sb.Append("==========================\n");
			//First exception
			ExceptionPoint ep = CurrentPackage.General.Exception;
			AppendExceptionPointAsText(sb, ep, false, generalTabSourceFile, generalTabClass, generalTabMethod, generalTabLineColumn, generalTabStack, generalTabMessage, generalTabType );
			//Inner exceptions
			while (ep.InnerException != null)
			{
				ep = ep.InnerException;
				AppendExceptionPointAsText(sb, ep, true, generalTabSourceFile, generalTabClass, generalTabMethod, generalTabLineColumn, generalTabStack, generalTabMessage, generalTabType );
			}
			sb.Append("\n");


			sb.Append("==========================\n");
			sb.AppendFormat("{0}\n", assembliesTabText.Replace(":", "").Replace("&", ""));
			sb.Append("==========================\n");
			bool isFirstAssembly = true;
			foreach (AssemblyPoint ap in CurrentPackage.Assemblies)
			{
				// Assemblies after the first are separated by a blank line.
				if (!isFirstAssembly)
				{
					sb.Append("\n");
				}
				// An error entry's NUL prefix is dropped, as in the assemblies tree.
				sb.AppendFormat("> {0}: {1}\n", assembliesTabAssemblyText, (string.IsNullOrEmpty(ap.Name))?"-":ap.Name.Replace(new char().ToString(), ""));
				sb.AppendFormat("  {0}: {1}\n", assembliesTabFullnameText, (string.IsNullOrEmpty(ap.FullName))?"-":ap.FullName);
				sb.AppendFormat("  {0}: {1}\n", assembliesTabCodebaseText, (string.IsNullOrEmpty(ap.Codebase))?"-":ap.Codebase);
				sb.AppendFormat("  {0}: {1}\n", assembliesTabLocationText, (string.IsNullOrEmpty(ap.Location))?"-":ap.Location);
				sb.AppendFormat("  {0}: {1}\n", assembliesTabImageversionText, (string.IsNullOrEmpty(ap.Imageversion))?"-":ap.Imageversion);
				// GetBooleanString returns the localized yes or no text. The dash appears only
				// when that text is empty.
				sb.AppendFormat("  {0}: {1}\n", assembliesTabLoadfromcacheText, (string.IsNullOrEmpty(GetBooleanString(ap.LoadFromcache, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.LoadFromcache, assembliesTabYesText, assembliesTabNoText));
				sb.AppendFormat("  {0}\n", assembliesTabFileattributeText);
				sb.AppendFormat("      {0}: {1}\n", assembliesTabHiddenText, (string.IsNullOrEmpty(GetBooleanString(ap.Attributes.Hidden, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.Attributes.Hidden, assembliesTabYesText, assembliesTabNoText));
				sb.AppendFormat("      {0}: {1}\n", assembliesTabReadonlyText, (string.IsNullOrEmpty(GetBooleanString(ap.Attributes.ReadOnly, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.Attributes.ReadOnly, assembliesTabYesText, assembliesTabNoText));
				sb.AppendFormat("      {0}: {1}\n", assembliesTabArchiveText, (string.IsNullOrEmpty(GetBooleanString(ap.Attributes.Archive, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.Attributes.Archive, assembliesTabYesText, assembliesTabNoText));
				sb.AppendFormat("      {0}: {1}\n", assembliesTabCompressText, (string.IsNullOrEmpty(GetBooleanString(ap.Attributes.Compress, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.Attributes.Compress, assembliesTabYesText, assembliesTabNoText));
				sb.AppendFormat("      {0}: {1}\n", assembliesTabEncryptText, (string.IsNullOrEmpty(GetBooleanString(ap.Attributes.Encrypted, assembliesTabYesText, assembliesTabNoText)))?"-":GetBooleanString(ap.Attributes.Encrypted, assembliesTabYesText, assembliesTabNoText));

				isFirstAssembly = false;
			}


			string s = sb.ToString();
			sb = null;
			return s;
		}

		#endregion Convert Package


		#region Helper Convert Package

		/// <summary>Appends an exception point as text to the string builder.</summary>
		/// <param name="sb">The string builder.</param>
		/// <param name="currentEp">The current exceptoon point.</param>
		/// <param name="beforeLine">Place an empty line before this ep.</param>
		/// <param name="generalTabSourceFile">The localized text for the source file.</param>
		/// <param name="generalTabClass">The localized text for the class.</param>
		/// <param name="generalTabMethod">The localized text for the method.</param>
		/// <param name="generalTabLineColumn">The localized text for the line and the column.</param>
		/// <param name="generalTabStack">The localized text for the stack trace.</param>
		/// <param name="meldung">The localized text for the exception message.</param>
		/// <param name="typ">The localized text for the exception type.</param>
		private void AppendExceptionPointAsText(StringBuilder sb,
				ExceptionPoint currentEp,
				bool beforeLine,
				string generalTabSourceFile,
				string generalTabClass,
				string generalTabMethod,
				string generalTabLineColumn,
				string generalTabStack,
				string meldung,
				string typ)
		{
			if (beforeLine)
			{
				sb.Append("\n");
			}
			sb.AppendFormat("> {0}: {1}\n", meldung, (string.IsNullOrEmpty(currentEp.Message))?"-":currentEp.Message );
			sb.AppendFormat("  {0}: {1}\n", typ, (string.IsNullOrEmpty(currentEp.Type))?"-":currentEp.Type);
			sb.AppendFormat("  {0}: {1}\n", generalTabSourceFile, (string.IsNullOrEmpty(currentEp.Sourcefile))?"-":currentEp.Sourcefile );
			sb.AppendFormat("  {0}: {1}\n", generalTabClass, (string.IsNullOrEmpty(currentEp.Class))?"-":currentEp.Class );
			sb.AppendFormat("  {0}: {1}\n", generalTabMethod, (string.IsNullOrEmpty(currentEp.Method))?"-":currentEp.Method );
			sb.AppendFormat("  {0}: {1}/{2}\n", generalTabLineColumn, (string.IsNullOrEmpty(currentEp.Line))?"-":currentEp.Line, (string.IsNullOrEmpty(currentEp.Column))?"-":currentEp.Column );
			// The stack heading is only known once the loop has shown whether any frame is
			// non-blank, so a unique GUID is written first as a placeholder and replaced
			// afterwards. Because StringBuilder.Replace scans the whole builder, the placeholder
			// must be unique so that no earlier text is touched.
			string key = System.Guid.NewGuid().ToString();
			sb.AppendFormat("  {0}", key);
			bool hasFrames = false;
			foreach (StackPoint stackPoint in currentEp.Stacks)
			{
				if (stackPoint.Text.Trim().Length > 0)
				{
					hasFrames = true;
					sb.AppendFormat("    > {0}\n", stackPoint.Text);
				}
			}
			// hasFrames is true when at least one non-blank frame was written. The heading then
			// ends in a line break. With no frames it ends in " -\n", so the section still shows a
			// dash like the other empty fields.
			if (hasFrames)
			{
				sb = sb.Replace(key, generalTabStack.Replace("&", "") + "\n" );
			}
			else
			{
				sb = sb.Replace(key, generalTabStack.Replace("&", "") + " -\n" );
			}
		}

		/// <summary>Finds packages for an application key in the common path (asynchronous).</summary>
		private void FindStart(object sender, DoWorkEventArgs e)
		{
			//Cursor
			Cursor.Current = Cursors.AppStarting;


			ArrayList foundPackages = new ArrayList();


			try
			{
				TextReader textReader;
				XmlSerializer serializer;


				textReader = null;
				serializer = null;
				//für jede .exception im Common Path
				foreach (string file in Directory.GetFiles(GetCommonPath(),"*.exception"))
				{
					try
					{


						//Auf Abbrechen testen
						if (((BackgroundWorker) sender).CancellationPending)
						{
							// Setting Cancel makes RunWorkerCompleted report Cancelled, which
							// FindComplete turns into the Canceled status.
							e.Cancel = true;
							
							//Cursor wieder zurücksetzen
							try
							{
								textReader.Close();
							}
							catch
							{}
							try
							{
								textReader = null;
							}
							catch
							{}
							try
							{
								serializer = null;
							}
							catch
							{}
							Cursor.Current = Cursors.Default;
							
							return;
						}


						//lade die Datei und teste den Schlüssel
						textReader = new StreamReader(file);
						serializer = new XmlSerializer(typeof(ExceptionPackage));
						ExceptionPackage file_package = new ExceptionPackage();

						file_package = (ExceptionPackage) serializer.Deserialize(new XmlTextReader(textReader));

						// The key is compared case-sensitively with the stored application key.
						// Files written by other applications are skipped without an entry.
						if (file_package.General.Key == _ApplicationKey)
						{
							//	... und bei Gleichheit in die Ergebensliste schreiben
							PackageFileArgs args = new PackageFileArgs(File.GetCreationTime(file), file_package.General.Exception.Message, file , true);
							foundPackages.Add(args);
						}


					}
					catch (Exception ex)
					{
						//	wenn keine Exceptionpackage, dann als fehlerhaft eintragen
						PackageFileArgs args = new PackageFileArgs(DateTime.Now, ex.Message, file , false);
						foundPackages.Add(args);
					}
					finally
					{
						try
						{
							textReader.Close();
						}
						catch
						{}
						try
						{
							textReader = null;
						}
						catch
						{}
						try
						{
							serializer = null;
						}
						catch
						{}
					}
				}


			}
			catch (Exception ex)
			{
				// If the folder cannot be resolved or listed, the result holds a single failure
				// entry with a null file name instead of throwing.
				PackageFileArgs args = new PackageFileArgs(DateTime.Now, ex.Message, null , false);
				foundPackages.Add(args);
			}
			

			//Packages übergeben
			Cursor.Current = Cursors.Default;
			// ToArray with the element type yields a typed PackageFileArgs array, which
			// FindComplete casts e.Result to.
			e.Result = (PackageFileArgs[]) foundPackages.ToArray( typeof(PackageFileArgs) );
		}

		/// <summary>Finding packages is complete.</summary>
		private void FindComplete(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result is read only when the worker was not cancelled, because reading
			// RunWorkerCompletedEventArgs.Result after cancellation throws.
			if (e.Cancelled)
			{
				OnFindStatus(FindStatus.Canceled, null);
			}
			else
			{
				// When RunWorkerAsync was called on a Windows Forms UI thread, RunWorkerCompleted
				// arrives on that thread, so FindChanged handlers can use controls from there.
				OnFindStatus(FindStatus.Loaded, (PackageFileArgs[]) e.Result);
			}
		}

		/// <summary>Fires the find changed event.</summary>
		private void OnFindStatus(FindStatus findStatus, PackageFileArgs[] packages)
		{
			// _FindStatus changes only when the new status differs and FindChanged has at least
			// one subscriber. Without a subscriber the status stays as it was. A repeated status
			// raises no event.
			if ((findStatus != _FindStatus) && (FindChanged != null))
			{
				_FindStatus = findStatus;
				// Packages is null for Loading and Canceled and holds the search result for
				// Loaded.
				FindChanged(this, new FindEventArgs(findStatus, packages));
			}
		}

		/// <summary>Gets the path and the filename for a new package file name.</summary>
		private string GetNewFilename()
		{
			string fileName = "";


			do
			{
				DateTime time = DateTime.Now;
				// The name is 14 timestamp digits plus the 32 hex digits of a GUID without dashes,
				// 46 characters in all, cut to 33. That keeps the full timestamp and the first 19
				// GUID digits, then adds ".exception". FindStart searches with the "*.exception"
				// pattern, so both must use the same extension.
				fileName = Path.Combine(GetCommonPath(), (time.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString().Replace("-","")).Substring(0,33) + ".exception");
				// The loop repeats with a new GUID until the name does not exist yet.
				// GetCommonPath runs again on each pass.
			} while (File.Exists(fileName));


		return fileName;
		}

		/// <summary>Gets the commond path where package files are saved.</summary>
		private string GetCommonPath()
		{
			//Den Common Path auf dem Client ermittlen
			//und gegebenenfalls erstellen.
			string path = "";
			if (_SavedTabTypeCommonPath == SavedTabTypeCommonPath.COMMONAPPLICATIONDATA)
			{
				// Only the COMMONAPPLICATIONDATA type uses the suffix. Every other type uses the
				// user-defined path unchanged.
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _SavedTabSuffixCommonPath);
			}
			else
			{
				path = _SavedTabUserDefiniedCommonPath;
			}


			// A failure to create the folder is ignored here. The access test below reports it,
			// with the path, as an exception.
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
			}
			catch
			{}


			//Zugriff auf das Verzeichnis testen
			try
			{
				DirectoryInfo di = new DirectoryInfo(path);
				string s = di.FullName;
				// Reading Attributes throws when the folder does not exist or cannot be reached,
				// which is what turns a missing folder into an exception.
				System.IO.FileAttributes fa = di.Attributes;
			}
			catch (Exception ex)
			{
				// An empty path is shown as "[--]" so the message never ends in a bare " : .".
				if (path == "")
				{
					path = "[" + "--" + "]";
				}
				// The trailing period is dropped and added again after the path. For example,
				// "Access is denied." with path "D:\Packages" becomes "Access is denied :
				// D:\Packages.".
				string message = ex.Message.Trim();
				if (message.EndsWith("."))
				{
					message = message.Substring(0, message.Length - 1);
				}
				throw new Exception(message + " : " + path +".");
			}


			return path;
		}

		#endregion Helper Convert Package


		#region GetExceptionDetails

		/// <summary>Gets the getAssemblyName.</summary>
		private string GetAssemblyName()
		{
			//der volle name_ort wird vom Assemblyname genommen ohne Version, ....
			string assemblyName = "";
			try
			{
				assemblyName = AssemblyName.GetAssemblyName(Application.ExecutablePath).ToString();
				assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(",",assemblyName.IndexOf(",")+ 1));
			}
			catch
			{
				assemblyName = "";
			}


			return assemblyName;
		}

		/// <summary>Gets the line number from the stack trace.</summary>
		/// <param name="stackTrace">The stack trace to search the line in.</param>
		private string GetLineNumberFromStack(string stackTrace)
		{
			string lineNumber = "";


			try
			{
				// Takes the first ":line N" in the trace, for example ":line 42" gives "42". The
				// first match belongs to the innermost frame.
				Regex line = new Regex(@"(\:{1}line [0-9]+)");
				Match m = line.Match(stackTrace);
				// Regex.Match never returns null. Without a match, Value is an empty string and
				// the result stays empty.
				if (m!=null)
				{
					lineNumber = m.Value.Replace(":line","").Trim();
				}
			}
			catch
			{}


			return lineNumber;
		}

		/// <summary>Gets the file column number from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		private int GetFileColumnNumber(Exception ex)
		{
			int columnNumber = 0;


			try
			{
				StackFrame frame = GetFirstStackFrame(ex);
				// A missing frame throws here and gives 0. A frame without file information also
				// reports 0.
				columnNumber = frame.GetFileColumnNumber();
			}
			catch
			{
				columnNumber = 0;
			}


			return columnNumber;
		}

		/// <summary>Gets the file line number from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		private int GetFileLineNumber(Exception ex)
		{
			int lineNumber = 0;


			try
			{
				StackFrame frame = GetFirstStackFrame(ex);
				if (frame != null)
				{
					lineNumber = frame.GetFileLineNumber();
				}
				else
				{
					// A failed regex match yields an empty string, Convert.ToInt32 then throws,
					// and the catch turns the result into 0.
					lineNumber = Convert.ToInt32(GetLineNumberFromStack( ex.StackTrace));
				}
			}
			catch
			{
				lineNumber = 0;
			}


			return lineNumber;
		}

		/// <summary>Gets the file name from the stack trace.</summary>
		/// <param name="stackTrace">The stack trace to search the filename in.</param>
		private string GetFileNameFromStack(string stackTrace)
		{
			string fileName = "";


			try
			{
				// Matches a backslash, a file name and a colon, for example "\Form1.cs:" gives
				// "Form1.cs". A drive letter such as "C:" is not matched because it has no
				// backslash before it.
				Regex fileNamePattern = new Regex(@"(\\{1}[_a-zA-Z0-9\.]+\:)");
				Match m = fileNamePattern.Match( stackTrace );
				if (m!=null)
				{
					fileName = m.Value.Trim().Replace(@"\","").Replace(":","");
				}
			}
			catch
			{}


			return fileName;
		}

		/// <summary>Gets the file name from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		/// <remarks> Note: string is null if stack frame does not exist due to problems in the file</remarks>
		/// <remarks> Note: file name must not include path (adhered by most compilers)</remarks>
		private string GetFileName(Exception ex)
		{
			string fileName = "";


			try
			{
				StackFrame frame = GetFirstStackFrame(ex);
				if (frame != null)
				{
					// GetFileName returns null without debug symbols. The Substring below then
					// throws and the catch returns an empty string.
					fileName = frame.GetFileName();
					//only the filename without the path
					fileName = fileName.Substring( fileName.LastIndexOf(@"\") + 1 );
				}
				else
				{
					fileName = GetFileNameFromStack(ex.StackTrace);
				}
			}
			catch
			{
				fileName = "";
			}


			return fileName;
		}

		/// <summary>Gets the method name from the exception or the stack trace.</summary>
		private string GetMethodNameFromStack(string stackTrace)
		{
			string methodName = "";


			try
			{
				// A dot, a name and a parenthesised, non-empty parameter list. All dots are
				// removed from the match.
				Regex methodPattern = new Regex(@"\.[_a-zA-Z0-9\, ]+\({1}[_a-zA-Z0-9\, ]+\)");
				Match m = methodPattern.Match(stackTrace);
				if (m!=null)
				{
					methodName = m.Value.Replace(".","").Trim();
				}
			}
			catch
			{}


			return methodName;
		}

		/// <summary>Gets the IL offset to the current exception.</summary>
		/// <param name="ex">The exception to get its IL offset.</param>
		private int GetILOffset(Exception ex)
		{
			/*
			 * Beschreibung:
			 * GetILOffset
			 * 
			 * Hinter .ILOffset verbirgt sich der Offset zum Anfang der entsprechenden Methode im Intermediate Language Code (IL Code)
			 * 
			 * Dieser IL Code entsteht während der Kompilierung von .NET Anwendungen. Ausführbare Programme bestehen neben anderen
			 * Daten wie Header, Namenstabellen etc. aus Methodendeklarationen, sowie implementierten Methoden (MD) selbst.
			 * Bevor die Methode unmittelbar ausgeführt wird, wird das (in den sogenannten Methodenblöcken) vorliegende IL mit Hilfe
			 * des Just-in-Time compilers in ausführbaren Manchinencode umgewandelt.
			 * 
			 * Einfach ausgedrückt der ILOffset ist die genaue Position des entsprechen Befehls,
			 * der im IL Code das Problem verursacht hat.
			 * 
			 */

			int ilOffset = 0;


			try
			{
				StackFrame frame = GetFirstStackFrame(ex);
				// A null frame throws here and the catch returns 0. A frame may also report
				// StackFrame.OFFSET_UNKNOWN (-1).
				ilOffset = frame.GetILOffset();
			}
			catch
			{
				ilOffset = 0;
			}


			return ilOffset;
		}

		/// <summary>Gets the native offset from the current exception.</summary>
		/// <param name="ex">The exception to get the offset.</param>
		private int GetNativeOffset(Exception ex)
		{
			int nativeOffset = 0;


			try
			{
				StackFrame frame = GetFirstStackFrame(ex);
				// As with the IL offset, a missing frame gives 0 and an unknown offset may be -1.
				nativeOffset = frame.GetNativeOffset();
			}
			catch
			{
				nativeOffset = 0;
			}


			return nativeOffset;
		}

		/// <summary>Gets the method name from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		private string GetMethodName(Exception ex)
		{
			string methodName = "";


			try
			{
				StackFrame firstFrame = GetFirstStackFrame(ex);
				if (firstFrame != null)
				{
					MethodBase methodBase;
					methodBase = firstFrame.GetMethod();
					// Builds "Name(Type name, Type name)". For example, a method Run(int a, string
					// b) gives "Run(Int32 a, String b)".
					methodName = methodBase.Name + "(";

					string para = "";
					foreach(ParameterInfo p in methodBase.GetParameters())
					{
						para += ", "+p.ParameterType.Name+" "+p.Name;
					}
					// The list is built with a leading ", ". More than 2 characters means at least
					// one parameter, and Substring(2) removes that leading separator.
					if (para.Length > 2)
					{
						methodName += para.Substring(2);
					}
					methodName += ")";
				}
				else
				{
					methodName = GetMethodNameFromStack(ex.StackTrace);
				}
			}
			catch
			{
				methodName = "";
			}


			return methodName;
		}

		/// <summary>Gets the stack trace from the exception.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		private string[] GetStackTrace(Exception ex)
		{
			try
			{
				if (ex.StackTrace != null)
				{
					// Splitting on '\n' (Mono ends lines with "\n" only) leaves the '\r' of each
					// "\r\n" at the end of the piece. The caller trims it.
					return ex.StackTrace.Split('\n');
				}
				return new string[]{};
			}
			catch
			{}
			return new string[]{};
		}

		/// <summary>Gets the class name from the stack trace.</summary>
		/// <param name="stackTrace">The stack trace to search the class name in.</param>
		private string GetClassNameFromStack(string stackTrace)
		{
			string className = "";


			try
			{
				// The match runs from " at " to the opening parenthesis. Cutting at the last dot
				// drops the method name and the "(", so " at NS.Cls.Run(" gives "NS.Cls".
				Regex classPattern = new Regex(@" at ([_a-zA-Z0-9\.]+\({1})");
				Match m = classPattern.Match(stackTrace);
				if (m!=null)
				{
					className = m.Value.Replace(" at ","");
					className = className.Substring(0, className.LastIndexOf(".")).Trim();
				}
			}
			catch
			{}


			return className;
		}

		/// <summary>Gets all loaded assemblies in this appdomain.</summary>
		private AssemblyPoint[] GetLoadedAssemblies()
		{
			ArrayList assemblies = new ArrayList();


			try
			{
				AssemblyPoint ap;
				foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					ap = new AssemblyPoint();
					try
					{
						// Any failure while reading one assembly replaces only that assembly's
						// entry, and the loop continues with the next.
						ap.Name = assembly.GetName().Name;
						ap.FullName = assembly.FullName;
						ap.Codebase = assembly.CodeBase;
						ap.Location = assembly.Location;
						ap.LoadFromcache = assembly.GlobalAssemblyCache;
						ap.Imageversion = assembly.ImageRuntimeVersion;

						// File attributes are read from Location. Assemblies without a file
						// location throw here and are recorded as error entries instead.
						System.IO.FileAttributes fileattribute = System.IO.File.GetAttributes(ap.Location);
						// Each flag is tested by masking, so other attributes set on the file do
						// not affect the result.
						if ((fileattribute & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden) ap.Attributes.Hidden = true;
						else ap.Attributes.Hidden = false;
						if ((fileattribute & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) ap.Attributes.ReadOnly = true;
						else ap.Attributes.ReadOnly = false;
						if ((fileattribute & System.IO.FileAttributes.Archive) == System.IO.FileAttributes.Archive) ap.Attributes.Archive = true;
						else ap.Attributes.Archive = false;
						if ((fileattribute & System.IO.FileAttributes.Compressed) == System.IO.FileAttributes.Compressed) ap.Attributes.Compress = true;
						else ap.Attributes.Compress = false;
						if ((fileattribute & System.IO.FileAttributes.Encrypted) == System.IO.FileAttributes.Encrypted) ap.Attributes.Encrypted = true;
						else ap.Attributes.Encrypted = false;

						assemblies.Add(ap);
					}
					catch (Exception ex)
					{
						AssemblyPoint ap2 = new AssemblyPoint();
						// Error entries keep the message, prefixed with '\0', and the full name
						// read so far, so that the FullName dedup keeps them apart.
						ap2.Name = '\0' + ex.Message;
						ap2.FullName = ap.FullName;
						assemblies.Add(ap2);
					}
				}
			}
			catch (Exception ex)
			{
				// If the assembly list itself cannot be read, the result is one error entry, not
				// an empty array.
				AssemblyPoint ap = new AssemblyPoint();
				ap.Name = '\0' + ex.Message;
				assemblies.Add(ap);
			}
			
			// ArrayList.Sort uses the default comparer, so AssemblyPoint must implement
			// IComparable, or Sort throws.
			assemblies.Sort();

			return (AssemblyPoint[]) assemblies.ToArray( typeof(AssemblyPoint) );
		}

		/// <summary>Gets the class name from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		private string GetClassName(Exception ex)
		{
			string className;


			try
			{
				StackFrame firstFrame = GetFirstStackFrame(ex);
				if (firstFrame != null)
				{
					// DeclaringType.ToString gives the namespace-qualified type name. A method
					// without a declaring type ends in the general message through the catch.
					className = firstFrame.GetMethod().DeclaringType.ToString();
				}
				else
				{
					className = GetClassNameFromStack(ex.StackTrace);
				}
			}
			catch (System.Security.SecurityException)
			{
				//PermissionDeniedException
				className = _DefaultPermissionDeniedMessage;
			}
			catch
			{
				//Fehler. Standardtext übergeben
				className = _DefaultGeneralDeniedMessage;
			}


			return className;
		}

		/// <summary>Gets the first stack frame from the exception or the stack trace.</summary>
		/// <param name="ex">The exception to get the stack trace from.</param>
		/// <remarks>If some files of dll are corrupt, stackframe is <c>null</c></remarks>
		private StackFrame GetFirstStackFrame(Exception ex)
		{
			try
			{
				// Passing true captures file, line and column data where debug symbols are
				// present.
				StackTrace trace = new StackTrace(ex, true);
				// Frame 0 is the frame where the exception was thrown. For an exception that was
				// never thrown there are no frames, and the callers fall back to parsing
				// StackTrace or to their default values.
				return trace.GetFrame(0);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>Gets the exception type from the current exception.</summary>
		/// <param name="ex">The exception to get its type from.</param>
		private string GetExceptionType(Exception ex)
		{
			try
			{
				//Exception Base Namespace zurückgeben: Example: 'System.IndexOutOfRangeException'
				return ex.GetType().FullName;
			}
			catch (System.Security.SecurityException)
			{
				//PermissionDeniedException
				return _DefaultPermissionDeniedMessage;
			}
			catch
			{
				//Fehler. Standardtext übergeben
				return _DefaultGeneralDeniedMessage;
			}
		}
		#endregion GetExceptionDetails
	}//class
}//namespace
