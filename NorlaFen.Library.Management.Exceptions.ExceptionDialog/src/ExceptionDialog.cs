/*
 * Shows an exception in a modal Windows Forms dialog with a title box, the message text, a button
 * row and, in the extended view, tabs for the exception chain, application data, loaded assemblies
 * and saved packages. ShowDialog(exception, ...) stores its flags, builds a PackageManager from
 * the current property values, runs Initialize to fill the tabs, plays the chosen sound and opens
 * the form; OnLoad then applies button captions, title, colors and tab icons and fades the window
 * in. The many designer properties hold captions and icons: blank text falls back to a default
 * constant, a null icon to a built-in resource, and several setters reformat the live controls at
 * once. Selecting a node in the exception tree switches the message, stack and property lists to
 * that exception, and the export menu copies the report, opens it as a temporary text file, or
 * saves, loads, shows and deletes packages. Temporary files are removed by a hidden batch script
 * started after the form closes.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{

    ///  <summary>
    /// Ausnahmedialog
    /// </summary>
    [System.ComponentModel.Designer(typeof(ExceptionDialogDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
    [System.ComponentModel.DesignerCategory("Form")]
    public class ExceptionDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Flag values passed to the AnimateWindow call. The dialog uses ActivateBlend to fade in
        /// and HideBlend to fade out.
        /// </summary>
        private enum AnimateStyles : int
        {

            // uses slide animation
            Slide = 0x40000,
        // activate the window 
            Activate = 0x20000,
        // use alpha-blending to create effect
            Blend = 0x80000,
        // hides the window
            Hide = 0x10000,
        // collapses the window inward or expands it outward
            Center = 0x10,
        // used with AW_SLIDE animation 
            Horz_Positive = 0x1,
        // used with AW_SLIDE animation 
            Horz_Negative = 0x2,
        // used with AW_SLIDE animation 
            Vert_Positive = 0x4,
        // used with roll or slide animation type
            Vert_Negative = 0x8,
        // combines animations
            ActivateBlend = Activate | Blend,
        // combines animations
            HideBlend = Hide | Blend,
        }

    #region "API-Deklarationen"
        /// <summary>
        /// Fades or shows the window through the system animation call. The style argument is an
        /// AnimateStyles value cast to int; the dialog uses 200 ms for opening and closing and 100
        /// ms for switching between the simple and the extended view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindow(System.IntPtr Handle, int milliSeconds, int AnimateStyles);

        /// <summary>
        /// Message number for turning window redraw off and on, used by Freeze.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// The ANSI entry point of SendMessage, declared with an int window handle. Freeze passes
        /// the form handle converted with ToInt32, WM_SETREDRAW as the message and 0 or 1 as wParam
        /// to stop or resume painting.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(int HWND, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Flags for RedrawWindow, combined in Freeze to invalidate, erase and repaint at once,
        /// children included.
        /// </summary>
        private const int RDW_INVALIDATE = 0x1;
        /// <summary>
        /// RDW_ERASE makes the repaint erase the background as well, so pixels left from the
        /// earlier window size are cleared.
        /// </summary>
        private const int RDW_ERASE = 0x4;
        /// <summary>
        /// RDW_ALLCHILDREN extends the redraw to the child windows, such as the tab control, tree
        /// and list views inside the form.
        /// </summary>
        private const int RDW_ALLCHILDREN = 0x80;
        /// <summary>
        /// RDW_UPDATENOW makes the invalidated area repaint during the RedrawWindow call instead of
        /// waiting for a later paint message, so the unfrozen form appears at once.
        /// </summary>
        private const int RDW_UPDATENOW = 0x100;
        /// <summary>
        /// Redraws the given rectangle of a window. Freeze passes the primary working area as the
        /// rectangle and 0 for the region handle, so the rectangle alone defines the area to
        /// repaint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "RedrawWindow")]
        private static extern int RedrawWindow(int HWND, ref System.Drawing.Rectangle lprcUpdate, int hrgnUpdate, int fuRedraw);

        /// <summary>
        /// With bRevert 0 the call returns a handle to the window's own system menu copy, which can
        /// then be changed; DeactiveCloseButton removes entries from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetSystemMenu")]
        private static extern System.IntPtr GetSystemMenu(System.IntPtr hWnd, int bRevert);

        /// <summary>
        /// Flags for RemoveMenu: MF_BYPOSITION makes the index a position in the menu, and
        /// MF_REMOVE takes the entry out of the menu.
        /// </summary>
        private const int MF_REMOVE = 0x1000;
        private const int MF_BYPOSITION = 0x400;
        /// <summary>
        /// Removes a menu entry without destroying a submenu it may open. DeactiveCloseButton calls
        /// it twice, with positions counted back from the end of the menu.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "RemoveMenu")]
        private static extern int RemoveMenu(System.IntPtr hMenu, int nPosition, int wFlags);

        /// <summary>
        /// Redraws the window's menu bar after the system menu was changed, so the removed entries
        /// also disappear from view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "DrawMenuBar")]
        private static extern int DrawMenuBar(System.IntPtr hWnd);

        /// <summary>
        /// Returns the number of entries in a menu, or -1 if the call fails; DeactiveCloseButton
        /// removes entries only when the count is positive.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetMenuItemCount")]
        private static extern int GetMenuItemCount(System.IntPtr hMenu);

        #endregion

        #region "SavedTab-Eigenschaften"
        /// <summary>
        /// Backing field for the placeholder row shown in the saved list while FindChanged reports
        /// Loading; it starts at the default constant.
        /// </summary>
        private string _SavedTabLoadingText = _SAVEDTABLOADINGTEXT;
        /// <summary>
        /// The saved tab starts as enabled. FormatExportMenu reads this value to show or hide the
        /// whole package submenu each time the export menu is prepared.
        /// </summary>
        private bool _SavedTabVisible = true;
        /// <summary>
        /// Relative folder for saved packages, used together with SavedTabTypeCommonPath. It starts
        /// at the default constant and reaches the package manager only through the ShowDialog
        /// constructor call.
        /// </summary>
        private string _SavedTabSuffixCommonPath = _SAVEDTABSUFFIXCOMMONPATH;
        /// <summary>
        /// Folder chosen by the user for saved packages. It starts empty, and unlike the relative
        /// folder it has no default constant to fall back to.
        /// </summary>
        private string _SavedTabUserDefiniedCommonPath = "";

        /// <summary>
        /// Reads and writes the tab page caption directly, so there is no backing field and no
        /// fallback for blank text.
        /// </summary>
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Reiter Gespeicherte Ausnahmen.")]
        [ExceptionDialogPropertyBrowsable]
        public string SavedTabText
        {
            get
            {
                return tbpSaved.Text;
            }
            set
            {
                tbpSaved.Text = value;
            }
        }

        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Text, wenn nach gespeicherten Ausnahmen gesucht wird.")]
        [ExceptionDialogPropertyBrowsable]
        public string SavedTabLoadingText
        {
            get
            {
                return _SavedTabLoadingText;
            }
            set
            {
                _SavedTabLoadingText = value;
                // A blank caption falls back to the built-in default. This rule holds for all the
                // text properties with a default constant.
                if (_SavedTabLoadingText.Trim().Length == 0)
                {
                    _SavedTabLoadingText = _SAVEDTABLOADINGTEXT;
                }
            }
        }

        /// <summary>
        /// Holds a caller-set icon or the cached default. FillTabMain registers it in the main tab
        /// image list under TabMainSaved.
        /// </summary>
        private System.Drawing.Icon _SavedTabIcon;
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt die Grafik für den Reiter Gespeicherte Ausnahmen.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon SavedTabIcon
        {
            get
            {
                // Icons are loaded lazily from the resources. Setting null restores the default
                // icon.
                if (_SavedTabIcon == null)
                {
                    // TabMainSaved is the key of the built-in saved tab icon; FillTabMain
                    // registers the icon under the same key and looks its image index up by it.
                    _SavedTabIcon = Resources.GetIcon(TabMainIcons.TabMainSaved);
                }
                return _SavedTabIcon;
            }
            set
            {
                _SavedTabIcon = value;
                if (_SavedTabIcon == null)
                {
                    _SavedTabIcon = Resources.GetIcon(TabMainIcons.TabMainSaved);
                }
                // The tab icons are assigned through an image list, so the tab strip is refreshed
                // here.
                FillTabMain();
            }
        }

        /// <summary>
        /// Icon for saved package rows. It is registered in the saved image list in FindChanged,
        /// just before the found packages are added, so a new icon appears with the next search
        /// result.
        /// </summary>
        private System.Drawing.Icon _SavedTabFileIcon;
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt die Grafik für eine gespeicherte Ausnahme.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon SavedTabFileIcon
        {
            get
            {
                if (_SavedTabFileIcon == null)
                {
                    _SavedTabFileIcon = Resources.GetIcon(TabSavedIcons.TabSavedFile);
                }
                return _SavedTabFileIcon;
            }
            set
            {
                _SavedTabFileIcon = value;
                if (_SavedTabFileIcon == null)
                {
                    _SavedTabFileIcon = Resources.GetIcon(TabSavedIcons.TabSavedFile);
                }
            }
        }

        /// <summary>
        /// Icon for saved package rows that stand for an entry with an error. Like the file icon,
        /// it is registered only when search results arrive in FindChanged.
        /// </summary>
        private System.Drawing.Icon _SavedTabErrorFileIcon;
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt die Grafik für eine gespeicherte Ausnahme, die einen Fehler erzeugt hat.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon SavedTabErrorFileIcon
        {
            get
            {
                if (_SavedTabErrorFileIcon == null)
                {
                    _SavedTabErrorFileIcon = Resources.GetIcon(TabSavedIcons.TabSavedErrorFile);
                }
                return _SavedTabErrorFileIcon;
            }
            set
            {
                _SavedTabErrorFileIcon = value;
                if (_SavedTabErrorFileIcon == null)
                {
                    _SavedTabErrorFileIcon = Resources.GetIcon(TabSavedIcons.TabSavedErrorFile);
                }
            }
        }

        /// <summary>
        /// Changing the value adds or removes the saved tab page right away. The checkmark and
        /// caption of the view menu entry are not touched here; CheckedExportPackageView handles
        /// them when the entry is clicked.
        /// </summary>
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt den Wert, ob der Reiter Gespeicherte Ausnahmen angezeigt wird.")]
        [ExceptionDialogPropertyBrowsable]
        public bool SavedTabVisible
        {
            get
            {
                return _SavedTabVisible;
            }
            set
            {
                _SavedTabVisible = value;
                // Shows or hides the tab page at once, without waiting for the next fill.
                ViewSavedTab(_SavedTabVisible);
            }
        }

        /// <summary>
        /// Used with SystemCommonAndSuffix; the package manager receives it together with the
        /// user-defined path and the path type in one constructor call.
        /// </summary>
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt den Wert, in das gespeicherte Ausnahmen gesichert werden. Benötigt die Eigenschaft SavedTabTypeCommonPath.")]
        [ExceptionDialogPropertyBrowsable]
        public string SavedTabSuffixCommonPath
        {
            get
            {
                return _SavedTabSuffixCommonPath;
            }
            set
            {
                _SavedTabSuffixCommonPath = value;
                if (_SavedTabSuffixCommonPath.Trim().Length == 0)
                {
                    _SavedTabSuffixCommonPath = _SAVEDTABSUFFIXCOMMONPATH;
                }
            }
        }

        /// <summary>
        /// Used with the UserDefinied path type. Empty text is stored as it is; there is no
        /// fallback to a default here.
        /// </summary>
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt den Wert, in das gespeicherte Ausnahmen gesichert werden. Benötigt die Eigenschaft SavedTabTypeCommonPath.")]
        [ExceptionDialogPropertyBrowsable]
        public string SavedTabUserDefiniedCommonPath
        {
            get
            {
                return _SavedTabUserDefiniedCommonPath;
            }
            set
            {
                _SavedTabUserDefiniedCommonPath = value;
            }
        }

        /// <summary>
        /// Defaults to the first enum member, SystemCommonAndSuffix, because an enum field starts
        /// at 0. COMMONAPPLICATIONDATA shares that value.
        /// </summary>
        private SavedTabTypeCommonPath _SavedTabTypeCommonPath;
        [System.ComponentModel.Category("SavedTab")]
        [System.ComponentModel.Description("Setzt den Wert, wo gespeicherte Ausnahmen gesichert werden.")]
        [ExceptionDialogPropertyBrowsable]
        public SavedTabTypeCommonPath SavedTabTypeCommonPath
        {
            get
            {
                return _SavedTabTypeCommonPath;
            }
            set
            {
                _SavedTabTypeCommonPath = value;
            }
        }

        #endregion

        #region "GeneralTab-Eigenschaften"
        /// <summary>
        /// Writes the tab page caption directly. The same text is also passed as the first caption
        /// argument to GetAsText for the clipboard and editor export.
        /// </summary>
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Reiter Allgemein.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabText
        {
            get
            {
                return tbpGeneral.Text;
            }
            set
            {
                tbpGeneral.Text = value;
            }
        }

        /// <summary>
        /// Holds a caller-set or cached default icon for the General tab; FillTabMain registers it
        /// under TabMainGeneral and sets the tab's image index from that key.
        /// </summary>
        private System.Drawing.Icon _GeneralTabIcon;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Grafik für den Reiter Allgemein.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon GeneralTabIcon
        {
            get
            {
                if (_GeneralTabIcon == null)
                {
                    _GeneralTabIcon = Resources.GetIcon(TabMainIcons.TabMainGeneral);
                }
                return _GeneralTabIcon;
            }
            set
            {
                _GeneralTabIcon = value;
                if (_GeneralTabIcon == null)
                {
                    _GeneralTabIcon = Resources.GetIcon(TabMainIcons.TabMainGeneral);
                }
                FillTabMain();
            }
        }

        /// <summary>
        /// Registered in the general property image list by FillTabGeneralImages, which runs before
        /// the exception tree is built and before each property fill.
        /// </summary>
        private System.Drawing.Icon _GeneralTabExceptionIcon;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Ausnahme.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon GeneralTabExceptionIcon
        {
            get
            {
                if (_GeneralTabExceptionIcon == null)
                {
                    _GeneralTabExceptionIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralException);
                }

                return _GeneralTabExceptionIcon;
            }

            set
            {
                _GeneralTabExceptionIcon = value;
                if (_GeneralTabExceptionIcon == null)
                {
                    _GeneralTabExceptionIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralException);
                }
            }
        }

        /// <summary>
        /// Registered together with the exception icon in FillTabGeneralImages, before the property
        /// rows are added.
        /// </summary>
        private System.Drawing.Icon _GeneralTabPropertyIcon;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Grafik für alle Eigenschaften im Reiter Allgemein - Eigenschaften.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon GeneralTabPropertyIcon
        {
            get
            {
                if (_GeneralTabPropertyIcon == null)
                {
                    _GeneralTabPropertyIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralProperty);
                }
                return _GeneralTabPropertyIcon;
            }

            set
            {
                _GeneralTabPropertyIcon = value;
                if (_GeneralTabPropertyIcon == null)
                {
                    _GeneralTabPropertyIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralProperty);
                }
            }
        }

        /// <summary>
        /// Reads and writes the label text of the exception tree row directly. The label text is
        /// also passed to GetAsText as a caption.
        /// </summary>
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für den Reiter Allgemein - Ausnahmen.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabExceptions
        {
            get
            {
                return lblExceptions.Text;
            }
            set
            {
                lblExceptions.Text = value;
            }
        }

        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für den Reiter Allgemein - Eigenschaften.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabProperties
        {
            get
            {
                return lblProperties.Text;
            }
            set
            {
                lblProperties.Text = value;
            }
        }

        /// <summary>
        /// Label text for the stack list row, also passed to GetAsText. The &amp; in the default
        /// "Aufrufer&amp;kette:" marks the mnemonic letter of the label.
        /// </summary>
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für den Reiter Allgemein - Aufruferkette.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabStack
        {
            get
            {
                return lblStack.Text;
            }
            set
            {
                lblStack.Text = value;
            }
        }

        /// <summary>
        /// Registered in the stack image list by FillTabGeneralStack each time the stack list is
        /// refilled for a selected exception.
        /// </summary>
        private System.Drawing.Icon _GeneralTabStackIcon;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Stackeintrag.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon GeneralTabStackIcon
        {
            get
            {
                if (_GeneralTabStackIcon == null)
                {
                    _GeneralTabStackIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralStackCode);
                }
                return _GeneralTabStackIcon;
            }
            set
            {
                _GeneralTabStackIcon = value;
                if (_GeneralTabStackIcon == null)
                {
                    _GeneralTabStackIcon = Resources.GetIcon(TabGeneralIcons.TabGeneralStackCode);
                }
            }
        }

        /// <summary>
        /// Caption of the first row in the property list. FillTabGeneralProperties follows it with
        /// class, method, line and column, offset, assembly, AppDomain and thread rows.
        /// </summary>
        private string _GeneralTabSourceFile = _GENERALTABSOURCEFILE;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Quell-Datei.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabSourceFile
        {
            get
            {
                return _GeneralTabSourceFile;
            }
            set
            {
                _GeneralTabSourceFile = value;
                if (_GeneralTabSourceFile.Trim().Length == 0)
                {
                    _GeneralTabSourceFile = _GENERALTABSOURCEFILE;
                }
            }
        }

        /// <summary>
        /// Caption for the class of the current exception's location; it is also passed to
        /// GetAsText.
        /// </summary>
        private string _GeneralTabClass = _GENERALTABCLASS;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Klasse.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabClass
        {
            get
            {
                return _GeneralTabClass;
            }
            set
            {
                _GeneralTabClass = value;
                if (_GeneralTabClass.Trim().Length == 0)
                {
                    _GeneralTabClass = _GENERALTABCLASS;
                }
            }
        }

        /// <summary>
        /// Caption for the method row; it is also passed to GetAsText.
        /// </summary>
        private string _GeneralTabMethod = _GENERALTABMETHOD;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Methode.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabMethod
        {
            get
            {
                return _GeneralTabMethod;
            }
            set
            {
                _GeneralTabMethod = value;
                if (_GeneralTabMethod.Trim().Length == 0)
                {
                    _GeneralTabMethod = _GENERALTABMETHOD;
                }
            }
        }

        /// <summary>
        /// Caption for the row that receives two values in one AddItem call: the line and the
        /// column.
        /// </summary>
        private string _GeneralTabLineColumn = _GENERALTABLINECOLUMN;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Zeile/Spalte.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabLineColumn
        {
            get
            {
                return _GeneralTabLineColumn;
            }
            set
            {
                _GeneralTabLineColumn = value;
                if (_GeneralTabLineColumn.Trim().Length == 0)
                {
                    _GeneralTabLineColumn = _GENERALTABLINECOLUMN;
                }
            }
        }

        /// <summary>
        /// Caption for the row that receives the IL offset and the native offset. It is not among
        /// the captions passed to GetAsText, so it appears only in the property list.
        /// </summary>
        private string _GeneralTabOffset = _GENERALTABOFFSET;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft IL-/Native-Offset.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabOffset
        {
            get
            {
                return _GeneralTabOffset;
            }
            set
            {
                _GeneralTabOffset = value;
                if (_GeneralTabOffset.Trim().Length == 0)
                {
                    _GeneralTabOffset = _GENERALTABOFFSET;
                }
            }
        }

        /// <summary>
        /// Caption for the assembly row. Its value comes from the package's general data rather
        /// than from the selected exception, so it stays the same when another exception node is
        /// selected.
        /// </summary>
        private string _GeneralTabAssembly = _GENERALTABASSEMBLY;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Assembly.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabAssembly
        {
            get
            {
                return _GeneralTabAssembly;
            }
            set
            {
                _GeneralTabAssembly = value;
                if (_GeneralTabAssembly.Trim().Length == 0)
                {
                    _GeneralTabAssembly = _GENERALTABASSEMBLY;
                }
            }
        }

        /// <summary>
        /// Caption for the AppDomain row, whose value also comes from the package's general data.
        /// </summary>
        private string _GeneralTabAppDomain = _GENERALTABAPPDOMAIN;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft AppDomain.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabAppDomain
        {
            get
            {
                return _GeneralTabAppDomain;
            }
            set
            {
                _GeneralTabAppDomain = value;
                if (_GeneralTabAppDomain.Trim().Length == 0)
                {
                    _GeneralTabAppDomain = _GENERALTABAPPDOMAIN;
                }
            }
        }

        /// <summary>
        /// Caption for the combined thread row, whose value joins three parts with slashes.
        /// </summary>
        private string _GeneralTabThreadNameUserId = _GENERALTABTHREADNAMEUSERID;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Thread-Name/-User/-Id.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabThreadNameUserId
        {
            get
            {
                return _GeneralTabThreadNameUserId;
            }
            set
            {
                _GeneralTabThreadNameUserId = value;
                if (_GeneralTabThreadNameUserId.Trim().Length == 0)
                {
                    _GeneralTabThreadNameUserId = _GENERALTABTHREADNAMEUSERID;
                }
            }
        }

        /// <summary>
        /// Passed only to GetAsText in this class; the property list has no type row, because the
        /// type is the text of each tree node.
        /// </summary>
        private string _GeneralTabType = _GENERALTABTYPE;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Typ.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabType
        {
            get
            {
                return _GeneralTabType;
            }
            set
            {
                _GeneralTabType = value;
                if (_GeneralTabType.Trim().Length == 0)
                {
                    _GeneralTabType = _GENERALTABTYPE;
                }
            }
        }

        /// <summary>
        /// Passed only to GetAsText; on screen the message itself is shown in the text box above
        /// the tabs.
        /// </summary>
        private string _GeneralTabMesssage = _GENERALTABMESSSAGE;
        [System.ComponentModel.Category("GeneralTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Meldung.")]
        [ExceptionDialogPropertyBrowsable]
        public string GeneralTabMesssage
        {
            get
            {
                return _GeneralTabMesssage;
            }
            set
            {
                _GeneralTabMesssage = value;
                if (_GeneralTabMesssage.Trim().Length == 0)
                {
                    _GeneralTabMesssage = _GENERALTABMESSSAGE;
                }
            }
        }

        #endregion

        #region "Others-Eigenschaften"
        /// <summary>
        /// Gates every AnimateWindow call. When false, ShowDlgExtended suppresses painting with
        /// Freeze instead of fading, and opening and closing happen without an effect.
        /// </summary>
        private bool _Animate = true;
        /// <summary>
        /// Starts as Sounds.None, the first member, so by default ShowDialog plays nothing.
        /// </summary>
        private Sounds _Sound;
        /// <summary>
        /// Starts false, so the restart checkbox stays hidden until this is set.
        /// </summary>
        private bool _RestartboxVisible;
        /// <summary>
        /// Starts empty and is handed to the PackageManager constructor in ShowDialog.
        /// </summary>
        private string _ApplicationKey = "";

        /// <summary>
        /// No fallback applies here: an empty key is stored as it is.
        /// </summary>
        [System.ComponentModel.Category("Others")]
        [System.ComponentModel.Description("Ruft den Namen der Kennzeichnung für die Anwendung ab.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationKey
        {
            get
            {
                return _ApplicationKey;
            }
            set
            {
                _ApplicationKey = value;
            }
        }

        /// <summary>
        /// Read at each opening, closing and view switch, so a change takes effect at the next of
        /// these.
        /// </summary>
        [System.ComponentModel.Category("Others")]
        [System.ComponentModel.Description("Setzt den Wert, ob bei der Darstellung eine Systemanimation abgespielt wird.")]
        [ExceptionDialogPropertyBrowsable]
        public bool Animate
        {
            get
            {
                return _Animate;
            }
            set
            {
                _Animate = value;
            }
        }

        /// <summary>
        /// Read once in ShowDialog, before the form is shown. The member names match the
        /// SystemSounds properties the switch plays.
        /// </summary>
        [System.ComponentModel.Category("Others")]
        [ExceptionDialogPropertyBrowsable]
        public Sounds Sound
        {
            get
            {
                return _Sound;
            }
            set
            {
                _Sound = value;
            }
        }

        /// <summary>
        /// Writes the checkbox caption directly; the &amp; in the default text marks the mnemonic
        /// letter.
        /// </summary>
        [System.ComponentModel.Category("Others")]
        [System.ComponentModel.Description("Setzt den Text für die Auswahlmöglichkeit eines Neustarts, wenn RestartboxVisible mit True belegt ist.")]
        [ExceptionDialogPropertyBrowsable]
        public string RestartboxText
        {
            get
            {
                return chkAppRestart.Text;
            }
            set
            {
                chkAppRestart.Text = value;
            }
        }

        /// <summary>
        /// Besides showing the checkbox, the value adds the checkbox height plus a gap to the
        /// simple view height in ShowDlgExtended.
        /// </summary>
        [System.ComponentModel.Category("Others")]
        [System.ComponentModel.Description("Setzt den Wert, ob bei der Darstellung eine Auswahlmöglichkeit dargestellt wird, die den Neustart der Anwendung durchführt.")]
        [ExceptionDialogPropertyBrowsable]
        public bool RestartboxVisible
        {
            get
            {
                return _RestartboxVisible;
            }
            set
            {
                _RestartboxVisible = value;
                // Applied at once. The restart box still appears only for unhandled exceptions.
                FormatRestartBox();
            }
        }

        /// <summary>
        /// The new modifier hides Form.Name; both accessors forward to base.Name, so reading either
        /// name gives the same value.
        /// </summary>
        [System.ComponentModel.Description("Ruft den Namen des Steuerelements ab.")]
        [ExceptionDialogPropertyBrowsable]
        public new string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        #endregion

        #region "ApplicationTab-Eigenschaften"
        /// <summary>
        /// Writes the tab page caption directly, with no fallback for blank text.
        /// </summary>
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Reiter Anwendung.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabText
        {
            get
            {
                return tbpApplication.Text;
            }
            set
            {
                tbpApplication.Text = value;
            }
        }

        /// <summary>
        /// Cached or caller-set icon for the Application tab, registered by FillTabMain under
        /// TabMainApplication.
        /// </summary>
        private System.Drawing.Icon _ApplicationTabIcon;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt die Grafik für den Reiter Anwendung.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon ApplicationTabIcon
        {
            get
            {
                if (_ApplicationTabIcon == null)
                {
                    _ApplicationTabIcon = Resources.GetIcon(TabMainIcons.TabMainApplication);
                }
                return _ApplicationTabIcon;
            }
            set
            {
                _ApplicationTabIcon = value;
                if (_ApplicationTabIcon == null)
                {
                    _ApplicationTabIcon = Resources.GetIcon(TabMainIcons.TabMainApplication);
                }
                FillTabMain();
            }
        }

        /// <summary>
        /// Registered in the application image list at the start of FillTabApplication, before the
        /// rows are added.
        /// </summary>
        private System.Drawing.Icon _ApplicationTabPropertyIcon;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt die Grafik für alle Eigenschaften im Reiter Anwendung.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon ApplicationTabPropertyIcon
        {
            get
            {
                if (_ApplicationTabPropertyIcon == null)
                {
                    _ApplicationTabPropertyIcon = Resources.GetIcon(TabApplicationIcons.TabApplicationProperty);
                }
                return _ApplicationTabPropertyIcon;
            }

            set
            {
                _ApplicationTabPropertyIcon = value;
                if (_ApplicationTabPropertyIcon == null)
                {
                    _ApplicationTabPropertyIcon = Resources.GetIcon(TabApplicationIcons.TabApplicationProperty);
                }
            }
        }

        /// <summary>
        /// Caption of the first of the seven rows FillTabApplication adds; the row order is title,
        /// version, startup path, operating system, framework version, machine and user.
        /// </summary>
        private string _ApplicationTabTitle = _APPLICATIONTABTITLE;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Titel.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabTitle
        {
            get
            {
                return _ApplicationTabTitle;
            }
            set
            {
                _ApplicationTabTitle = value;
                if (_ApplicationTabTitle.Trim().Length == 0)
                {
                    _ApplicationTabTitle = _APPLICATIONTABTITLE;
                }
            }
        }

        private string _ApplicationTabVersion = _APPLICATIONTABVERSION;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Version.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabVersion
        {
            get
            {
                return _ApplicationTabVersion;
            }
            set
            {
                _ApplicationTabVersion = value;
                if (_ApplicationTabVersion.Trim().Length == 0)
                {
                    _ApplicationTabVersion = _APPLICATIONTABVERSION;
                }
            }
        }

        /// <summary>
        /// Caption for the startup path row; the value comes from the package's general data.
        /// </summary>
        private string _ApplicationTabStartupPath = _APPLICATIONTABSTARTUPPATH;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Startverzeichnis.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabStartupPath
        {
            get
            {
                return _ApplicationTabStartupPath;
            }
            set
            {
                _ApplicationTabStartupPath = value;
                if (_ApplicationTabStartupPath.Trim().Length == 0)
                {
                    _ApplicationTabStartupPath = _APPLICATIONTABSTARTUPPATH;
                }
            }
        }

        /// <summary>
        /// Caption for the operating system row, filled from General.Operatingsystem.
        /// </summary>
        private string _ApplicationTabOs = _APPLICATIONTABOS;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Betriebssystem.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabOs
        {
            get
            {
                return _ApplicationTabOs;
            }
            set
            {
                _ApplicationTabOs = value;
                if (_ApplicationTabOs.Trim().Length == 0)
                {
                    _ApplicationTabOs = _APPLICATIONTABOS;
                }
            }
        }

        /// <summary>
        /// Caption for the framework version row, filled from General.NetVersion.
        /// </summary>
        private string _ApplicationTabNetVersion = _APPLICATIONTABNETVERSION;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Framework-Version.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabNetVersion
        {
            get
            {
                return _ApplicationTabNetVersion;
            }
            set
            {
                _ApplicationTabNetVersion = value;
                if (_ApplicationTabNetVersion.Trim().Length == 0)
                {
                    _ApplicationTabNetVersion = _APPLICATIONTABNETVERSION;
                }
            }
        }

        /// <summary>
        /// Caption for the machine row, filled from General.Machine.
        /// </summary>
        private string _ApplicationTabMachine = _APPLICATIONTABMACHINE;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Maschine.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabMachine
        {
            get
            {
                return _ApplicationTabMachine;
            }
            set
            {
                _ApplicationTabMachine = value;
                if (_ApplicationTabMachine.Trim().Length == 0)
                {
                    _ApplicationTabMachine = _APPLICATIONTABMACHINE;
                }
            }
        }

        /// <summary>
        /// The default caption is "Benutzer", and the matching value is General.User.
        /// </summary>
        private string _ApplicationTabUsername = _APPLICATIONTABUSERNAME;
        [System.ComponentModel.Category("ApplicationTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Benutzername.")]
        [ExceptionDialogPropertyBrowsable]
        public string ApplicationTabUsername
        {
            get
            {
                return _ApplicationTabUsername;
            }
            set
            {
                _ApplicationTabUsername = value;
                if (_ApplicationTabUsername.Trim().Length == 0)
                {
                    _ApplicationTabUsername = _APPLICATIONTABUSERNAME;
                }
            }
        }

        #endregion

        #region "Titel-Eigenschaften"
        /// <summary>
        /// Writes the bold title label directly; the label shortens long text with an ellipsis.
        /// </summary>
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt den Titel in der Titelbox.")]
        [ExceptionDialogPropertyBrowsable]
        public string TitleText
        {
            get
            {
                return lblTitleText.Text;
            }
            set
            {
                lblTitleText.Text = value;
            }
        }

        /// <summary>
        /// Writes the subtitle label directly. In the simple view ShowDlgExtended writes the label
        /// again with %1% replaced by the More caption.
        /// </summary>
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt den Untertitel in der Titelbox. Der Platzhalter %1% ersetzt mit der Eigenschaft MoreButton.RightText.")]
        [ExceptionDialogPropertyBrowsable]
        public string TitleHandlingText
        {
            get
            {
                return lblSubTitleText.Text;
            }
            set
            {
                lblSubTitleText.Text = value;
            }
        }

        /// <summary>
        /// Used in the title box while the manager reports a live exception, and before any manager
        /// exists.
        /// </summary>
        private System.Drawing.Icon _TitleMessageIcon;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Grafik in der Titelbox.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon TitleMessageIcon
        {
            get
            {
                if (_TitleMessageIcon == null)
                {
                    _TitleMessageIcon = Resources.GetIcon(TitleIcons.TitleBig);
                }
                return _TitleMessageIcon;
            }
            set
            {
                _TitleMessageIcon = value;
                if (_TitleMessageIcon == null)
                {
                    _TitleMessageIcon = Resources.GetIcon(TitleIcons.TitleBig);
                }
                FormatTitle();
            }
        }

        /// <summary>
        /// Form icon for the live state; FormatTitle assigns it to the form's Icon.
        /// </summary>
        private System.Drawing.Icon _TitleFormIcon;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Grafik im Formular.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon TitleFormIcon
        {
            get
            {
                if (_TitleFormIcon == null)
                {
                    _TitleFormIcon = Resources.GetIcon(TitleIcons.TitleSmall);
                }
                return _TitleFormIcon;
            }
            set
            {
                _TitleFormIcon = value;
                if (_TitleFormIcon == null)
                {
                    _TitleFormIcon = Resources.GetIcon(TitleIcons.TitleSmall);
                }
                FormatTitle();
            }
        }

        /// <summary>
        /// Used instead of the message icon whenever the manager's state is anything other than
        /// Live.
        /// </summary>
        private System.Drawing.Icon _TitleMessagePackageIcon;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Grafik in der Titelbox, wenn eine  geladene Ausnahme aktiv ist.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon TitleMessagePackageIcon
        {
            get
            {
                if (_TitleMessagePackageIcon == null)
                {
                    _TitleMessagePackageIcon = Resources.GetIcon(TitleIcons.TitleBigPackage);
                }
                return _TitleMessagePackageIcon;
            }
            set
            {
                _TitleMessagePackageIcon = value;
                if (_TitleMessagePackageIcon == null)
                {
                    _TitleMessagePackageIcon = Resources.GetIcon(TitleIcons.TitleBigPackage);
                }
                FormatTitle();
            }
        }

        /// <summary>
        /// Form icon for the same non-live state.
        /// </summary>
        private System.Drawing.Icon _TitleFormPackageIcon;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Grafik im Formular, wenn eine geladene Ausnahme aktiv ist.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon TitleFormPackageIcon
        {
            get
            {
                if (_TitleFormPackageIcon == null)
                {
                    _TitleFormPackageIcon = Resources.GetIcon(TitleIcons.TitleSmallPackage);
                }
                return _TitleFormPackageIcon;
            }
            set
            {
                _TitleFormPackageIcon = value;
                if (_TitleFormPackageIcon == null)
                {
                    _TitleFormPackageIcon = Resources.GetIcon(TitleIcons.TitleSmallPackage);
                }
                FormatTitle();
            }
        }

        /// <summary>
        /// Starts true. The setter copies the value to ShowIcon after reformatting the title.
        /// </summary>
        private bool _TitleFormIconVisible = true;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Eigenschaft, ob die Grafik im Formular sichtbar ist.")]
        [ExceptionDialogPropertyBrowsable]
        public bool TitleFormIconVisible
        {
            get
            {
                return _TitleFormIconVisible;
            }
            set
            {
                _TitleFormIconVisible = value;
                FormatTitle();
                // The form icon in the title bar follows this setting.
                ShowIcon = _TitleFormIconVisible;
            }
        }

        /// <summary>
        /// The leading space in the default separates the suffix from the error title. For example,
        /// "Fehler" becomes "Fehler (Geladene Ausnahme)".
        /// </summary>
        private string _TitleSuffixPackage = _TITLESUFFIXPACKAGE;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Eigenschaft für den Wert, der im Formular nach dem Formulartitel angezeigt wird, wenn die aktuelle Ausnahme eine geladene Ausnahme ist.")]
        [ExceptionDialogPropertyBrowsable]
        public string TitleSuffixPackage
        {
            get
            {
                return _TitleSuffixPackage;
            }
            set
            {
                _TitleSuffixPackage = value;
                if (_TitleSuffixPackage.Trim().Length == 0)
                {
                    _TitleSuffixPackage = _TITLESUFFIXPACKAGE;
                }
            }
        }

        /// <summary>
        /// Sets the panel's ForeColor; the title labels set no ForeColor of their own, so they take
        /// it from the panel.
        /// </summary>
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die Textfarbe in der Titelbox.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Color TitleForeColor
        {
            get
            {
                return pnlTop.ForeColor;
            }
            set
            {
                pnlTop.ForeColor = value;
            }
        }

        /// <summary>
        /// Both colors start as the system window color, so FormatTitleBox draws no gradient until
        /// one of them changes.
        /// </summary>
        private System.Drawing.Color _TitleBackColorLeft = System.Drawing.SystemColors.Window;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die linke Hintergrundfarbe in der Titelbox.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Color TitleBackColorLeft
        {
            get
            {
                return _TitleBackColorLeft;
            }
            set
            {
                _TitleBackColorLeft = value;
                FormatTitleBox();
            }
        }

        /// <summary>
        /// Right end of the gradient and the background color for the panel area beyond the drawn
        /// bitmap.
        /// </summary>
        private System.Drawing.Color _TitleBackColorRight = System.Drawing.SystemColors.Window;
        [System.ComponentModel.Category("Title")]
        [System.ComponentModel.Description("Setzt die rechte Hintergrundfarbe in der Titelbox.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Color TitleBackColorRight
        {
            get
            {
                return _TitleBackColorRight;
            }
            set
            {
                _TitleBackColorRight = value;
                FormatTitleBox();
            }
        }

        #endregion

        #region "Meldungs-Eigenschaften"
        /// <summary>
        /// Used as the form caption and as the caption of every error message box in this class;
        /// the setter reapplies the form caption through FormatTitle.
        /// </summary>
        private string _DefaultErrorTitle = _DEFAULTERRORTITLE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Der Wert stellt den Text für den Titel einer Meldungsbox zur Verfügung, um Meldungen darzustellen.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultErrorTitle
        {
            get
            {
                return _DefaultErrorTitle;
            }
            set
            {
                _DefaultErrorTitle = value;
                if (_DefaultErrorTitle.Trim().Length == 0)
                {
                    _DefaultErrorTitle = _DEFAULTERRORTITLE;
                }
                FormatTitle();
            }
        }

        /// <summary>
        /// The %1% placeholder is replaced with the error text of a failed load, save, delete or
        /// list insert. The unreplaced text is also handed to the saved list with each package row.
        /// </summary>
        private string _DefaultInternalErrorMessage = _DEFAULTINTERNALERRORMESSAGE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Der Wert stellt den Text für die Meldung einer Meldungsbox zur Verfügung, um interne Meldungen darzustellen.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultInternalErrorMessage
        {
            get
            {
                return _DefaultInternalErrorMessage;
            }
            set
            {
                _DefaultInternalErrorMessage = value;
                if (_DefaultInternalErrorMessage.Trim().Length == 0)
                {
                    _DefaultInternalErrorMessage = _DEFAULTINTERNALERRORMESSAGE;
                }
            }
        }

        /// <summary>
        /// Shown in the text box when there is no current exception, and also passed to the
        /// PackageManager constructor.
        /// </summary>
        private string _DefaultExceptionMessage = _DEFAULTEXCEPTIONMESSAGE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Dieser Wert stellt den Text für das Standardtextfeld zur Verfügung, wenn für die Ausnahme keine Meldung vom System zur Verfügung gestellt wird.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultExceptionMessage
        {
            get
            {
                return _DefaultExceptionMessage;
            }
            set
            {
                _DefaultExceptionMessage = value;
                if (_DefaultExceptionMessage.Trim().Length == 0)
                {
                    _DefaultExceptionMessage = _DEFAULTEXCEPTIONMESSAGE;
                }
            }
        }

        /// <summary>
        /// StartProcess fills %1% with the file name; the clipboard and editor export fill it with
        /// an empty string.
        /// </summary>
        private string _DefaultProcessCantStartMessage = _DEFAULTPROCESSCANTSTARTMESSAGE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Dieser Wert stellt den Text zur Verfügung, wenn der intern gestartete Vorgang fehlschlägt. Der Platzhalter %1% ersetzt den Prozess und %2% den originalen Fehlertext.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultProcessCantStartMessage
        {
            get
            {
                return _DefaultProcessCantStartMessage;
            }
            set
            {
                _DefaultProcessCantStartMessage = value;
                if (_DefaultProcessCantStartMessage.Trim().Length == 0)
                {
                    _DefaultProcessCantStartMessage = _DEFAULTPROCESSCANTSTARTMESSAGE;
                }
            }
        }

        /// <summary>
        /// Passed to the PackageManager constructor in ShowDialog; the dialog itself does not show
        /// it directly.
        /// </summary>
        private string _DefaultPermissionDeniedMessage = _DEFAULTPERMISSIONDENIEDMESSAGE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Dieser Wert stellt den Text zur Verfügung gestellt, wenn die Abfrage für eine Eigenschaft aufgrund der Verweigerung von Sicherheit nicht ermittelt oder ausgeführt werden konnte.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultPermissionDeniedMessage
        {
            get
            {
                return _DefaultPermissionDeniedMessage;
            }
            set
            {
                _DefaultPermissionDeniedMessage = value;
                if (_DefaultPermissionDeniedMessage.Trim().Length == 0)
                {
                    _DefaultPermissionDeniedMessage = _DEFAULTPERMISSIONDENIEDMESSAGE;
                }
            }
        }

        /// <summary>
        /// Also passed only to the PackageManager constructor.
        /// </summary>
        private string _DefaultGeneralDeniedMessage = _DEFAULTGENERALDENIEDMESSAGE;
        [System.ComponentModel.Category("Messages")]
        [System.ComponentModel.Description("Dieser Text stellt den Text zur Verfügung gestellt, wenn die Abfrage für eine Eigenschaft aufgrund allgemeiner Fehler nicht ermittelt oder ausgeführt werden konnte.")]
        [ExceptionDialogPropertyBrowsable]
        public string DefaultGeneralDeniedMessage
        {
            get
            {
                return _DefaultGeneralDeniedMessage;
            }
            set
            {
                _DefaultGeneralDeniedMessage = value;
                if (_DefaultGeneralDeniedMessage.Trim().Length == 0)
                {
                    _DefaultGeneralDeniedMessage = _DEFAULTGENERALDENIEDMESSAGE;
                }
            }
        }

        #endregion

        #region "Menü-Eigenschaften"
        /// <summary>
        /// Writes the menu entry text directly, with no fallback for blank text.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Clipboard.")]
        [ExceptionDialogPropertyBrowsable]
        public string ClipboardText
        {
            get
            {
                return mnuExportClipboard.Text;
            }
            set
            {
                mnuExportClipboard.Text = value;
            }
        }

        /// <summary>
        /// Applied to the menu entry by the setter and again by FormatExportMenu whenever the menu
        /// is prepared.
        /// </summary>
        private System.Drawing.Icon _ClipboardIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Clipboard.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon ClipboardIcon
        {
            get
            {
                if (_ClipboardIcon == null)
                {
                    _ClipboardIcon = Resources.GetIcon(MenuExportIcons.MenuExportClipboard);
                }
                return _ClipboardIcon;
            }
            set
            {
                _ClipboardIcon = value;
                if (_ClipboardIcon == null)
                {
                    _ClipboardIcon = Resources.GetIcon(MenuExportIcons.MenuExportClipboard);
                }
                // The menu image is updated at once. FormatExportMenu applies it again each time
                // the menu opens.
                mnuExportClipboard.Image = _ClipboardIcon.ToBitmap();
            }
        }

        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Editor.")]
        [ExceptionDialogPropertyBrowsable]
        public string EditorText
        {
            get
            {
                return mnuExportEditor.Text;
            }
            set
            {
                mnuExportEditor.Text = value;
            }
        }

        private System.Drawing.Icon _EditorIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Editor.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon EditorIcon
        {
            get
            {
                if (_EditorIcon == null)
                {
                    _EditorIcon = Resources.GetIcon(MenuExportIcons.MenuExportEditor);
                }
                return _EditorIcon;
            }
            set
            {
                _EditorIcon = value;
                if (_EditorIcon == null)
                {
                    _EditorIcon = Resources.GetIcon(MenuExportIcons.MenuExportEditor);
                }
                mnuExportEditor.Image = _EditorIcon.ToBitmap();
            }
        }

        /// <summary>
        /// Caption of the submenu that holds load, save, view and delete.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageText
        {
            get
            {
                return mnuExportPackage.Text;
            }
            set
            {
                mnuExportPackage.Text = value;
            }
        }

        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package speichern.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageSaveText
        {
            get
            {
                return mnuExportPackageSave.Text;
            }
            set
            {
                mnuExportPackageSave.Text = value;
            }
        }

        private System.Drawing.Icon _PackageSaveIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Package speichern.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon PackageSaveIcon
        {
            get
            {
                if (_PackageSaveIcon == null)
                {
                    _PackageSaveIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageSave);
                }
                return _PackageSaveIcon;
            }
            set
            {
                _PackageSaveIcon = value;
                if (_PackageSaveIcon == null)
                {
                    _PackageSaveIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageSave);
                }
                mnuExportPackageSave.Image = _PackageSaveIcon.ToBitmap();
            }
        }

        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package laden.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageLoadText
        {
            get
            {
                return mnuExportPackageLoad.Text;
            }
            set
            {
                mnuExportPackageLoad.Text = value;
            }
        }

        private System.Drawing.Icon _PackageLoadIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Package laden.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon PackageLoadIcon
        {
            get
            {
                if (_PackageLoadIcon == null)
                {
                    _PackageLoadIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageLoad);
                }
                return _PackageLoadIcon;
            }
            set
            {
                _PackageLoadIcon = value;
                if (_PackageLoadIcon == null)
                {
                    _PackageLoadIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageLoad);
                }
                mnuExportPackageLoad.Image = _PackageLoadIcon.ToBitmap();
            }
        }

        /// <summary>
        /// Caption used while the saved tab is hidden, that is, while the view entry is unchecked.
        /// </summary>
        private string _PackageViewText = _PACKAGEVIEWTEXT;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package anzeigen.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageViewText
        {
            get
            {
                return _PackageViewText;
            }
            set
            {
                _PackageViewText = value;
                if (_PackageViewText.Trim().Length == 0)
                {
                    _PackageViewText = _PACKAGEVIEWTEXT;
                }
                // Only the caption that matches the current state is shown on the menu item. The
                // other one is stored for the next toggle.
                if (!mnuExportPackageView.Checked)
                {
                    mnuExportPackageView.Text = _PackageViewText;
                }
            }
        }

        /// <summary>
        /// Caption used while the saved tab is shown. The designer starts the entry checked with
        /// this text.
        /// </summary>
        private string _PackageHideText = _PACKAGEHIDETEXT;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package verbergen.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageHideText
        {
            get
            {
                return _PackageHideText;
            }
            set
            {
                _PackageHideText = value;
                if (_PackageHideText.Trim().Length == 0)
                {
                    _PackageHideText = _PACKAGEHIDETEXT;
                }
                if (mnuExportPackageView.Checked)
                {
                    mnuExportPackageView.Text = _PackageHideText;
                }
            }
        }

        /// <summary>
        /// One icon serves both the view and the hide state of the same entry.
        /// </summary>
        private System.Drawing.Icon _PackageViewIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Package anzeigen/verbergen.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon PackageViewIcon
        {
            get
            {
                if (_PackageViewIcon == null)
                {
                    _PackageViewIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageView);
                }
                return _PackageViewIcon;
            }
            set
            {
                _PackageViewIcon = value;
                if (_PackageViewIcon == null)
                {
                    _PackageViewIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageView);
                }
                mnuExportPackageView.Image = _PackageViewIcon.ToBitmap();
            }
        }

        /// <summary>
        /// Writes the menu entry text directly.
        /// </summary>
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Menüeintrag Package löschen.")]
        [ExceptionDialogPropertyBrowsable]
        public string PackageDeleteText
        {
            get
            {
                return mnuExportPackageDelete.Text;
            }
            set
            {
                mnuExportPackageDelete.Text = value;
            }
        }

        /// <summary>
        /// Applied to the entry at once and again by FormatExportMenu.
        /// </summary>
        private System.Drawing.Icon _PackageDeleteIcon;
        [System.ComponentModel.Category("Menu")]
        [System.ComponentModel.Description("Setzt die Grafik für den Menüeintrag Package löschen.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon PackageDeleteIcon
        {
            get
            {
                if (_PackageDeleteIcon == null)
                {
                    _PackageDeleteIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageDelete);
                }
                return _PackageDeleteIcon;
            }
            set
            {
                _PackageDeleteIcon = value;
                if (_PackageDeleteIcon == null)
                {
                    _PackageDeleteIcon = Resources.GetIcon(MenuExportIcons.MenuExportPackageDelete);
                }
                mnuExportPackageDelete.Image = _PackageDeleteIcon.ToBitmap();
            }
        }

        #endregion

        #region "AssembliesTab-Eigenschaften"
        /// <summary>
        /// Writes the tab caption directly; the text is also passed to GetAsText.
        /// </summary>
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Beschriftung für den Reiter Geladene Dateien.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabText
        {
            get
            {
                return tbpAssemblies.Text;
            }
            set
            {
                tbpAssemblies.Text = value;
            }
        }

        /// <summary>
        /// Registered by FillTabMain under TabMainAssemblies.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für den Reiter Geladene Dateien.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabIcon
        {
            get
            {
                if (_AssembliesTabIcon == null)
                {
                    _AssembliesTabIcon = Resources.GetIcon(TabMainIcons.TabMainAssemblies);
                }
                return _AssembliesTabIcon;
            }
            set
            {
                _AssembliesTabIcon = value;
                if (_AssembliesTabIcon == null)
                {
                    _AssembliesTabIcon = Resources.GetIcon(TabMainIcons.TabMainAssemblies);
                }
                FillTabMain();
            }
        }

        /// <summary>
        /// Registered under TabAssembliesNo in FillAssembliesTab before the tree is rebuilt.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabNoIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für Eigenschaften, wenn der Wert der Eigenschaft False ist.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabNoIcon
        {
            get
            {
                if (_AssembliesTabNoIcon == null)
                {
                    _AssembliesTabNoIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesNo);
                }
                return _AssembliesTabNoIcon;
            }
            set
            {
                _AssembliesTabNoIcon = value;
                if (_AssembliesTabNoIcon == null)
                {
                    _AssembliesTabNoIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesNo);
                }
            }
        }

        /// <summary>
        /// Returned by GetBooleanString for a false value, for example a load-from-cache flag that
        /// is false.
        /// </summary>
        private string _AssembliesTabNoText = _ASSEMBLIESTABNOTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für Eigenschaften, wenn der Wert der Eigenschaft False ist.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabNoText
        {
            get
            {
                return _AssembliesTabNoText;
            }
            set
            {
                _AssembliesTabNoText = value;
                if (_AssembliesTabNoText.Trim().Length == 0)
                {
                    _AssembliesTabNoText = _ASSEMBLIESTABNOTEXT;
                }
            }
        }

        private System.Drawing.Icon _AssembliesTabYesIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für Eigenschaften, wenn der Wert der Eigenschaft True ist.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabYesIcon
        {
            get
            {
                if (_AssembliesTabYesIcon == null)
                {
                    _AssembliesTabYesIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesYes);
                }
                return _AssembliesTabYesIcon;
            }
            set
            {
                _AssembliesTabYesIcon = value;
                if (_AssembliesTabYesIcon == null)
                {
                    _AssembliesTabYesIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesYes);
                }
            }
        }

        /// <summary>
        /// Returned by GetBooleanString for a true value.
        /// </summary>
        private string _AssembliesTabYesText = _ASSEMBLIESTABYESTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für Eigenschaften, wenn der Wert der Eigenschaft True ist.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabYesText
        {
            get
            {
                return _AssembliesTabYesText;
            }
            set
            {
                _AssembliesTabYesText = value;
                if (_AssembliesTabYesText.Trim().Length == 0)
                {
                    _AssembliesTabYesText = _ASSEMBLIESTABYESTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of each top-level file node in the assemblies tree.
        /// </summary>
        private string _AssembliesTabAssemblyText = _ASSEMBLIESTABASSEMBLYTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Assembly.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabAssemblyText
        {
            get
            {
                return _AssembliesTabAssemblyText;
            }
            set
            {
                _AssembliesTabAssemblyText = value;
                if (_AssembliesTabAssemblyText.Trim().Length == 0)
                {
                    _AssembliesTabAssemblyText = _ASSEMBLIESTABASSEMBLYTEXT;
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesAttribute, for the file attribute group.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabAttributeIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Dateiattribute.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabAttributeIcon
        {
            get
            {
                if (_AssembliesTabAttributeIcon == null)
                {
                    _AssembliesTabAttributeIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesAttribute);
                }
                return _AssembliesTabAttributeIcon;
            }
            set
            {
                _AssembliesTabAttributeIcon = value;
                if (_AssembliesTabAttributeIcon == null)
                {
                    _AssembliesTabAttributeIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesAttribute);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesImage, for the runtime image version.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabImageIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Image.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabImageIcon
        {
            get
            {
                if (_AssembliesTabImageIcon == null)
                {
                    _AssembliesTabImageIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesImage);
                }
                return _AssembliesTabImageIcon;
            }
            set
            {
                _AssembliesTabImageIcon = value;
                if (_AssembliesTabImageIcon == null)
                {
                    _AssembliesTabImageIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesImage);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesFile, for the top-level file nodes.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabFileIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Datei.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabFileIcon
        {
            get
            {
                if (_AssembliesTabFileIcon == null)
                {
                    _AssembliesTabFileIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesFile);
                }
                return _AssembliesTabFileIcon;
            }
            set
            {
                _AssembliesTabFileIcon = value;
                if (_AssembliesTabFileIcon == null)
                {
                    _AssembliesTabFileIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesFile);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesLocation, for the load location.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabLocationIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Ladeort.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabLocationIcon
        {
            get
            {
                if (_AssembliesTabLocationIcon == null)
                {
                    _AssembliesTabLocationIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesLocation);
                }
                return _AssembliesTabLocationIcon;
            }
            set
            {
                _AssembliesTabLocationIcon = value;
                if (_AssembliesTabLocationIcon == null)
                {
                    _AssembliesTabLocationIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesLocation);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesCodebase, for the codebase.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabCodebaseIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Codebasis.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabCodebaseIcon
        {
            get
            {
                if (_AssembliesTabCodebaseIcon == null)
                {
                    _AssembliesTabCodebaseIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesCodebase);
                }
                return _AssembliesTabCodebaseIcon;
            }
            set
            {
                _AssembliesTabCodebaseIcon = value;
                if (_AssembliesTabCodebaseIcon == null)
                {
                    _AssembliesTabCodebaseIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesCodebase);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesName in FillAssembliesTab.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabNameIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft Name.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabNameIcon
        {
            get
            {
                if (_AssembliesTabNameIcon == null)
                {
                    _AssembliesTabNameIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesName);
                }
                return _AssembliesTabNameIcon;
            }
            set
            {
                _AssembliesTabNameIcon = value;
                if (_AssembliesTabNameIcon == null)
                {
                    _AssembliesTabNameIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesName);
                }
            }
        }

        /// <summary>
        /// Icon registered under TabAssembliesCache, for the global cache flag.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabCacheIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik für die Eigenschaft globaler Cache.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabCacheIcon
        {
            get
            {
                if (_AssembliesTabCacheIcon == null)
                {
                    _AssembliesTabCacheIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesCache);
                }
                return _AssembliesTabCacheIcon;
            }
            set
            {
                _AssembliesTabCacheIcon = value;
                if (_AssembliesTabCacheIcon == null)
                {
                    _AssembliesTabCacheIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesCache);
                }
            }
        }

        /// <summary>
        /// Caption of the group node that holds the five attribute flags: hidden, read-only,
        /// archive, compressed and encrypted.
        /// </summary>
        private string _AssembliesTabFileattributeText = _ASSEMBLIESTABFILEATTRIBUTETEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabFileattributeText
        {
            get
            {
                return _AssembliesTabFileattributeText;
            }
            set
            {
                _AssembliesTabFileattributeText = value;
                if (_AssembliesTabFileattributeText.Trim().Length == 0)
                {
                    _AssembliesTabFileattributeText = _ASSEMBLIESTABFILEATTRIBUTETEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the archive flag node under the attribute group.
        /// </summary>
        private string _AssembliesTabArchiveText = _ASSEMBLIESTABARCHIVETEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute-archiviert.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabArchiveText
        {
            get
            {
                return _AssembliesTabArchiveText;
            }
            set
            {
                _AssembliesTabArchiveText = value;
                if (_AssembliesTabArchiveText.Trim().Length == 0)
                {
                    _AssembliesTabArchiveText = _ASSEMBLIESTABARCHIVETEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the compressed flag node.
        /// </summary>
        private string _AssembliesTabCompressText = _ASSEMBLIESTABCOMPRESSTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute-komprimiert.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabCompressText
        {
            get
            {
                return _AssembliesTabCompressText;
            }
            set
            {
                _AssembliesTabCompressText = value;
                if (_AssembliesTabCompressText.Trim().Length == 0)
                {
                    _AssembliesTabCompressText = _ASSEMBLIESTABCOMPRESSTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the encrypted flag node.
        /// </summary>
        private string _AssembliesTabEncryptText = _ASSEMBLIESTABENCRYPTTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute-verschlüsselt.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabEncryptText
        {
            get
            {
                return _AssembliesTabEncryptText;
            }
            set
            {
                _AssembliesTabEncryptText = value;
                if (_AssembliesTabEncryptText.Trim().Length == 0)
                {
                    _AssembliesTabEncryptText = _ASSEMBLIESTABENCRYPTTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the hidden flag node, the first of the five in the group.
        /// </summary>
        private string _AssembliesTabHiddenText = _ASSEMBLIESTABHIDDENTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute-versteckt.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabHiddenText
        {
            get
            {
                return _AssembliesTabHiddenText;
            }
            set
            {
                _AssembliesTabHiddenText = value;
                if (_AssembliesTabHiddenText.Trim().Length == 0)
                {
                    _AssembliesTabHiddenText = _ASSEMBLIESTABHIDDENTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the read-only flag node.
        /// </summary>
        private string _AssembliesTabReadonlyText = _ASSEMBLIESTABREADONLYTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Dateiattribute-schreibgeschützt.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabReadonlyText
        {
            get
            {
                return _AssembliesTabReadonlyText;
            }
            set
            {
                _AssembliesTabReadonlyText = value;
                if (_AssembliesTabReadonlyText.Trim().Length == 0)
                {
                    _AssembliesTabReadonlyText = _ASSEMBLIESTABREADONLYTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the full name node, the first child of each file node.
        /// </summary>
        private string _AssembliesTabFullnameText = _ASSEMBLIESTABFULLNAMETEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Voller Dateiname.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabFullnameText
        {
            get
            {
                return _AssembliesTabFullnameText;
            }
            set
            {
                _AssembliesTabFullnameText = value;
                if (_AssembliesTabFullnameText.Trim().Length == 0)
                {
                    _AssembliesTabFullnameText = _ASSEMBLIESTABFULLNAMETEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the codebase node.
        /// </summary>
        private string _AssembliesTabCodebaseText = _ASSEMBLIESTABCODEBASETEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Codebasis.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabCodebaseText
        {
            get
            {
                return _AssembliesTabCodebaseText;
            }
            set
            {
                _AssembliesTabCodebaseText = value;
                if (_AssembliesTabCodebaseText.Trim().Length == 0)
                {
                    _AssembliesTabCodebaseText = _ASSEMBLIESTABCODEBASETEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the load location node.
        /// </summary>
        private string _AssembliesTabLocationText = _ASSEMBLIESTABLOCATIONTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Ladeort.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabLocationText
        {
            get
            {
                return _AssembliesTabLocationText;
            }
            set
            {
                _AssembliesTabLocationText = value;
                if (_AssembliesTabLocationText.Trim().Length == 0)
                {
                    _AssembliesTabLocationText = _ASSEMBLIESTABLOCATIONTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the runtime image version node.
        /// </summary>
        private string _AssembliesTabImageversionText = _ASSEMBLIESTABIMAGEVERSIONTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft Laufzeitversion Image.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabImageversionText
        {
            get
            {
                return _AssembliesTabImageversionText;
            }
            set
            {
                _AssembliesTabImageversionText = value;
                if (_AssembliesTabImageversionText.Trim().Length == 0)
                {
                    _AssembliesTabImageversionText = _ASSEMBLIESTABIMAGEVERSIONTEXT;
                }
            }
        }

        /// <summary>
        /// Caption of the global cache node, whose value is the yes or no text.
        /// </summary>
        private string _AssembliesTabLoadfromcacheText = _ASSEMBLIESTABLOADFROMCACHETEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text für die Eigenschaft globaler Cache.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabLoadfromcacheText
        {
            get
            {
                return _AssembliesTabLoadfromcacheText;
            }
            set
            {
                _AssembliesTabLoadfromcacheText = value;
                if (_AssembliesTabLoadfromcacheText.Trim().Length == 0)
                {
                    _AssembliesTabLoadfromcacheText = _ASSEMBLIESTABLOADFROMCACHETEXT;
                }
            }
        }

        /// <summary>
        /// Icon for the nodes of assemblies whose name starts with a null character.
        /// </summary>
        private System.Drawing.Icon _AssembliesTabExceptionIcon;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt die Grafik, wenn eine Ausnahme beim Abrufen von Informationen aufgetreten ist.")]
        [ExceptionDialogPropertyBrowsable]
        public System.Drawing.Icon AssembliesTabExceptionIcon
        {
            get
            {
                if (_AssembliesTabExceptionIcon == null)
                {
                    _AssembliesTabExceptionIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesException);
                }
                return _AssembliesTabExceptionIcon;
            }
            set
            {
                _AssembliesTabExceptionIcon = value;
                if (_AssembliesTabExceptionIcon == null)
                {
                    _AssembliesTabExceptionIcon = Resources.GetIcon(TabAssembliesIcons.TabAssembliesException);
                }
            }
        }

        /// <summary>
        /// Caption of those error nodes; the node also receives the assembly name.
        /// </summary>
        private string _AssembliesTabExceptionText = _ASSEMBLIESTABEXCEPTIONTEXT;
        [System.ComponentModel.Category("AssembliesTab")]
        [System.ComponentModel.Description("Setzt den Text, wenn eine Ausnahme beim Abrufen von Informationen aufgetreten ist.")]
        [ExceptionDialogPropertyBrowsable]
        public string AssembliesTabExceptionText
        {
            get
            {
                return _AssembliesTabExceptionText;
            }
            set
            {
                _AssembliesTabExceptionText = value;
                if (_AssembliesTabExceptionText.Trim().Length == 0)
                {
                    _AssembliesTabExceptionText = _ASSEMBLIESTABEXCEPTIONTEXT;
                }
            }
        }

        #endregion

        #region "Buttons-Eigenschatften"
        /// <summary>
        /// There is no setter: callers change the definition's own properties.
        /// DesignerSerializationVisibility.Content makes the designer write those inner properties
        /// instead of the object reference.
        /// </summary>
        private TextButtonDefinition _OkButton;
        [ExceptionDialogPropertyBrowsable]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TextButtonDefinition OkButton
        {
            get
            {
                if (_OkButton == null)
                {
                    // The definition is created on first access, with the default text and
                    // Keys.None. Any later change to it reformats the real button.
                    _OkButton = new TextButtonDefinition(_OKBUTTONTEXT, _OKBUTTONKEY);
                    _OkButton.PropertyChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                        FormatOkButton();
                    });
                }
                return _OkButton;
            }
        }

        /// <summary>
        /// Created with the help text, Keys.None and visible false, so the help button stays hidden
        /// until the definition is made visible.
        /// </summary>
        private VisibleButtonDefinition _HelpButton;
        [ExceptionDialogPropertyBrowsable]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VisibleButtonDefinition HelpButton
        {
            get
            {
                if (_HelpButton == null)
                {
                    _HelpButton = new VisibleButtonDefinition(_HELPBUTTONTEXT, _HELPBUTTONKEY, false);
                    _HelpButton.PropertyChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                        FormatHelpButton();
                    });
                }
                return _HelpButton;
            }
        }

        /// <summary>
        /// Also starts hidden; when shown, its click launches a debugger.
        /// </summary>
        private VisibleButtonDefinition _DebugButton;
        [ExceptionDialogPropertyBrowsable]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VisibleButtonDefinition DebugButton
        {
            get
            {
                if (_DebugButton == null)
                {
                    _DebugButton = new VisibleButtonDefinition(_DEBUGBUTTONTEXT, _DEBUGBUTTONKEY, false);
                    _DebugButton.PropertyChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                        FormatDebugButton();
                    });
                }
                return _DebugButton;
            }
        }

        /// <summary>
        /// Each change to the definition reformats the export button through FormatExportButton.
        /// </summary>
        private IconButtonDefinition _ExportButton;
        [ExceptionDialogPropertyBrowsable]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IconButtonDefinition ExportButton
        {
            get
            {
                if (_ExportButton == null)
                {
                    // The export button shows a downward arrow, because it opens a menu.
                    _ExportButton = new IconButtonDefinition(_EXPORTBUTTONTEXT, _EXPORTBUTTONKEY, Resources.GetIcon(ButtonIcons.ButtonDown));
                    _ExportButton.PropertyChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                        FormatExportButton();
                    });
                }
                return _ExportButton;
            }
        }

        /// <summary>
        /// Each change reformats the More button; its Key is also compared in OnKeyUp.
        /// </summary>
        private DirectionButtonDefinition _MoreButton;
        [ExceptionDialogPropertyBrowsable]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DirectionButtonDefinition MoreButton
        {
            get
            {
                if (_MoreButton == null)
                {
                    // Two texts and two icons: the right-hand pair is shown in the simple view,
                    // the left-hand pair in the extended view.
                    _MoreButton = new DirectionButtonDefinition(_MOREBUTTONRIGHTTEXT, _MOREBUTTONLEFTTEXT, Resources.GetIcon(ButtonIcons.ButtonRight), Resources.GetIcon(ButtonIcons.ButtonLeft), _MOREBUTTONKEY);
                    _MoreButton.PropertyChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                        FormatMoreButton();
                    });
                }
                return _MoreButton;
            }
        }
        #endregion

        #region "Öffentlich"
        /// <summary>
        /// Only builds the controls. No PackageManager exists until ShowDialog(exception, ...)
        /// runs, which is why FormatTitle and FillTabSaved check it for null.
        /// </summary>
        public ExceptionDialog()
        {
            InitializeComponent();
        }

        //Form überschreibt den Löschvorgang der Komponentenliste.
        protected override void Dispose(bool disposing)
        {
            // components holds the export context menu, which was created with this container in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Für den Windows-Formular-Designer ist die folgende Prozedur erforderlich.
        // Sie kann mit dem Windows-Formular-Designer modifiziert werden.  Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionDialog));
            txtErrorText = new System.Windows.Forms.TextBox();
            lblTitleText = new System.Windows.Forms.Label();
            imgTitleBig = new System.Windows.Forms.PictureBox();
            lblSubTitleText = new System.Windows.Forms.Label();
            cmdMoreButton = new System.Windows.Forms.Button();
            chkAppRestart = new System.Windows.Forms.CheckBox();
            cmdHelpButton = new System.Windows.Forms.Button();
            cmdDebugButton = new System.Windows.Forms.Button();
            cmdExportButton = new System.Windows.Forms.Button();
            mnuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            mnuExportClipboard = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportEditor = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportPackage = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportPackageLoad = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportPackageSave = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportPackageView = new System.Windows.Forms.ToolStripMenuItem();
            mnuExportPackageDelete = new System.Windows.Forms.ToolStripMenuItem();
            pnlTop = new System.Windows.Forms.TableLayoutPanel();
            pnlBottom = new System.Windows.Forms.TableLayoutPanel();
            cmdOkButton = new System.Windows.Forms.Button();
            pnlTabs = new System.Windows.Forms.Panel();
            tbcMain = new TabMainControl();
            tbpGeneral = new System.Windows.Forms.TabPage();
            pnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            lsvGeneralProperties = new TabGeneralPropertyListView();
            clhGeneralDescription = new System.Windows.Forms.ColumnHeader();
            clhGeneralValue = new System.Windows.Forms.ColumnHeader();
            lblStack = new System.Windows.Forms.Label();
            lblProperties = new System.Windows.Forms.Label();
            tvwGeneral = new TabGeneralTreeView();
            lblExceptions = new System.Windows.Forms.Label();
            lsvGeneralStack = new TabGeneralStackListView();
            clhStackDescription = new System.Windows.Forms.ColumnHeader();
            tbpApplication = new System.Windows.Forms.TabPage();
            lsvApplication = new TabApplicationListView();
            clhApplicationDescription = new System.Windows.Forms.ColumnHeader();
            clhApplicationValue = new System.Windows.Forms.ColumnHeader();
            tbpAssemblies = new System.Windows.Forms.TabPage();
            trvAssemblies = new TabAssembliesTreeView();
            tbpSaved = new System.Windows.Forms.TabPage();
            lsvSaved = new TabSavedListView();
            clhSavedDate = new System.Windows.Forms.ColumnHeader();
            clhSavedDescription = new System.Windows.Forms.ColumnHeader();
            pnlText = new System.Windows.Forms.Panel();
            lnBottom = new Line();
            lnTop = new Line();
            ((System.ComponentModel.ISupportInitialize)imgTitleBig).BeginInit();
            mnuExport.SuspendLayout();
            pnlTop.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlTabs.SuspendLayout();
            tbcMain.SuspendLayout();
            tbpGeneral.SuspendLayout();
            pnlGeneral.SuspendLayout();
            tbpApplication.SuspendLayout();
            tbpAssemblies.SuspendLayout();
            tbpSaved.SuspendLayout();
            pnlText.SuspendLayout();
            SuspendLayout();
            // 
            // txtErrorText
            // 
            txtErrorText.BackColor = System.Drawing.SystemColors.Control;
            txtErrorText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtErrorText.Dock = System.Windows.Forms.DockStyle.Fill;
            txtErrorText.Location = new System.Drawing.Point(5, 5);
            txtErrorText.Margin = new System.Windows.Forms.Padding(5);
            txtErrorText.Multiline = true;
            txtErrorText.Name = "txtErrorText";
            txtErrorText.ReadOnly = true;
            txtErrorText.Size = new System.Drawing.Size(652, 90);
            txtErrorText.TabIndex = 0;
            txtErrorText.TabStop = false;
            txtErrorText.Text = "###";
            // 
            // lblTitleText
            // 
            lblTitleText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitleText.AutoEllipsis = true;
            lblTitleText.BackColor = System.Drawing.Color.Transparent;
            lblTitleText.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitleText.Location = new System.Drawing.Point(53, 0);
            lblTitleText.Name = "lblTitleText";
            lblTitleText.Size = new System.Drawing.Size(606, 25);
            lblTitleText.TabIndex = 0;
            lblTitleText.Text = "In der Anwendung ist ein Fehler aufgetreten.";
            lblTitleText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imgTitleBig
            // 
            imgTitleBig.BackColor = System.Drawing.Color.Transparent;
            imgTitleBig.Dock = System.Windows.Forms.DockStyle.Fill;
            imgTitleBig.Image = (System.Drawing.Image)resources.GetObject("imgTitleBig.Image");
            imgTitleBig.Location = new System.Drawing.Point(3, 3);
            imgTitleBig.Name = "imgTitleBig";
            pnlTop.SetRowSpan(imgTitleBig, 2);
            imgTitleBig.Size = new System.Drawing.Size(44, 44);
            imgTitleBig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgTitleBig.TabIndex = 1;
            imgTitleBig.TabStop = false;
            // 
            // lblSubTitleText
            // 
            lblSubTitleText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblSubTitleText.AutoEllipsis = true;
            lblSubTitleText.BackColor = System.Drawing.Color.Transparent;
            lblSubTitleText.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSubTitleText.Location = new System.Drawing.Point(53, 25);
            lblSubTitleText.Name = "lblSubTitleText";
            lblSubTitleText.Size = new System.Drawing.Size(606, 25);
            lblSubTitleText.TabIndex = 2;
            lblSubTitleText.Text = "Wählen Sie \"%1%\", um sich detailierte Informationen anzeigen zu lassen.";
            // 
            // cmdMoreButton
            // 
            cmdMoreButton.BackColor = System.Drawing.SystemColors.Control;
            cmdMoreButton.Cursor = System.Windows.Forms.Cursors.Default;
            cmdMoreButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdMoreButton.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdMoreButton.Location = new System.Drawing.Point(3, 3);
            cmdMoreButton.Name = "cmdMoreButton";
            cmdMoreButton.Size = new System.Drawing.Size(104, 25);
            cmdMoreButton.TabIndex = 3;
            cmdMoreButton.Text = _MOREBUTTONLEFTTEXT;
            cmdMoreButton.UseVisualStyleBackColor = true;
            cmdMoreButton.Click += new System.EventHandler(cmdExtended_Click);
            // 
            // chkAppRestart
            // 
            chkAppRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            chkAppRestart.AutoSize = true;
            chkAppRestart.Location = new System.Drawing.Point(519, 3);
            chkAppRestart.Name = "chkAppRestart";
            chkAppRestart.Size = new System.Drawing.Size(142, 17);
            chkAppRestart.TabIndex = 5;
            chkAppRestart.Text = "Anwendung neu &starten";
            // 
            // cmdHelpButton
            // 
            cmdHelpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdHelpButton.Location = new System.Drawing.Point(445, 3);
            cmdHelpButton.Name = "cmdHelpButton";
            cmdHelpButton.Size = new System.Drawing.Size(104, 25);
            cmdHelpButton.TabIndex = 6;
            cmdHelpButton.Text = _HELPBUTTONTEXT;
            cmdHelpButton.Click += new System.EventHandler(cmdHelp_Click);
            // 
            // cmdDebugButton
            // 
            cmdDebugButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdDebugButton.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdDebugButton.Location = new System.Drawing.Point(223, 3);
            cmdDebugButton.Name = "cmdDebugButton";
            cmdDebugButton.Size = new System.Drawing.Size(104, 25);
            cmdDebugButton.TabIndex = 5;
            cmdDebugButton.Text = _DEBUGBUTTONTEXT;
            cmdDebugButton.Click += new System.EventHandler(cmdDebug_Click);
            // 
            // cmdExportButton
            // 
            cmdExportButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdExportButton.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdExportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdExportButton.Location = new System.Drawing.Point(113, 3);
            cmdExportButton.Name = "cmdExportButton";
            cmdExportButton.Size = new System.Drawing.Size(104, 25);
            cmdExportButton.TabIndex = 4;
            cmdExportButton.Text = _EXPORTBUTTONTEXT;
            cmdExportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            cmdExportButton.Click += new System.EventHandler(cmdExport_Click);
            // 
            // mnuExport
            // 
            mnuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuExportClipboard, mnuExportEditor, mnuExportPackage });
            mnuExport.Name = "mnuExport";
            mnuExport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            mnuExport.Size = new System.Drawing.Size(162, 70);
            // 
            // mnuExportClipboard
            // 
            mnuExportClipboard.Image = (System.Drawing.Image)resources.GetObject("mnuExportClipboard.Image");
            mnuExportClipboard.Name = "mnuExportClipboard";
            mnuExportClipboard.Size = new System.Drawing.Size(161, 22);
            mnuExportClipboard.Text = "Zwischenablage";
            mnuExportClipboard.Click += new System.EventHandler(mnuExportClipboard_Click);
            // 
            // mnuExportEditor
            // 
            mnuExportEditor.Image = (System.Drawing.Image)resources.GetObject("mnuExportEditor.Image");
            mnuExportEditor.Name = "mnuExportEditor";
            mnuExportEditor.Size = new System.Drawing.Size(161, 22);
            mnuExportEditor.Text = "Editor";
            mnuExportEditor.Click += new System.EventHandler(mnuExportEditor_Click);
            // 
            // mnuExportPackage
            // 
            mnuExportPackage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuExportPackageLoad, mnuExportPackageSave, mnuExportPackageView, mnuExportPackageDelete });
            mnuExportPackage.Name = "mnuExportPackage";
            mnuExportPackage.Size = new System.Drawing.Size(161, 22);
            mnuExportPackage.Text = "Package";
            // 
            // mnuExportPackageLoad
            // 
            mnuExportPackageLoad.Image = (System.Drawing.Image)resources.GetObject("mnuExportPackageLoad.Image");
            mnuExportPackageLoad.Name = "mnuExportPackageLoad";
            mnuExportPackageLoad.Size = new System.Drawing.Size(135, 22);
            mnuExportPackageLoad.Text = "laden";
            mnuExportPackageLoad.Click += new System.EventHandler(mnuExportPackageLoad_Click);
            // 
            // mnuExportPackageSave
            // 
            mnuExportPackageSave.Image = (System.Drawing.Image)resources.GetObject("mnuExportPackageSave.Image");
            mnuExportPackageSave.Name = "mnuExportPackageSave";
            mnuExportPackageSave.Size = new System.Drawing.Size(135, 22);
            mnuExportPackageSave.Text = "speichern";
            mnuExportPackageSave.Click += new System.EventHandler(mnuExportPackageSave_Click);
            // 
            // mnuExportPackageView
            // 
            mnuExportPackageView.Checked = true;
            mnuExportPackageView.CheckState = System.Windows.Forms.CheckState.Checked;
            mnuExportPackageView.Image = (System.Drawing.Image)resources.GetObject("mnuExportPackageView.Image");
            mnuExportPackageView.Name = "mnuExportPackageView";
            mnuExportPackageView.Size = new System.Drawing.Size(135, 22);
            mnuExportPackageView.Text = _PACKAGEHIDETEXT;
            mnuExportPackageView.Click += new System.EventHandler(mnuExportPackageView_Click);
            // 
            // mnuExportPackageDelete
            // 
            mnuExportPackageDelete.Image = (System.Drawing.Image)resources.GetObject("mnuExportPackageDelete.Image");
            mnuExportPackageDelete.Name = "mnuExportPackageDelete";
            mnuExportPackageDelete.Size = new System.Drawing.Size(135, 22);
            mnuExportPackageDelete.Text = "löschen";
            mnuExportPackageDelete.Click += new System.EventHandler(mnuExportPackageDelete_Click);
            // 
            // pnlTop
            // 
            pnlTop.BackColor = System.Drawing.SystemColors.Window;
            pnlTop.ColumnCount = 2;
            pnlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.0f));
            pnlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            pnlTop.Controls.Add(imgTitleBig, 0, 0);
            pnlTop.Controls.Add(lblSubTitleText, 1, 1);
            pnlTop.Controls.Add(lblTitleText, 1, 0);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.ForeColor = System.Drawing.SystemColors.ControlText;
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.RowCount = 2;
            pnlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            pnlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            pnlTop.Size = new System.Drawing.Size(662, 50);
            pnlTop.TabIndex = 0;
            // 
            // pnlBottom
            // 
            pnlBottom.ColumnCount = 6;
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110.0f));
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110.0f));
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110.0f));
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110.0f));
            pnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110.0f));
            pnlBottom.Controls.Add(cmdMoreButton, 0, 0);
            pnlBottom.Controls.Add(cmdOkButton, 5, 0);
            pnlBottom.Controls.Add(cmdHelpButton, 4, 0);
            pnlBottom.Controls.Add(cmdExportButton, 1, 0);
            pnlBottom.Controls.Add(cmdDebugButton, 2, 0);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBottom.Location = new System.Drawing.Point(0, 541);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.RowCount = 1;
            pnlBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            pnlBottom.Size = new System.Drawing.Size(662, 31);
            pnlBottom.TabIndex = 13;
            // 
            // cmdOkButton
            // 
            cmdOkButton.BackColor = System.Drawing.SystemColors.Control;
            cmdOkButton.Cursor = System.Windows.Forms.Cursors.Default;
            cmdOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOkButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdOkButton.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdOkButton.Location = new System.Drawing.Point(555, 3);
            cmdOkButton.Name = "cmdOkButton";
            cmdOkButton.Size = new System.Drawing.Size(104, 25);
            cmdOkButton.TabIndex = 7;
            cmdOkButton.Text = "&Ok";
            cmdOkButton.UseVisualStyleBackColor = true;
            cmdOkButton.Click += new System.EventHandler(cmdOK_Click);
            // 
            // pnlTabs
            // 
            pnlTabs.BackColor = System.Drawing.SystemColors.Control;
            pnlTabs.Controls.Add(chkAppRestart);
            pnlTabs.Controls.Add(tbcMain);
            pnlTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTabs.Location = new System.Drawing.Point(0, 152);
            pnlTabs.Name = "pnlTabs";
            pnlTabs.Padding = new System.Windows.Forms.Padding(4, 2, 3, 2);
            pnlTabs.Size = new System.Drawing.Size(662, 387);
            pnlTabs.TabIndex = 2;
            // 
            // tbcMain
            // 
            tbcMain.Controls.Add(tbpGeneral);
            tbcMain.Controls.Add(tbpApplication);
            tbcMain.Controls.Add(tbpAssemblies);
            tbcMain.Controls.Add(tbpSaved);
            tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tbcMain.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbcMain.HotTrack = true;
            tbcMain.ItemSize = new System.Drawing.Size(79, 22);
            tbcMain.Location = new System.Drawing.Point(4, 2);
            tbcMain.Name = "tbcMain";
            tbcMain.SelectedIndex = 0;
            tbcMain.Size = new System.Drawing.Size(655, 383);
            tbcMain.TabIndex = 0;
            tbcMain.SelectedIndexChanged += new System.EventHandler(tbcMain_SelectedIndexChanged);
            // 
            // tbpGeneral
            // 
            tbpGeneral.Controls.Add(pnlGeneral);
            tbpGeneral.Location = new System.Drawing.Point(4, 26);
            tbpGeneral.Name = "tbpGeneral";
            tbpGeneral.Size = new System.Drawing.Size(647, 353);
            tbpGeneral.TabIndex = 0;
            tbpGeneral.Text = "Allgemein";
            tbpGeneral.UseVisualStyleBackColor = true;
            // 
            // pnlGeneral
            // 
            pnlGeneral.ColumnCount = 2;
            pnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            pnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            pnlGeneral.Controls.Add(lsvGeneralProperties, 1, 2);
            pnlGeneral.Controls.Add(lblStack, 0, 1);
            pnlGeneral.Controls.Add(lblProperties, 0, 2);
            pnlGeneral.Controls.Add(tvwGeneral, 1, 0);
            pnlGeneral.Controls.Add(lblExceptions, 0, 0);
            pnlGeneral.Controls.Add(lsvGeneralStack, 1, 1);
            pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlGeneral.Location = new System.Drawing.Point(0, 0);
            pnlGeneral.Margin = new System.Windows.Forms.Padding(1);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.RowCount = 3;
            pnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            pnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150.0f));
            pnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150.0f));
            pnlGeneral.Size = new System.Drawing.Size(647, 353);
            pnlGeneral.TabIndex = 52;
            // 
            // lsvGeneralProperties
            // 
            lsvGeneralProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { clhGeneralDescription, clhGeneralValue });
            lsvGeneralProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            lsvGeneralProperties.FullRowSelect = true;
            lsvGeneralProperties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lsvGeneralProperties.HideSelection = false;
            lsvGeneralProperties.Location = new System.Drawing.Point(87, 205);
            lsvGeneralProperties.Margin = new System.Windows.Forms.Padding(2);
            lsvGeneralProperties.MultiSelect = false;
            lsvGeneralProperties.Name = "lsvGeneralProperties";
            lsvGeneralProperties.Size = new System.Drawing.Size(558, 146);
            lsvGeneralProperties.TabIndex = 5;
            lsvGeneralProperties.UseCompatibleStateImageBehavior = false;
            lsvGeneralProperties.View = System.Windows.Forms.View.Details;
            // 
            // lblStack
            // 
            lblStack.AutoSize = true;
            lblStack.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStack.Location = new System.Drawing.Point(3, 53);
            lblStack.Name = "lblStack";
            lblStack.Size = new System.Drawing.Size(79, 150);
            lblStack.TabIndex = 2;
            lblStack.Text = "Aufrufer&kette:";
            // 
            // lblProperties
            // 
            lblProperties.AutoSize = true;
            lblProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            lblProperties.Location = new System.Drawing.Point(3, 203);
            lblProperties.Name = "lblProperties";
            lblProperties.Size = new System.Drawing.Size(79, 150);
            lblProperties.TabIndex = 4;
            lblProperties.Text = "&Eigenschaften:";
            // 
            // tvwGeneral
            // 
            tvwGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            tvwGeneral.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tvwGeneral.HideSelection = false;
            tvwGeneral.ImageIndex = 0;
            tvwGeneral.ItemHeight = 16;
            tvwGeneral.Location = new System.Drawing.Point(87, 2);
            tvwGeneral.Margin = new System.Windows.Forms.Padding(2);
            tvwGeneral.Name = "tvwGeneral";
            tvwGeneral.SelectedImageIndex = 0;
            tvwGeneral.Size = new System.Drawing.Size(558, 49);
            tvwGeneral.TabIndex = 1;
            tvwGeneral.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvwGeneral_AfterSelect);
            // 
            // lblExceptions
            // 
            lblExceptions.AutoSize = true;
            lblExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExceptions.Location = new System.Drawing.Point(3, 0);
            lblExceptions.Name = "lblExceptions";
            lblExceptions.Size = new System.Drawing.Size(79, 53);
            lblExceptions.TabIndex = 0;
            lblExceptions.Text = "&Ausnahmen:";
            // 
            // lsvGeneralStack
            // 
            lsvGeneralStack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { clhStackDescription });
            lsvGeneralStack.Dock = System.Windows.Forms.DockStyle.Fill;
            lsvGeneralStack.FullRowSelect = true;
            lsvGeneralStack.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lsvGeneralStack.HideSelection = false;
            lsvGeneralStack.Location = new System.Drawing.Point(87, 55);
            lsvGeneralStack.Margin = new System.Windows.Forms.Padding(2);
            lsvGeneralStack.MultiSelect = false;
            lsvGeneralStack.Name = "lsvGeneralStack";
            lsvGeneralStack.Size = new System.Drawing.Size(558, 146);
            lsvGeneralStack.TabIndex = 3;
            lsvGeneralStack.UseCompatibleStateImageBehavior = false;
            lsvGeneralStack.View = System.Windows.Forms.View.Details;
            // 
            // tbpApplication
            // 
            tbpApplication.Controls.Add(lsvApplication);
            tbpApplication.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbpApplication.Location = new System.Drawing.Point(4, 26);
            tbpApplication.Name = "tbpApplication";
            tbpApplication.Padding = new System.Windows.Forms.Padding(1, 3, 3, 3);
            tbpApplication.Size = new System.Drawing.Size(647, 353);
            tbpApplication.TabIndex = 2;
            tbpApplication.Text = "Anwendung";
            tbpApplication.UseVisualStyleBackColor = true;
            // 
            // lsvApplication
            // 
            lsvApplication.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { clhApplicationDescription, clhApplicationValue });
            lsvApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            lsvApplication.FullRowSelect = true;
            lsvApplication.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lsvApplication.HideSelection = false;
            lsvApplication.Location = new System.Drawing.Point(1, 3);
            lsvApplication.MultiSelect = false;
            lsvApplication.Name = "lsvApplication";
            lsvApplication.Size = new System.Drawing.Size(643, 347);
            lsvApplication.TabIndex = 54;
            lsvApplication.UseCompatibleStateImageBehavior = false;
            lsvApplication.View = System.Windows.Forms.View.Details;
            // 
            // tbpAssemblies
            // 
            tbpAssemblies.Controls.Add(trvAssemblies);
            tbpAssemblies.Location = new System.Drawing.Point(4, 26);
            tbpAssemblies.Name = "tbpAssemblies";
            tbpAssemblies.Padding = new System.Windows.Forms.Padding(1, 3, 3, 3);
            tbpAssemblies.Size = new System.Drawing.Size(647, 353);
            tbpAssemblies.TabIndex = 4;
            tbpAssemblies.Text = "Geladene Dateien";
            tbpAssemblies.UseVisualStyleBackColor = true;
            // 
            // trvAssemblies
            // 
            trvAssemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            trvAssemblies.FullRowSelect = true;
            trvAssemblies.HideSelection = false;
            trvAssemblies.ImageIndex = 0;
            trvAssemblies.Location = new System.Drawing.Point(1, 3);
            trvAssemblies.Name = "trvAssemblies";
            trvAssemblies.SelectedImageIndex = 0;
            trvAssemblies.Size = new System.Drawing.Size(643, 347);
            trvAssemblies.TabIndex = 1;
            trvAssemblies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(trvAssemblies_MouseDoubleClick);
            // 
            // tbpSaved
            // 
            tbpSaved.Controls.Add(lsvSaved);
            tbpSaved.Location = new System.Drawing.Point(4, 26);
            tbpSaved.Name = "tbpSaved";
            tbpSaved.Padding = new System.Windows.Forms.Padding(1, 3, 3, 3);
            tbpSaved.Size = new System.Drawing.Size(647, 353);
            tbpSaved.TabIndex = 5;
            tbpSaved.Text = "Gespeicherte Packages";
            tbpSaved.UseVisualStyleBackColor = true;
            // 
            // lsvSaved
            // 
            lsvSaved.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { clhSavedDate, clhSavedDescription });
            lsvSaved.Dock = System.Windows.Forms.DockStyle.Fill;
            lsvSaved.FullRowSelect = true;
            lsvSaved.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lsvSaved.HideSelection = false;
            lsvSaved.Location = new System.Drawing.Point(1, 3);
            lsvSaved.Name = "lsvSaved";
            lsvSaved.Size = new System.Drawing.Size(643, 347);
            lsvSaved.TabIndex = 1;
            lsvSaved.UseCompatibleStateImageBehavior = false;
            lsvSaved.View = System.Windows.Forms.View.Details;
            lsvSaved.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lsvSaved_MouseDoubleClick);
            // 
            // pnlText
            // 
            pnlText.BackColor = System.Drawing.SystemColors.Control;
            pnlText.Controls.Add(txtErrorText);
            pnlText.Dock = System.Windows.Forms.DockStyle.Top;
            pnlText.Location = new System.Drawing.Point(0, 52);
            pnlText.Name = "pnlText";
            pnlText.Padding = new System.Windows.Forms.Padding(5);
            pnlText.Size = new System.Drawing.Size(662, 100);
            pnlText.TabIndex = 1;
            // 
            // lnBottom
            // 
            lnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            lnBottom.Location = new System.Drawing.Point(0, 539);
            lnBottom.Margin = new System.Windows.Forms.Padding(0);
            lnBottom.Name = "lnBottom";
            lnBottom.Size = new System.Drawing.Size(662, 2);
            lnBottom.TabIndex = 9;
            lnBottom.TabStop = false;
            // 
            // lnTop
            // 
            lnTop.Dock = System.Windows.Forms.DockStyle.Top;
            lnTop.Location = new System.Drawing.Point(0, 50);
            lnTop.Margin = new System.Windows.Forms.Padding(0);
            lnTop.Name = "lnTop";
            lnTop.Size = new System.Drawing.Size(662, 2);
            lnTop.TabIndex = 12;
            lnTop.TabStop = false;
            // 
            // ExceptionDialog
            // 
            AcceptButton = cmdOkButton;
            AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            ClientSize = new System.Drawing.Size(662, 572);
            Controls.Add(pnlTabs);
            Controls.Add(lnBottom);
            Controls.Add(pnlText);
            Controls.Add(pnlBottom);
            Controls.Add(lnTop);
            Controls.Add(pnlTop);
            Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExceptionDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Fehler in der Anwendung";
            ((System.ComponentModel.ISupportInitialize)imgTitleBig).EndInit();
            mnuExport.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            pnlTabs.ResumeLayout(false);
            pnlTabs.PerformLayout();
            tbcMain.ResumeLayout(false);
            tbpGeneral.ResumeLayout(false);
            pnlGeneral.ResumeLayout(false);
            pnlGeneral.PerformLayout();
            tbpApplication.ResumeLayout(false);
            tbpAssemblies.ResumeLayout(false);
            tbpSaved.ResumeLayout(false);
            pnlText.ResumeLayout(false);
            pnlText.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Opens the simple view for a handled exception: no restart box, and OK does not end the
        /// process.
        /// </summary>
        public void ShowDialog(System.Exception exception)
        {
            ShowDialog(exception, false, false);
        }

        /// <summary>
        /// Only this path creates the PackageManager and runs Initialize; the inherited
        /// parameterless ShowDialog, called at the end, only opens the form modally.
        /// </summary>
        public void ShowDialog(System.Exception exception, bool isUnhandledException, bool showExtended)
        {
            // Standard-Öffnungsvariablen holen.
            _UnhandledException = isUnhandledException;
            // Stored per call. Initialize and FormatRestartBox read these fields.
            _Extended = showExtended;
            _OriginalException = exception;
            // A new manager is created on each call from the current property values. Changing
            // path or message properties later does not affect an open dialog.
            _PackageManager = new PackageManager(ApplicationKey, DefaultPermissionDeniedMessage, DefaultGeneralDeniedMessage, DefaultExceptionMessage, this.SavedTabTypeCommonPath, SavedTabSuffixCommonPath, SavedTabUserDefiniedCommonPath);
            // Search results for saved packages arrive through this event and fill the saved tab.
            _PackageManager.FindChanged += FindChanged;

            // Runs before the form is shown, so the tab contents, title and message are ready when
            // OnLoad formats the rest.
            Initialize();
            // Lets pending layout and paint messages run before the sound plays and the dialog
            // opens.
            System.Windows.Forms.Application.DoEvents();

            // Fehlermeldung ertönen lassen.  
            Visible = false;
            // Die Töne sind nach den Eigenschaften der Eigenschaft Sound benannt worden.
            switch (Sound)
            {
                // Sounds.None has no case, so it falls through the switch and nothing plays.
                case Sounds.Asterisk:
                    System.Media.SystemSounds.Asterisk.Play();
                    break;
                case Sounds.Beep:
                    System.Media.SystemSounds.Beep.Play();
                    break;
                case Sounds.Exclamation:
                    System.Media.SystemSounds.Exclamation.Play();
                    break;
                case Sounds.Hand:
                    System.Media.SystemSounds.Hand.Play();
                    break;
                case Sounds.Question:
                    System.Media.SystemSounds.Question.Play();
                    break;
            }

            // Fehlermeldung anzeigen.
            ShowDialog();
        }

        /// <summary>
        /// Also called directly after each list fill and after saved rows are added or removed, not
        /// only when the window size changes.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // A width of -2 sizes the column to fill the remaining list width, or to its header,
            // for the last column. A width of -1 sizes the column to its longest item. They are
            // set again on every resize because the list widths change with the dialog.
            clhStackDescription.Width = -2;
            clhApplicationDescription.Width = -1;
            clhApplicationValue.Width = -2;
            clhGeneralDescription.Width = -1;
            clhGeneralValue.Width = -2;
            clhSavedDate.Width = -1;
            clhSavedDescription.Width = -2;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a tree
        /// or list has focus.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Keys for the OK, Help, More and Export actions come from the button definitions. The
            // More and Export actions also answer to the Zoom and Apps keys.
            if (e.KeyCode == OkButton.Key)
            {
                // This branch calls Close directly rather than cmdOK_Click, so the exit and
                // restart steps of the OK button do not run for the OK key.
                if (Animate)
                {
                    AnimateWindow(this.Handle, 200, (int)AnimateStyles.HideBlend);
                }
                Close();
            }
            else if (e.KeyCode == HelpButton.Key && HelpButton.Visible && cmdHelpButton.Enabled)
            {
                // Help runs only when its button is both visible and enabled, the same condition
                // the mouse is bound by.
                cmdHelp_Click(this, System.EventArgs.Empty);
            }
            else if (e.KeyCode == MoreButton.Key || e.KeyCode == System.Windows.Forms.Keys.Zoom)
            {
                // No view check is needed, because the click handler toggles between the simple
                // and the extended view.
                cmdExtended_Click(this, System.EventArgs.Empty);
            }
            else if (e.KeyCode == ExportButton.Key || e.KeyCode == System.Windows.Forms.Keys.Apps)
            {
                cmdExport_Click(this, System.EventArgs.Empty);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Insert && lsvSaved.Focused)
            {
                // Insert loads the selected package only while the saved list has focus; the load
                // handler itself checks the selection count.
                mnuExportPackageLoad_Click(this, System.EventArgs.Empty);
            }
            // Refreshes the Enabled state of the delete entry, so the Delete key below follows the
            // current selection.
            FormatExportMenu();
            if (e.KeyCode == System.Windows.Forms.Keys.Delete && mnuExportPackageDelete.Enabled)
            {
                RemoveSavedTabItems();
            }
            // Escape closes without the exit and restart handling of the OK button.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                if (Animate)
                {
                    AnimateWindow(this.Handle, 200, (int)AnimateStyles.HideBlend);
                }
                Close();
            }
        }

        /// <summary>
        /// The formatting runs here because the button definitions and the title need the created
        /// window, and the definitions are built on first read.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Removes Close from the system menu. This needs the window handle, so it runs in
            // OnLoad.
            DeactiveCloseButton(this);
            // Reading each button property creates its definition with defaults if none exists
            // yet.
            FormatOkButton();
            FormatHelpButton();
            FormatMoreButton();
            FormatExportButton();
            FormatDebugButton();
            FormatRestartBox();
            FormatTitleBox();
            FormatTitle();
            // Registers the four tab icons and assigns their image indexes.
            FillTabMain();
            // The fade-in runs last, after all captions, icons and colors have been applied.
            if (Animate)
            {
                AnimateWindow(this.Handle, 200, (int)AnimateStyles.ActivateBlend);
            }
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Temporary editor files can only be removed once the dialog is gone. A file still
            // open in the editor is handled by the retry loop in the batch script.
            DeleteExportFiles();
        }
        #endregion

        #region "Privat"
        /// <summary>
        /// Created anew on every ShowDialog(exception, ...) call; null before the first call.
        /// </summary>
        private PackageManager _PackageManager;
        /// <summary>
        /// True only while Initialize runs.
        /// </summary>
        private bool _Initialize;
        /// <summary>
        /// The exception passed to ShowDialog. It is set back to null when a saved package is
        /// loaded, so a later Initialize does not reload the live exception.
        /// </summary>
        private System.Exception _OriginalException;
        /// <summary>
        /// Decides whether the restart box can appear and whether OK ends the process.
        /// </summary>
        private bool _UnhandledException;
        /// <summary>
        /// Paths of the temporary text files written by the editor export; created on first use and
        /// handed to the cleanup script on close.
        /// </summary>
        private System.Collections.ArrayList _ExportFiles;
        /// <summary>
        /// Starts false, so the extended view sizes itself to the screen unless this is set.
        /// </summary>
        private bool _TestEnabled;
        /// <summary>
        /// Starts true, but each ShowDialog call overwrites it with showExtended.
        /// </summary>
        private bool _Extended = true;
        /// <summary>
        /// Fixed size used instead of the screen size when _TestEnabled is set.
        /// </summary>
        private int _TestMaxWidth = 600;
        /// <summary>
        /// Height counterpart of _TestMaxWidth.
        /// </summary>
        private int _TestMaxHeigth = 600;

        //Benötigt für Designerunterstützung
        private System.Windows.Forms.ContextMenuStrip mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportClipboard;
        private System.Windows.Forms.ToolStripMenuItem mnuExportEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPackage;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPackageSave;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPackageLoad;
        /// <summary>
        /// Its checkmark follows the saved tab: checked while the tab page is part of the tab
        /// control.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExportPackageView;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPackageDelete;
        /// <summary>
        /// Toggles the view; its text and icon change with _Extended in FormatMoreButton.
        /// </summary>
        private System.Windows.Forms.Button cmdMoreButton;
        private System.Windows.Forms.Button cmdDebugButton;
        private System.Windows.Forms.Button cmdHelpButton;
        private System.Windows.Forms.Button cmdExportButton;
        private System.Windows.Forms.Button cmdOkButton;
        /// <summary>
        /// Read-only multiline box showing the current exception's message; ShowException decides
        /// whether it gets a scrollbar.
        /// </summary>
        private System.Windows.Forms.TextBox txtErrorText;
        private System.Windows.Forms.PictureBox imgTitleBig;
        private System.Windows.Forms.Label lblExceptions;
        private System.Windows.Forms.Label lblTitleText;
        private System.Windows.Forms.Label lblSubTitleText;
        /// <summary>
        /// Each node's Tag holds the ExceptionPoint it stands for; AfterSelect reads it back.
        /// </summary>
        private TabGeneralTreeView tvwGeneral;
        private TabGeneralPropertyListView lsvGeneralProperties;
        private TabAssembliesTreeView trvAssemblies;
        private TabApplicationListView lsvApplication;
        /// <summary>
        /// Each package row carries its PackageFileArgs in Tag, read back by load and delete.
        /// </summary>
        private TabSavedListView lsvSaved;
        private System.Windows.Forms.ColumnHeader clhApplicationDescription;
        private System.Windows.Forms.ColumnHeader clhApplicationValue;
        private System.Windows.Forms.ColumnHeader clhSavedDate;
        private System.Windows.Forms.ColumnHeader clhSavedDescription;
        private System.Windows.Forms.ColumnHeader clhGeneralDescription;
        private System.Windows.Forms.ColumnHeader clhGeneralValue;
        private TabMainControl tbcMain;
        private System.Windows.Forms.TabPage tbpApplication;
        private System.Windows.Forms.TabPage tbpAssemblies;
        private System.Windows.Forms.TabPage tbpGeneral;
        private System.Windows.Forms.TabPage tbpSaved;
        /// <summary>
        /// Its checked state is read by cmdOK_Click to decide whether to start a new instance.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAppRestart;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Panel pnlTabs;
        private System.Windows.Forms.Label lblProperties;
        private Line lnBottom;
        /// <summary>
        /// Its background image holds the drawn gradient when the two title colors differ.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pnlTop;
        private Line lnTop;
        private System.Windows.Forms.TableLayoutPanel pnlBottom;
        private System.Windows.Forms.TableLayoutPanel pnlGeneral;
        private TabGeneralStackListView lsvGeneralStack;
        private System.Windows.Forms.ColumnHeader clhStackDescription;
        private System.Windows.Forms.Label lblStack;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default captions and messages in German follow. The &amp; in button and menu texts marks
        /// the mnemonic letter, and %1% and %2% are placeholders filled where the text is used.
        /// </summary>
        private const string _SAVEDTABLOADINGTEXT = "Laden...";
        /// <summary>
        /// A relative path, combined by the package manager with the folder chosen in
        /// SavedTabTypeCommonPath.
        /// </summary>
        private const string _SAVEDTABSUFFIXCOMMONPATH = @"NorlaFen\ExceptionDialog";
        private const string _GENERALTABSOURCEFILE = "Quell-Datei";
        private const string _GENERALTABCLASS = "Klasse";
        private const string _GENERALTABMETHOD = "Methode";
        private const string _GENERALTABLINECOLUMN = "Zeile/Spalte";
        private const string _GENERALTABOFFSET = "IL-/Native-Offset";
        private const string _GENERALTABASSEMBLY = "Assembly";
        private const string _GENERALTABAPPDOMAIN = "AppDomain";
        private const string _GENERALTABTHREADNAMEUSERID = "Thread-Name/-User/-Id";
        private const string _GENERALTABTYPE = "Typ";
        private const string _GENERALTABMESSSAGE = "Meldung";
        /// <summary>
        /// Defaults for the seven application rows, in the order FillTabApplication adds them.
        /// </summary>
        private const string _APPLICATIONTABTITLE = "Titel";
        private const string _APPLICATIONTABVERSION = "Version";
        private const string _APPLICATIONTABSTARTUPPATH = "Startverzeichnis";
        private const string _APPLICATIONTABOS = "Betriebssystem";
        private const string _APPLICATIONTABNETVERSION = "Framework-Version";
        private const string _APPLICATIONTABMACHINE = "Maschine";
        private const string _APPLICATIONTABUSERNAME = "Benutzer";
        private const string _TITLESUFFIXPACKAGE = " (Geladene Ausnahme)";
        private const string _DEFAULTERRORTITLE = "Fehler";
        /// <summary>
        /// %1% receives the error text of the failed step.
        /// </summary>
        private const string _DEFAULTINTERNALERRORMESSAGE = "Ein interner Fehler ist aufgetreten (%1%).";
        private const string _DEFAULTEXCEPTIONMESSAGE = "Es ist ein Fehler aufgetreten, der keinen lesbaren Text besitzt. Wahrscheinlich ist das übergebene Fehlerobjekt leer und kann deshalb auch nicht ausgewertet werden.";
        /// <summary>
        /// %1% receives the process file name and %2% the error text.
        /// </summary>
        private const string _DEFAULTPROCESSCANTSTARTMESSAGE = "Der angegebene Prozess konnte nicht gestartet werden: %1% %2%";
        private const string _DEFAULTPERMISSIONDENIEDMESSAGE = "Zugriffsfehler wegen fehlender Rechte für diese Information.";
        private const string _DEFAULTGENERALDENIEDMESSAGE = "Die Information konnte nicht ermittelt werden, da ein Fehler aufgetreten ist.";
        private const string _PACKAGEVIEWTEXT = "anzeigen";
        private const string _PACKAGEHIDETEXT = "verbergen";
        /// <summary>
        /// Returned by GetBooleanString for false and true flags.
        /// </summary>
        private const string _ASSEMBLIESTABNOTEXT = "Nein";
        private const string _ASSEMBLIESTABYESTEXT = "Ja";
        private const string _ASSEMBLIESTABASSEMBLYTEXT = "Assembly";
        private const string _ASSEMBLIESTABFILEATTRIBUTETEXT = "Dateiattribute";
        private const string _ASSEMBLIESTABARCHIVETEXT = "archiviert";
        private const string _ASSEMBLIESTABCOMPRESSTEXT = "komprimiert";
        private const string _ASSEMBLIESTABENCRYPTTEXT = "verschlüsselt";
        private const string _ASSEMBLIESTABHIDDENTEXT = "versteckt";
        private const string _ASSEMBLIESTABREADONLYTEXT = "schreibgeschützt";
        private const string _ASSEMBLIESTABFULLNAMETEXT = "Voller Dateiname";
        private const string _ASSEMBLIESTABCODEBASETEXT = "Codebasis";
        private const string _ASSEMBLIESTABLOCATIONTEXT = "Ladeort";
        private const string _ASSEMBLIESTABIMAGEVERSIONTEXT = "Laufzeitversion Image";
        private const string _ASSEMBLIESTABLOADFROMCACHETEXT = "globaler Cache";
        private const string _ASSEMBLIESTABEXCEPTIONTEXT = "Fehler beim Laden";
        /// <summary>
        /// With Keys.None the Format methods show these texts without a "[Key] " prefix.
        /// </summary>
        private const string _OKBUTTONTEXT = "&OK";
        private const System.Windows.Forms.Keys _OKBUTTONKEY = System.Windows.Forms.Keys.None;
        private const string _HELPBUTTONTEXT = "&Hilfe";
        private const System.Windows.Forms.Keys _HELPBUTTONKEY = System.Windows.Forms.Keys.None;
        private const string _DEBUGBUTTONTEXT = "&Debug";
        private const System.Windows.Forms.Keys _DEBUGBUTTONKEY = System.Windows.Forms.Keys.None;
        private const string _EXPORTBUTTONTEXT = "&Export";
        private const System.Windows.Forms.Keys _EXPORTBUTTONKEY = System.Windows.Forms.Keys.None;
        /// <summary>
        /// The right text is shown in the simple view and the left text in the extended view.
        /// </summary>
        private const string _MOREBUTTONRIGHTTEXT = "&Mehr";
        private const string _MOREBUTTONLEFTTEXT = "&Weniger";
        private const System.Windows.Forms.Keys _MOREBUTTONKEY = System.Windows.Forms.Keys.None;

        /// <summary>
        /// Runs from ShowDialog and again after a package is loaded from file; each run rebuilds
        /// all tabs from the manager's current package.
        /// </summary>
        private void Initialize()
        {
            // This flag tells ShowDlgExtended to skip the animation and freeze, and
            // tvwGeneral_AfterSelect to ignore the selections made while the tabs are being
            // filled.
            _Initialize = true;
            // Keeps the dialog above the other windows of the application. The export actions turn
            // this off again.
            TopMost = true;
            // The restart box and title are applied before the tabs are filled.
            FormatRestartBox();
            FormatTitle();
            try
            {
                if (_OriginalException != null)
                {
                    // Only a live exception is loaded here. After a package is loaded from file,
                    // _OriginalException is null and the manager keeps the loaded package.
                    _PackageManager.LoadFromException(_OriginalException);
                }
                // Ein bereits gespeichertes Paket bietet keinen Menüpunkt zum Speichern an.
                if (_PackageManager.State == PackageState.Stored)
                {
                    // A package read from disk is already stored, so the save entry is taken out
                    // of the menu.
                    mnuExportPackage.DropDownItems.Remove(mnuExportPackageSave);
                }

                // Reiter füllen.
                FillTabApplication();
                FillAssembliesTab();
                FillTabGeneral();
                // Nur bei einer aktiven Ausnahme die gewünschte Ansicht einstellen.
                if ((_PackageManager.State == PackageState.Live))
                {
                    // For a stored package the window keeps its size and view, so loading from the
                    // extended view stays in the extended view.
                    ShowDlgExtended(_Extended);
                }
            }
            catch
            {
                // If filling the tabs fails, the dialog falls back to the simple view so that at
                // least the message is shown.
                _Extended = false;
                ShowDlgExtended(_Extended);
            }
            // Runs outside the try, so the message box text is set even after a failure.
            ShowException();
            // Cleared only after ShowException, so tree selections from now on switch the shown
            // exception.
            _Initialize = false;
            // Repaints the form and its children with the new content.
            this.Refresh();
            // Resizes the list columns to the content that was just filled.
            this.OnResize(System.EventArgs.Empty);
        }

        /// <summary>
        /// Called after the tabs are filled and on each tree selection; it refreshes the message,
        /// the Help and Export buttons, the stack and the properties for the manager's current
        /// exception.
        /// </summary>
        private void ShowException()
        {
            // Help and Export start disabled or hidden. They are enabled only when an exception
            // with data is present.
            cmdHelpButton.Enabled = false;
            // Both are reset before the check, so a node without a help link disables Help again
            // after a node that had one.
            cmdExportButton.Visible = false;
            if (_PackageManager != null && _PackageManager.CurrentException != null)
            {
                // For a node further down the tree this is the inner exception's message, because
                // AfterSelect sets CurrentException first.
                txtErrorText.Text = _PackageManager.CurrentException.Message;
                // Help is offered only when the current exception has a non-blank help link.
                // cmdHelp_Click uses that link.
                if (_PackageManager.CurrentException.HelpLink != null && _PackageManager.CurrentException.HelpLink.Trim().Length != 0)
                {
                    cmdHelpButton.Enabled = true;
                }
                // Export is offered only when there is exception data to export.
                cmdExportButton.Visible = true;
                // Aufrufer auffüllen
                FillTabGeneralStack();

                // Eigenschaften auffüllen.
                FillTabGeneralProperties();
            }
            else
            {
                // Without an exception the stack and property lists keep their earlier content,
                // and only the text changes.
                txtErrorText.Text = DefaultExceptionMessage;
                // Keine Ausnahme gefunden - also keine Daten zur Verfügung.
                //Eigenschaften und Aufrufer werden nicht geändert.
            }

            // Wenn eine Rollleiste sein soll, dann einfügen (Text ist zu lang). 
            System.Drawing.Graphics g = txtErrorText.CreateGraphics();
            // The measurement is limited to the box's current size, so wrapping follows the real
            // width.
            System.Drawing.SizeF size = new System.Drawing.SizeF(txtErrorText.Width, txtErrorText.Height);
            // The text is measured with a fresh copy of the box's font, wrapped to the box width
            // and limited to its height.
            System.Drawing.SizeF textSize = g.MeasureString(txtErrorText.Text, new System.Drawing.Font(txtErrorText.Font.Name, txtErrorText.Font.Size, txtErrorText.Font.Style), size);
            // Rough line count, assuming about 13 pixels per line at the default font. For
            // example, a measured height of 80 gives Round(6.15) = 6 lines, which turns the
            // scrollbar on. A height of 60 gives 5 lines, which keeps it off.
            decimal lineCount = System.Math.Round((decimal)(textSize.Height / 13.0f));
            // More than five lines do not fit the 90-pixel text box, so a vertical scrollbar is
            // added only then.
            if (lineCount > new decimal(5))
            {
                txtErrorText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            }
            else
            {
                txtErrorText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            }

        }

        // Passt das Fenster an die erweiterte bzw. einfache Ansicht an.
        private void ShowDlgExtended(bool extended)
        {
            // During Initialize the form is not shown yet, so neither the hide animation nor a
            // redraw freeze is applied.
            if (!_Initialize)
            {
                // When animated, the window fades out for 100 ms before the resize and fades back
                // in afterwards.
                if (Animate)
                {
                    AnimateWindow(this.Handle, 100, (int)AnimateStyles.HideBlend);
                }
                else
                {
                    // Without animation, redraw is suppressed while the size and layout change,
                    // then released below.
                    Freeze(this, true);
                }
            }
            // FormatMoreButton reads _Extended, not the argument; each caller in this class sets
            // _Extended to the same value before calling.
            FormatMoreButton();
            // Assigned only in the branch that computes the simple view height.
            int clientHeight;
            if (extended)
            {
                // The extended view takes the whole primary working area minus 10 pixels, unless
                // the test limits are enabled.
                Height = _TestEnabled ? _TestMaxHeigth : System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 10;
                // For example, a working area of 1920 by 1040 gives a window of 1910 by 1030.
                Width = _TestEnabled ? _TestMaxWidth : System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 10;
                // In the extended view the subtitle is hidden and the title spans both rows of the
                // title panel, centered vertically.
                lblSubTitleText.Visible = false;
                pnlTop.SetRowSpan(lblTitleText, 2);
                lblTitleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
            else
            {
                System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                // The simple view is 500 pixels wide, or the full working width on screens
                // narrower than 500.
                Width = screen.Width < 500 ? System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width : 500;
                screen = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                // On very low screens the full height is used instead of the computed content
                // height.
                if (screen.Height < 200)
                {
                    Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                }
                else
                {
                    // The simple view shows only the title, the message, the button row and the
                    // two separator lines. The tabs are hidden, so the client height is the sum of
                    // those parts.
                    clientHeight = pnlTop.Height + pnlText.Height + pnlBottom.Height + lnBottom.Height + lnTop.Height;
                    if (RestartboxVisible)
                    {
                        // Adds room for the restart checkbox plus a 5-pixel gap when it is shown.
                        clientHeight += chkAppRestart.Height + 5;
                    }
                    // With the designer sizes this is 50 + 100 + 31 + 2 + 2 = 185 pixels; a
                    // visible restart box adds 17 + 5 for 207.
                    ClientSize = new System.Drawing.Size(Width, clientHeight);
                }
                // The %1% placeholder is replaced with the "More" caption without its & mnemonic
                // marker. For example, "&Mehr" becomes "Mehr".
                lblSubTitleText.Text = TitleHandlingText.Replace("%1%", MoreButton.RightText.Replace("&", ""));
                // The subtitle becomes visible again and the title shares the top panel with it,
                // aligned to the bottom of its row.
                lblSubTitleText.Visible = true;
                pnlTop.SetRowSpan(lblTitleText, 1);
                lblTitleText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            }
            // The gradient is redrawn after the size change, because its bitmap uses the current
            // panel height.
            FormatTitleBox();
            // Centers the dialog on the primary working area. For example, a width of 1920 with a
            // dialog width of 500 gives Left = 960 - 250 = 710.
            Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - Width / 2;
            // For example, a working height of 1040 and a window height of 185 give Top = 520 - 92
            // = 428, using integer division.
            Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - Height / 2;
            // The tab control is shown only in the extended view.
            tbcMain.Visible = extended;
            if (extended)
            {
                // The exception tree gets focus, so arrow keys move through the chain right away.
                tvwGeneral.Focus();
            }
            if (!_Initialize)
            {
                if (Animate)
                {
                    AnimateWindow(this.Handle, 100, (int)AnimateStyles.ActivateBlend);
                }
                else
                {
                    // Releases painting and forces the repaint that Freeze(true) held back.
                    Freeze(this, false);
                }
            }
            else
            {
                if (Visible)
                {
                    Visible = true;
                }
            }
            // Invalidates the form together with all of its child controls.
            this.Invalidate(true);
        }

        /// <summary>
        /// Flips _Extended and applies the new view; the More button and its keys call this.
        /// </summary>
        private void ShowDlgExtended()
        {
            if (_Extended)
            {
                _Extended = false;
            }
            else
            {
                _Extended = true;
            }
            ShowDlgExtended(_Extended);
        }

        /// <summary>
        /// A start failure is shown as a message box instead of being thrown. The caller's flow,
        /// such as exiting after a restart, continues.
        /// </summary>
        private void StartProcess(string fileName, string argument)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // No Exited event is needed, since the started process is not watched.
                process.EnableRaisingEvents = false;
                process.StartInfo.FileName = fileName;
                process.StartInfo.Arguments = argument;
                process.Start();
            }
            catch (System.Exception ex)
            {
                // %1% is replaced with the file name and %2% with the error text of the failed
                // start.
                System.Windows.Forms.MessageBox.Show(DefaultProcessCantStartMessage.Replace("%1%", fileName).Replace("%2%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removing or adding the tab page is guarded, so it is never added twice or removed when
        /// it is absent.
        /// </summary>
        private void ViewSavedTab(bool view)
        {
            // Called by the SavedTabVisible setter and by CheckedExportPackageView.
            if (!view)
            {
                if (tbcMain.TabPages.Contains(tbpSaved))
                {
                    tbcMain.TabPages.Remove(tbpSaved);
                }
            }
            else
            {
                if (!tbcMain.TabPages.Contains(tbpSaved))
                {
                    // Add appends the page at the end, the same place the designer put it.
                    tbcMain.TabPages.Add(tbpSaved);
                }
            }
        }

        /// <summary>
        /// The checkmark and caption change only when the tab's actual visibility changes, so
        /// repeated calls keep them in step with the tab.
        /// </summary>
        private void CheckedExportPackageView(bool check)
        {
            // check true means show the saved tab. The menu caption becomes the hide text when the
            // tab is shown and the view text when it is hidden.
            if (!check)
            {
                if (tbcMain.TabPages.Contains(tbpSaved))
                {
                    mnuExportPackageView.Checked = false;
                    mnuExportPackageView.Text = PackageViewText;
                }
            }
            else
            {
                if (!tbcMain.TabPages.Contains(tbpSaved))
                {
                    mnuExportPackageView.Checked = true;
                    mnuExportPackageView.Text = PackageHideText;
                }
            }
            // The tab page changes only after the menu state was compared with it, since the
            // comparison needs the old visibility.
            ViewSavedTab(check);
        }

        /// <summary>
        /// Builds a batch script that loops until every recorded temporary file is gone and then
        /// deletes itself, and starts it hidden. For two files the script holds: echo off, a start
        /// label, set clear=Yes, two conditional deletes, two checks that set clear=No for a file
        /// still present, a jump back to start while clear is No, and a final delete of the script.
        /// </summary>
        private void DeleteExportFiles()
        {
            if (_ExportFiles != null && _ExportFiles.Count > 0)
            {
                // The script gets a unique name in the temp folder, built from a GUID with the
                // dashes removed.
                string batFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ClearExceptionDialogTemporaryFiles_" + System.Guid.NewGuid().ToString().Replace("-", "") + ".bat");
                // Batch-Datei zum Löschen der temporären Dateien
                System.Text.StringBuilder batCommands = new System.Text.StringBuilder();
                // Beginn Script
                batCommands.Append("@echo off\n");                                                   // Ausgabe aus
                // The loop target: the script jumps back here while any file still exists.
                batCommands.Append(":start\n");                                                      // Sprungmarke für Wiederholung
                // Assume success for this pass. Any file still present below sets the flag to No.
                batCommands.Append("set clear=Yes\n");                                               // Status setzen
                                                                                                     // Dateien loeschen
                foreach (string file in _ExportFiles)
                {
                    // Each path is quoted so that paths with spaces reach del as one argument.
                    batCommands.AppendFormat("if exist \"{0}\" del \"{0}\"\n", file);
                }
                // Pruefen ob Dateien noch vorhanden sind
                foreach (string file in _ExportFiles)
                {
                    // A second pass checks what is left, so a file whose delete failed forces
                    // another round.
                    batCommands.AppendFormat("if exist \"{0}\" set clear=No\n", file);
                }
                // Status pruefen / neu anfangen wenn = Nein
                batCommands.Append("if %clear%==No goto start\n");
                // Scriptdatei loeschen
                batCommands.AppendFormat("del \"{0}\"\n", batFile);
                // Script speichern 
                try
                {
                    // The script is written as UTF-8, so that non-ASCII characters in temp paths
                    // are kept as they are.
                    System.IO.File.AppendAllText(batFile, batCommands.ToString(), System.Text.Encoding.UTF8);
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(batFile);
                    // Hidden window, so no console flashes when the dialog closes.
                    procStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    proc.StartInfo = procStartInfo;
                    // The script is started without waiting for it, so the form finishes closing
                    // while the deletion runs.
                    proc.Start();
                    // Cleared only after the script has started. If writing or starting fails, the
                    // list is kept.
                    _ExportFiles = null;
                }
                catch
                {
                }
                batCommands = null;
            }
        }
        #endregion

        #region "Export-Button"
        /// <summary>
        /// File name of the package saved in this session; empty when none. RemoveSavedTabItem
        /// compares against it to re-enable saving.
        /// </summary>
        private string _ExportFilename = "";

        // ExportButton->Menüpunkt->Clipboard->Click.
        private void mnuExportClipboard_Click(object sender, System.EventArgs e)
        {
            try
            {
                // TopMost is dropped so that the clipboard target or the editor window is not
                // hidden behind the dialog.
                TopMost = false;
                // The captions the dialog shows are passed as labels, so the exported text uses
                // the same wording as the tab and caption properties.
                System.Windows.Forms.Clipboard.SetText(_PackageManager.GetAsText(GeneralTabText, ApplicationTabTitle, ApplicationTabVersion, ApplicationTabStartupPath, ApplicationTabOs, ApplicationTabNetVersion, ApplicationTabMachine, ApplicationTabUsername, GeneralTabAssembly, GeneralTabAppDomain, GeneralTabThreadNameUserId, GeneralTabSourceFile, GeneralTabClass, GeneralTabMethod, GeneralTabLineColumn, GeneralTabExceptions, GeneralTabStack, GeneralTabType, GeneralTabMesssage, AssembliesTabText, AssembliesTabAssemblyText, AssembliesTabFullnameText, AssembliesTabCodebaseText, AssembliesTabLocationText, AssembliesTabImageversionText, AssembliesTabLoadfromcacheText, AssembliesTabFileattributeText, AssembliesTabArchiveText, AssembliesTabCompressText, AssembliesTabEncryptText, AssembliesTabHiddenText, AssembliesTabReadonlyText, AssembliesTabYesText, AssembliesTabNoText));
            }
            catch (System.Exception ex)
            {
                // No process is involved here, so the %1% placeholder is filled with an empty
                // string and only the error text is shown.
                System.Windows.Forms.MessageBox.Show(DefaultProcessCantStartMessage.Replace("%1%", "").Replace("%2%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // ExportButton->Menüpunkt->Editor->Click.
        private void mnuExportEditor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // TopMost is dropped so that the editor opened below can come to the front.
                TopMost = false;
                // Unique temp file name: a GUID without dashes, with a .txt extension, so that the
                // associated editor opens it.
                string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString().Replace("-", "") + ".txt");
                // The GUID name makes the file new, so AppendAllText writes it from scratch.
                System.IO.File.AppendAllText(tempFile, _PackageManager.GetAsText(GeneralTabText, ApplicationTabTitle, ApplicationTabVersion, ApplicationTabStartupPath, ApplicationTabOs, ApplicationTabNetVersion, ApplicationTabMachine, ApplicationTabUsername, GeneralTabAssembly, GeneralTabAppDomain, GeneralTabThreadNameUserId, GeneralTabSourceFile, GeneralTabClass, GeneralTabMethod, GeneralTabLineColumn, GeneralTabExceptions, GeneralTabStack, GeneralTabType, GeneralTabMesssage, AssembliesTabText, AssembliesTabAssemblyText, AssembliesTabFullnameText, AssembliesTabCodebaseText, AssembliesTabLocationText, AssembliesTabImageversionText, AssembliesTabLoadfromcacheText, AssembliesTabFileattributeText, AssembliesTabArchiveText, AssembliesTabCompressText, AssembliesTabEncryptText, AssembliesTabHiddenText, AssembliesTabReadonlyText, AssembliesTabYesText, AssembliesTabNoText), System.Text.Encoding.UTF8);
                if (_ExportFiles == null)
                {
                    _ExportFiles = new System.Collections.ArrayList();
                }
                // The file is recorded before it is opened, so it is deleted on close even if
                // opening fails.
                _ExportFiles.Add(tempFile);
                System.Diagnostics.Process.Start(tempFile);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(DefaultProcessCantStartMessage.Replace("%1%", "").Replace("%2%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // ExportButton->Menüpunkt->Package->SavedTab->laden->Click.
        private void mnuExportPackageLoad_Click(object sender, System.EventArgs e)
        {
            // Load works only with exactly one selected item. Double-click and Insert also come
            // here.
            if (lsvSaved.SelectedItems.Count == 1)
            {
                // Every saved-list item carries its PackageFileArgs in Tag.
                PackageFileArgs args = (PackageFileArgs)lsvSaved.SelectedItems[0].Tag;
                // Entries that were marked invalid during the search are not loaded.
                if (args.Valid)
                {
                    // LoadFromFile returns fresh args for the file; their Valid flag decides
                    // whether the dialog switches to the loaded package.
                    args = _PackageManager.LoadFromFile(args.Filename);
                    if (args.Valid)
                    {
                        // Ursprüngliche Ausnahme verwerfen.
                        _OriginalException = null;
                        // Rebuilds all tabs, the title and the message from the loaded package.
                        Initialize();
                        // Switches to the General tab, so the loaded exception is in view.
                        tbcMain.SelectedTab = tbpGeneral;
                    }
                    else
                    {
                        // %1% receives the load error text from the returned args.
                        System.Windows.Forms.MessageBox.Show(DefaultInternalErrorMessage.Replace("%1%", args.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }

        // ExportButton->Menüpunkt->Package->SavedTab->sichern->Click.
        private void mnuExportPackageSave_Click(object sender, System.EventArgs e)
        {
            // Save returns args describing the written file, or an invalid result with a message.
            PackageFileArgs args = _PackageManager.Save();
            if (args.Valid)
            {
                // The new file is added to the saved list at once, without a new search.
                AddSavedTabItem(args);
                // Remembers the file, so that deleting it re-enables saving.
                _ExportFilename = args.Filename;
                // Saving twice is blocked until the saved file is deleted again, see
                // RemoveSavedTabItem.
                mnuExportPackageSave.Enabled = false;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(DefaultInternalErrorMessage.Replace("%1%", args.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // ExportButton->Menüpunkt->Package->SavedTab->anzeigen->Click.
        private void mnuExportPackageView_Click(object sender, System.EventArgs e)
        {
            // The menu item is toggled: a checked item hides the saved tab, an unchecked one shows
            // it.
            CheckedExportPackageView(!mnuExportPackageView.Checked);
            // After the toggle, a checked entry means the tab is now shown, so it is selected.
            if (mnuExportPackageView.Checked)
            {
                tbcMain.SelectedTab = tbpSaved;
                // TopItem is used only when the list is not empty.
                if (lsvSaved.Items.Count > 0)
                {
                    // TopItem is the first visible row; selecting it gives load and delete a
                    // target right after the tab opens.
                    lsvSaved.TopItem.Selected = true;
                }
            }
        }

        // ExportButton->Menüpunkt->Package->SavedTab->löschen->Click.
        private void mnuExportPackageDelete_Click(object sender, System.EventArgs e)
        {
            // Shares the delete logic with the Delete key in OnKeyUp.
            RemoveSavedTabItems();
        }
        #endregion

        #region "Button-Kontrolle"
        // DebugButton.
        private void cmdDebug_Click(object sender, System.EventArgs e)
        {
            // Debugger starten und anhängen.
            System.Diagnostics.Debugger.Launch();
        }

        // MoreButton/LessButton
        private void cmdExtended_Click(object sender, System.EventArgs e)
        {
            ShowDlgExtended();
        }

        // OkButton
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // The OK button's DialogResult closes the modal form after this handler returns, so
            // for a handled exception nothing more happens here.
            if (Animate)
            {
                AnimateWindow(this.Handle, 200, (int)AnimateStyles.HideBlend);
            }
            // After an unhandled exception, OK ends the process with exit code 0. If the restart
            // box is shown and checked, a new instance is started first.
            if (_UnhandledException)
            {
                if (RestartboxVisible && chkAppRestart.Checked)
                {
                    // Veranlasst die Restartbox, dass die Anwendung neu gestartet wird.
                    StartProcess(System.Windows.Forms.Application.ExecutablePath, "");
                }
                // Runs even when starting the new instance failed. StartProcess only shows a
                // message in that case.
                System.Environment.Exit(0);
            }
        }

        // HelpButton.
        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            // Help is enabled only when the current exception has a help link, see ShowException.
            System.Windows.Forms.Help.ShowHelp(this, _PackageManager.CurrentException.HelpLink);
        }

        // ExportButton.
        private void cmdExport_Click(object sender, System.EventArgs e)
        {
            // Prepares icons, visibility and enabled states before the menu height is used for the
            // position.
            FormatExportMenu();
            // With the designer layout, pnlBottom.Top 541, a button Top of 3, height 25 and a menu
            // height of 70 give a test edge of 639 in client coordinates. If it lies below the
            // working area, the menu opens at 541 + 3 - 70 = 474, otherwise at 569.
            int vertical = 0;
            // Bottom edge the menu would have if opened below the export button.
            int testHeigth = pnlBottom.Top + cmdExportButton.Top + cmdExportButton.Height + mnuExport.Height;
            // If that edge falls below the working area, the menu opens above the button instead.
            if (PointToScreen(new System.Drawing.Point(cmdExportButton.Left, testHeigth)).Y > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
            {
                vertical = pnlBottom.Top + cmdExportButton.Top - mnuExport.Height;
            }
            else
            {
                vertical = cmdExportButton.Top + cmdExportButton.Height + pnlBottom.Top;
            }
            // Shows the menu at the button's left edge, converted from client to screen
            // coordinates.
            mnuExport.Show(PointToScreen(new System.Drawing.Point(cmdExportButton.Left, vertical)));
            // The first entry is selected so that the menu can be used from the keyboard at once.
            mnuExportClipboard.Select();
        }
        #endregion

        #region "Format"
        /// <summary>
        /// Captions get a "[Key] " prefix only when a shortcut key is set. With Keys.None the plain
        /// text is used.
        /// </summary>
        private void FormatHelpButton()
        {
            if (HelpButton.Key == System.Windows.Forms.Keys.None)
            {
                cmdHelpButton.Text = HelpButton.Text;
            }
            else
            {
                // For example, Keys.F1 with "&Hilfe" gives "[F1] &Hilfe".
                cmdHelpButton.Text = "[" + HelpButton.Key + "] " + HelpButton.Text;
            }
            // The definition also decides visibility; the OK button has no such flag.
            cmdHelpButton.Visible = HelpButton.Visible;
        }

        /// <summary>
        /// In the extended view the button shows the "less" icon and text on the left. In the
        /// simple view it shows the "more" text followed by its icon.
        /// </summary>
        private void FormatMoreButton()
        {
            if (_Extended)
            {
                cmdMoreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                cmdMoreButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                cmdMoreButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                cmdMoreButton.Image = MoreButton.LeftIcon.ToBitmap();
                if (MoreButton.Key == System.Windows.Forms.Keys.None)
                {
                    cmdMoreButton.Text = MoreButton.LeftText;
                }
                else
                {
                    cmdMoreButton.Text = "[" + MoreButton.Key + "] " + MoreButton.LeftText;
                }
            }
            else
            {
                cmdMoreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                cmdMoreButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                cmdMoreButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                cmdMoreButton.Image = MoreButton.RightIcon.ToBitmap();
                if (MoreButton.Key == System.Windows.Forms.Keys.None)
                {
                    cmdMoreButton.Text = MoreButton.RightText;
                }
                else
                {
                    cmdMoreButton.Text = "[" + MoreButton.Key + "] " + MoreButton.RightText;
                }
            }
        }

        /// <summary>
        /// Unlike the help and debug buttons, the export button's visibility is not set here;
        /// ShowException shows it only when exception data exists.
        /// </summary>
        private void FormatExportButton()
        {
            if (ExportButton.Key == System.Windows.Forms.Keys.None)
            {
                cmdExportButton.Text = ExportButton.Text;
            }
            else
            {
                cmdExportButton.Text = "[" + ExportButton.Key + "] " + ExportButton.Text;
            }
            cmdExportButton.Image = ExportButton.Icon.ToBitmap();
        }

        private void FormatDebugButton()
        {
            if (DebugButton.Key == System.Windows.Forms.Keys.None)
            {
                cmdDebugButton.Text = DebugButton.Text;
            }
            else
            {
                cmdDebugButton.Text = "[" + DebugButton.Key + "] " + DebugButton.Text;
            }
            cmdDebugButton.Visible = DebugButton.Visible;
        }

        /// <summary>
        /// The OK button is never hidden here; only its caption follows the definition.
        /// </summary>
        private void FormatOkButton()
        {
            if (OkButton.Key == System.Windows.Forms.Keys.None)
            {
                cmdOkButton.Text = OkButton.Text;
            }
            else
            {
                cmdOkButton.Text = "[" + OkButton.Key + "] " + OkButton.Text;
            }
        }

        /// <summary>
        /// Called when the export button is clicked and after every key release; refreshes the
        /// images and the enabled and visible state of the package entries.
        /// </summary>
        private void FormatExportMenu()
        {
            mnuExportClipboard.Image = ClipboardIcon.ToBitmap();
            mnuExportEditor.Image = EditorIcon.ToBitmap();
            mnuExportPackageLoad.Image = PackageLoadIcon.ToBitmap();
            mnuExportPackageSave.Image = PackageSaveIcon.ToBitmap();
            mnuExportPackageView.Image = PackageViewIcon.ToBitmap();
            mnuExportPackageDelete.Image = PackageDeleteIcon.ToBitmap();

            if (mnuExportPackageView.Checked)
            {
                // Delete is enabled only while the saved tab is shown and at least one item is
                // selected.
                mnuExportPackageDelete.Enabled = lsvSaved.SelectedItems.Count > 0;
            }
            else
            {
                mnuExportPackageDelete.Enabled = false;
            }

            // Package load, view and delete are offered only in the extended view, where the saved
            // tab can exist.
            mnuExportPackageView.Visible = _Extended;
            mnuExportPackageDelete.Visible = _Extended;
            mnuExportPackageLoad.Visible = _Extended;
            if (mnuExportPackageView.Checked)
            {
                // Load needs exactly one selected item, the same rule as in
                // mnuExportPackageLoad_Click.
                mnuExportPackageLoad.Enabled = lsvSaved.SelectedItems.Count == 1;
            }
            else
            {
                mnuExportPackageLoad.Enabled = false;
            }
            // The whole package submenu disappears when the saved tab is switched off.
            mnuExportPackage.Visible = SavedTabVisible;
        }

        /// <summary>
        /// Chooses the title icons and caption from the package state: a live exception, and the
        /// time before a manager exists, use the message icons, while any other state uses the
        /// package icons.
        /// </summary>
        private void FormatTitle()
        {
            // Grafik in der Titelbox setzen.
            if (_PackageManager != null)
            {
                if (_PackageManager.State == PackageState.Live)
                {
                    imgTitleBig.Image = TitleMessageIcon.ToBitmap();
                    Icon = TitleFormIcon;
                    Text = DefaultErrorTitle;
                }
                else
                {
                    imgTitleBig.Image = TitleMessagePackageIcon.ToBitmap();
                    Icon = TitleFormPackageIcon;
                    // A loaded package is marked by the package icons and the title suffix.
                    Text = DefaultErrorTitle + TitleSuffixPackage;
                }
            }
            else
            {
                imgTitleBig.Image = TitleMessageIcon.ToBitmap();
                Icon = TitleFormIcon;
                Text = DefaultErrorTitle;
            }
        }

        /// <summary>
        /// Draws a 500-pixel-wide horizontal gradient from the left to the right color into the
        /// panel background.
        /// </summary>
        private void FormatTitleBox()
        {
            // Testet, ob die linke Farbe der rechten Farbe entspricht, dann kann einfach die rechte Farbe ohne Grafik verwendet werden.
            if (TitleBackColorLeft == TitleBackColorRight)
            {
                pnlTop.BackgroundImage = null;
                pnlTop.BackColor = TitleBackColorLeft;
                return;
            }
            try
            {
                // Farbverlaufsgrafik wird benötigt.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, 500, pnlTop.Height);
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, TitleBackColorLeft, TitleBackColorRight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(500, pnlTop.Height))
                    {
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                        {
                            // Fills the whole bitmap, from the left color at x 0 to the right
                            // color at x 500.
                            graphics.FillRectangle(brush, rect);
                            // A clone is kept because the bitmap inside the using block is
                            // disposed when the block ends.
                            pnlTop.BackgroundImage = (System.Drawing.Image)bitmap.Clone();
                            // ImageLayout.None draws the bitmap once at the left; wider panels
                            // show BackColor beyond it, which is set to the right color so the
                            // edge blends in.
                            pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                            pnlTop.BackColor = TitleBackColorRight;
                        }
                    }
                }
            }
            catch
            {
                // If drawing fails, a plain left-hand color is used.
                pnlTop.BackgroundImage = null;
                pnlTop.BackColor = TitleBackColorLeft;
            }
        }

        /// <summary>
        /// Called when the property changes, in Initialize and in OnLoad.
        /// </summary>
        private void FormatRestartBox()
        {
            // The restart choice is shown only for unhandled exceptions, and starts checked.
            if (RestartboxVisible && _UnhandledException)
            {
                chkAppRestart.Visible = true;
                // Each call sets the box checked again, so the box is checked whenever this runs.
                chkAppRestart.Checked = true;
                // The checkbox shares pnlTabs with the tab control, so it is brought to the front
                // to stay visible above it.
                chkAppRestart.BringToFront();
            }
            else
            {
                chkAppRestart.Visible = false;
            }
        }

        #endregion

        #region "Reiterfüllung"
        private void FillTabApplication()
        {
            // The icon is registered before the items are added, so the rows can use it.
            TabApplicationImageList.AddIcon(TabApplicationIcons.TabApplicationProperty, ApplicationTabPropertyIcon);
            // The list is cleared first, because this runs again each time a package is loaded.
            lsvApplication.Items.Clear();
            // Application: Anwendungsinformation
            lsvApplication.AddItem(ApplicationTabTitle, _PackageManager.CurrentPackage.General.Title);
            lsvApplication.AddItem(ApplicationTabVersion, _PackageManager.CurrentPackage.General.Version);
            lsvApplication.AddItem(ApplicationTabStartupPath, _PackageManager.CurrentPackage.General.StartupPath);
            lsvApplication.AddItem(ApplicationTabOs, _PackageManager.CurrentPackage.General.Operatingsystem);
            lsvApplication.AddItem(ApplicationTabNetVersion, _PackageManager.CurrentPackage.General.NetVersion);
            lsvApplication.AddItem(ApplicationTabMachine, _PackageManager.CurrentPackage.General.Machine);
            lsvApplication.AddItem(ApplicationTabUsername, _PackageManager.CurrentPackage.General.User);
        }

        /// <summary>
        /// Rebuilds the tree of loaded assemblies: one node per assembly with its details and a
        /// file attribute group, or one error node.
        /// </summary>
        private void FillAssembliesTab()
        {
            // All icons are registered before the nodes are created, because the node factories
            // pick images from this list.
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesYes, AssembliesTabYesIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesNo, AssembliesTabNoIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesImage, AssembliesTabImageIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesFile, AssembliesTabFileIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesAttribute, AssembliesTabAttributeIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesName, AssembliesTabNameIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesLocation, AssembliesTabLocationIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesCodebase, AssembliesTabCodebaseIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesCache, AssembliesTabCacheIcon);
            TabAssembliesImageList.AddIcon(TabAssembliesIcons.TabAssembliesException, AssembliesTabExceptionIcon);
            // Cleared first, because a package load runs this again.
            trvAssemblies.Nodes.Clear();
            foreach (AssemblyPoint asm in _PackageManager.CurrentPackage.Assemblies)
            {
                // A name starting with a null character marks an assembly whose details could not
                // be read. It is shown as a single error node holding that name, without file
                // details.
                if (!asm.Name.StartsWith("\0", System.StringComparison.Ordinal))
                {
                    // The top-level node shows the assembly caption and name.
                    System.Windows.Forms.TreeNode treeFile = trvAssemblies.CreateFileNode(AssembliesTabAssemblyText, asm.Name);
                    trvAssemblies.Nodes.Add(treeFile);

                    System.Windows.Forms.TreeNode treeFullname = trvAssemblies.CreateFullnameNode(AssembliesTabFullnameText, asm.FullName);
                    treeFile.Nodes.Add(treeFullname);

                    System.Windows.Forms.TreeNode treeCodebase = trvAssemblies.CreateCodebaseNode(AssembliesTabCodebaseText, asm.Codebase);
                    treeFile.Nodes.Add(treeCodebase);

                    System.Windows.Forms.TreeNode treeLocation = trvAssemblies.CreateLocationNode(AssembliesTabLocationText, asm.Location);
                    treeFile.Nodes.Add(treeLocation);

                    System.Windows.Forms.TreeNode treeImage = trvAssemblies.CreateImageNode(AssembliesTabImageversionText, asm.Imageversion);
                    treeFile.Nodes.Add(treeImage);

                    // The flag is turned into the yes or no text before the node is made.
                    System.Windows.Forms.TreeNode treeFromCache = trvAssemblies.CreateFromCacheNode(AssembliesTabLoadfromcacheText, PackageManager.GetBooleanString(asm.LoadFromcache, AssembliesTabYesText, AssembliesTabNoText));
                    treeFile.Nodes.Add(treeFromCache);

                    // Dateiattribute
                    treeFile.Expand();
                    System.Windows.Forms.TreeNode treeFileAttribute = trvAssemblies.CreateAttributesNode(AssembliesTabFileattributeText);
                    treeFile.Nodes.Add(treeFileAttribute);

                    // Each attribute node receives the yes and no texts, so it can label either
                    // value.
                    System.Windows.Forms.TreeNode treeHidden = trvAssemblies.CreateFileAttributeNode(AssembliesTabHiddenText, asm.Attributes.Hidden, PackageManager.GetBooleanString(true, AssembliesTabYesText, AssembliesTabNoText), PackageManager.GetBooleanString(false, AssembliesTabYesText, AssembliesTabNoText));
                    treeFileAttribute.Nodes.Add(treeHidden);
                    System.Windows.Forms.TreeNode treeReadonly = trvAssemblies.CreateFileAttributeNode(AssembliesTabReadonlyText, asm.Attributes.ReadOnly, PackageManager.GetBooleanString(true, AssembliesTabYesText, AssembliesTabNoText), PackageManager.GetBooleanString(false, AssembliesTabYesText, AssembliesTabNoText));
                    treeFileAttribute.Nodes.Add(treeReadonly);
                    System.Windows.Forms.TreeNode treeArchive = trvAssemblies.CreateFileAttributeNode(AssembliesTabArchiveText, asm.Attributes.Archive, PackageManager.GetBooleanString(true, AssembliesTabYesText, AssembliesTabNoText), PackageManager.GetBooleanString(false, AssembliesTabYesText, AssembliesTabNoText));
                    treeFileAttribute.Nodes.Add(treeArchive);
                    System.Windows.Forms.TreeNode treeCompress = trvAssemblies.CreateFileAttributeNode(AssembliesTabCompressText, asm.Attributes.Compress, PackageManager.GetBooleanString(true, AssembliesTabYesText, AssembliesTabNoText), PackageManager.GetBooleanString(false, AssembliesTabYesText, AssembliesTabNoText));
                    treeFileAttribute.Nodes.Add(treeCompress);
                    System.Windows.Forms.TreeNode treeEncrypt = trvAssemblies.CreateFileAttributeNode(AssembliesTabEncryptText, asm.Attributes.Encrypted, PackageManager.GetBooleanString(true, AssembliesTabYesText, AssembliesTabNoText), PackageManager.GetBooleanString(false, AssembliesTabYesText, AssembliesTabNoText));
                    treeFileAttribute.Nodes.Add(treeEncrypt);
                }
                else
                {
                    // The error node holds the caption and the raw name, null character included.
                    System.Windows.Forms.TreeNode treeException = trvAssemblies.CreateExceptionNode(AssembliesTabExceptionText, asm.Name);
                    trvAssemblies.Nodes.Add(treeException);
                }
            }
        }

        // Rechter Doppelklick klappt alle Knoten auf bzw. zu.
        private void trvAssemblies_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right double-click acts. It expands or collapses everything, based on the
            // state of the first node.
            if (trvAssemblies.Nodes != null && trvAssemblies.Nodes.Count > 0)
            {
                // The expanded state of the first node decides the direction for the whole tree.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (!trvAssemblies.Nodes[0].IsExpanded)
                    {
                        // BeginUpdate and EndUpdate avoid a redraw for each node while expanding.
                        trvAssemblies.BeginUpdate();
                        trvAssemblies.ExpandAll();
                        trvAssemblies.EndUpdate();
                    }
                    else
                    {
                        trvAssemblies.BeginUpdate();
                        trvAssemblies.CollapseAll();
                        trvAssemblies.EndUpdate();
                    }
                    // The first node is selected and scrolled into view, so the view does not stay
                    // at a random position after collapsing.
                    trvAssemblies.SelectedNode = trvAssemblies.Nodes[0];
                    trvAssemblies.Nodes[0].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Rebuilds the exception tree from the manager's current exception.
        /// </summary>
        private void FillTabGeneral()
        {
            FillTabGeneralImages();
            tvwGeneral.Nodes.Clear();
            // The root is the current exception. Each inner exception becomes a child of the
            // previous one, so the chain is shown as one nested branch.
            System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode(_PackageManager.CurrentException.Type);
            treeNode.Tag = _PackageManager.CurrentException;
            tvwGeneral.Nodes.Add(treeNode);
            System.Windows.Forms.TreeNode node = treeNode;
            ExceptionPoint exPoint = _PackageManager.CurrentException;
            // Walks InnerException until it is null. An exception without an inner one gives a
            // single node.
            while (exPoint.InnerException != null)
            {
                exPoint = exPoint.InnerException;
                System.Windows.Forms.TreeNode childNode = tvwGeneral.CreateNode(exPoint);
                node.Nodes.Add(childNode);
                node = childNode;
            }
            // Expands the whole chain, so every inner exception is visible.
            treeNode.ExpandAll();
            // Selecting the root raises AfterSelect. Since this runs while _Initialize is set, the
            // handler ignores it.
            tvwGeneral.SelectedNode = treeNode;
        }

        /// <summary>
        /// When the user selects a child node, the message text, Help state, stack and property
        /// list switch to that inner exception.
        /// </summary>
        private void tvwGeneral_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Selections made while filling are skipped, so they do not reset CurrentException.
            if (e.Node != null && !_Initialize)
            {
                // The node's Tag holds its ExceptionPoint. Selecting a node switches the message,
                // stack and properties to that exception.
                _PackageManager.CurrentException = (ExceptionPoint)e.Node.Tag;
                ShowException();
            }
        }

        private void FillTabGeneralProperties()
        {
            FillTabGeneralImages();
            // Properties are refilled for every exception that is selected.
            lsvGeneralProperties.Clear();
            lsvGeneralProperties.AddItem(GeneralTabSourceFile, _PackageManager.CurrentException.Sourcefile);
            lsvGeneralProperties.AddItem(GeneralTabClass, _PackageManager.CurrentException.Class);
            lsvGeneralProperties.AddItem(GeneralTabMethod, _PackageManager.CurrentException.Method);
            // The line and the column go in as two values for one row.
            lsvGeneralProperties.AddItem(GeneralTabLineColumn, _PackageManager.CurrentException.Line, _PackageManager.CurrentException.Column);
            lsvGeneralProperties.AddItem(GeneralTabOffset, _PackageManager.CurrentException.IlOffset, _PackageManager.CurrentException.NativeOffset);
            lsvGeneralProperties.AddItem(GeneralTabAssembly, _PackageManager.CurrentPackage.General.Assembly);
            lsvGeneralProperties.AddItem(GeneralTabAppDomain, _PackageManager.CurrentPackage.General.AppDomain);
            // Thread name, user and id are joined with "/", and a dash stands in for an empty
            // part. For example: "-/-/1234".
            lsvGeneralProperties.AddItem(GeneralTabThreadNameUserId, $"{(string.IsNullOrEmpty(_PackageManager.CurrentPackage.General.ThreadName) ? "-" : _PackageManager.CurrentPackage.General.ThreadName)}/{(string.IsNullOrEmpty(_PackageManager.CurrentPackage.General.ThreadUser) ? "-" : _PackageManager.CurrentPackage.General.ThreadUser)}/{(string.IsNullOrEmpty(_PackageManager.CurrentPackage.General.ThreadId) ? "-" : _PackageManager.CurrentPackage.General.ThreadId)}");
            // Resizes the columns to the new values.
            this.OnResize(System.EventArgs.Empty);
        }

        /// <summary>
        /// Registers both general icons; called before the tree fill and before each property fill.
        /// </summary>
        private void FillTabGeneralImages()
        {
            TabGeneralPropertyImageList.AddIcon(TabGeneralIcons.TabGeneralException, GeneralTabExceptionIcon);
            TabGeneralPropertyImageList.AddIcon(TabGeneralIcons.TabGeneralProperty, GeneralTabPropertyIcon);
        }

        /// <summary>
        /// Rebuilds the stack list for the current exception, one row per StackPoint, in the order
        /// the exception stores them.
        /// </summary>
        private void FillTabGeneralStack()
        {
            TabGeneralStackImageList.AddIcon(TabGeneralIcons.TabGeneralStackCode, GeneralTabStackIcon);
            lsvGeneralStack.Clear();
            // An exception without stack entries leaves the list empty.
            if (_PackageManager.CurrentException.Stacks.Count != 0)
            {
                foreach (StackPoint sp in _PackageManager.CurrentException.Stacks)
                {
                    lsvGeneralStack.AddItem(sp);
                }
            }
        }

        /// <summary>
        /// The search runs asynchronously through FindChanged. This runs only when the saved tab is
        /// selected, and not at all before a manager exists.
        /// </summary>
        private void FillTabSaved()
        {
            if (_PackageManager != null)
            {
                // Find reports its progress and results through FindChanged.
                _PackageManager.Find();
            }
        }

        /// <summary>
        /// Adds one package row with its args, then resizes the columns; a failure is shown as a
        /// message instead of being thrown.
        /// </summary>
        private void AddSavedTabItem(PackageFileArgs args)
        {
            try
            {
                // Each item gets the PackageFileArgs as its Tag, which load and delete read back.
                lsvSaved.AddItem(DefaultInternalErrorMessage, args);
                OnResize(System.EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(DefaultInternalErrorMessage.Replace("%1%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a text-only row, used for the loading placeholder.
        /// </summary>
        private void AddSavedTabItem(string text)
        {
            try
            {
                lsvSaved.AddItem(text);
                OnResize(System.EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(DefaultInternalErrorMessage.Replace("%1%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the files of all selected valid entries and removes their rows, showing a wait
        /// cursor meanwhile.
        /// </summary>
        private void RemoveSavedTabItems()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The tags are copied first, because deleting removes the items from lsvSaved while
            // the selection is enumerated.
            System.Collections.ArrayList selectedItemTags = new System.Collections.ArrayList();
            foreach (System.Windows.Forms.ListViewItem item in lsvSaved.SelectedItems)
            {
                selectedItemTags.Add(item.Tag);
            }
            // Only the first failed delete shows a message box. Later failures are skipped
            // silently.
            bool showMessage = false;
            foreach (PackageFileArgs args in selectedItemTags)
            {
                // Invalid entries have no usable file, so they are left in the list.
                if (args.Valid)
                {
                    // Example: three selected files where the second and third cannot be deleted;
                    // the second call gets true and shows a message, the third gets false and
                    // stays silent.
                    if (!RemoveSavedTabItem(args.Filename, !showMessage))
                    {
                        showMessage = true;
                    }
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Returns false if the file could not be deleted. The list item is then kept.
        /// </summary>
        private bool RemoveSavedTabItem(string fileName, bool showMessage)
        {
            try
            {
                // A file that is already gone still counts as removed, so its list item is
                // dropped.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
            }
            catch (System.Exception ex)
            {
                if (showMessage)
                {
                    System.Windows.Forms.MessageBox.Show(DefaultInternalErrorMessage.Replace("%1%", ex.Message), DefaultErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                return false;
            }
            // Removes the row by file name after a successful delete or when the file was already
            // gone.
            lsvSaved.RemoveItem(fileName);
            OnResize(System.EventArgs.Empty);
            // Deleting the package saved in this session makes saving possible again.
            if (_ExportFilename == fileName)
            {
                mnuExportPackageSave.Enabled = true;
                // Clearing the name means one saved file re-enables saving once.
                _ExportFilename = "";
            }
            return true;
        }

        /// <summary>
        /// Receives search progress from the PackageManager and rebuilds the saved list for each
        /// status.
        /// </summary>
        private void FindChanged(object sender, FindEventArgs e)
        {
            // When the search is off or canceled, the list is simply cleared.
            if ((e.FindStatus == FindStatus.Off || e.FindStatus == FindStatus.Canceled))
            {
                lsvSaved.Clear();
            }
            else if ((e.FindStatus == FindStatus.Loading))
            {
                // While the search runs, a single placeholder row shows the loading text.
                lsvSaved.Clear();
                AddSavedTabItem(SavedTabLoadingText);
            }
            else
            {
                lsvSaved.Clear();
                bool resetFindStatus = false;
                // The icons are registered before the found packages are added.
                TabSavedImageList.AddIcon(TabSavedIcons.TabSavedFile, SavedTabFileIcon);
                TabSavedImageList.AddIcon(TabSavedIcons.TabSavedErrorFile, SavedTabErrorFileIcon);
                // Each found package, valid or not, becomes a row.
                foreach (PackageFileArgs args in e.Packages)
                {
                    AddSavedTabItem(args);
                    if (!args.Valid)
                    {
                        resetFindStatus = true;
                    }
                }
                // If any package was invalid, the search state is reset so that a later visit to
                // the tab searches again.
                if (resetFindStatus && _PackageManager != null)
                {
                    _PackageManager.ResetFind();
                }
            }
        }

        /// <summary>
        /// A double-click with any mouse button tries to load the selected package.
        /// </summary>
        private void lsvSaved_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mnuExportPackageLoad_Click(this, System.EventArgs.Empty);
        }

        private void FillTabMain()
        {
            // The tab icons are registered and then assigned by index, so a replaced icon appears
            // at once. The icon setters call this method.
            TabMainImageList.AddIcon(TabMainIcons.TabMainApplication, ApplicationTabIcon);
            TabMainImageList.AddIcon(TabMainIcons.TabMainAssemblies, AssembliesTabIcon);
            TabMainImageList.AddIcon(TabMainIcons.TabMainGeneral, GeneralTabIcon);
            TabMainImageList.AddIcon(TabMainIcons.TabMainSaved, SavedTabIcon);
            // Image indexes are looked up by key, so each tab follows its icon wherever the image
            // list stored it.
            tbpApplication.ImageIndex = TabMainImageList.GetIndex(TabMainIcons.TabMainApplication);
            tbpAssemblies.ImageIndex = TabMainImageList.GetIndex(TabMainIcons.TabMainAssemblies);
            tbpGeneral.ImageIndex = TabMainImageList.GetIndex(TabMainIcons.TabMainGeneral);
            tbpSaved.ImageIndex = TabMainImageList.GetIndex(TabMainIcons.TabMainSaved);
        }
        #endregion

        #region "Steuerung"
        private void tbcMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Saved packages are searched only when their tab is opened, not when the dialog
            // starts.
            if (tbcMain.SelectedTab == tbpSaved)
            {
                FillTabSaved();
            }
        }

        /// <summary>
        /// Takes the last two entries out of the form's system menu. For example, with 7 entries,
        /// position 6 is removed first and then position 5, which is the last entry after the first
        /// removal.
        /// </summary>
        private void DeactiveCloseButton(System.Windows.Forms.Form form)
        {
            // Deaktivieren & Loeschen System Menuepunkt: 'Schliessen
            System.IntPtr hMenu = GetSystemMenu(form.Handle, 0);
            // A zero handle means the menu could not be obtained, and nothing is removed.
            if (!hMenu.Equals(System.IntPtr.Zero))
            {
                // With an empty or missing menu nothing is removed. Otherwise the positions below
                // would be -1 and -2.
                int menuItemCount = GetMenuItemCount(hMenu);
                if (menuItemCount > 0)
                {
                    // Seperatorlinie entfernen!
                    RemoveMenu(hMenu, menuItemCount - 1, MF_BYPOSITION | MF_REMOVE);
                    // hier wird der Schliessen Menuepunkt entfernt
                    RemoveMenu(hMenu, menuItemCount - 2, MF_BYPOSITION | MF_REMOVE);
                    // The menu change is not shown until the menu bar is redrawn.
                    DrawMenuBar(form.Handle);
                }
            }
        }

        /// <summary>
        /// Unterdrückt bzw. erlaubt das Neuzeichnen des Formulars.
        /// </summary>
        private void Freeze(System.Windows.Forms.Form form, bool freeze)
        {
            // Declared here but filled only when painting is resumed.
            System.Drawing.Rectangle rect;
            if (freeze)
            {
                // WM_SETREDRAW with 0 stops the form from painting until it is turned on again.
                SendMessage(form.Handle.ToInt32(), WM_SETREDRAW, 0, 0);
            }
            else
            {
                // The area to repaint is the whole primary working area, not only the form.
                rect = new System.Drawing.Rectangle(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
                // Turns painting back on before the explicit redraws below.
                SendMessage(form.Handle.ToInt32(), WM_SETREDRAW, 1, 0);
                // Repaints the form and all of its children at once, erasing the old content.
                RedrawWindow(form.Handle.ToInt32(), ref rect, 0, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN | RDW_UPDATENOW);
                // Window handle 0 repaints the desktop over the same area, so traces of the old
                // dialog size disappear.
                RedrawWindow(0, ref rect, 0, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN | RDW_UPDATENOW);
                // A final Refresh repaints the form through Windows Forms as well.
                form.Refresh();
            }
        }
        #endregion
    }
}
