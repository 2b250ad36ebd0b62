/*
 * A tab page that tracks changes from its children and fans page-level operations out to its
 * direct children by interface: modification checks, file state, config read and write,
 * first-entry notification and expert-parameter toggling. Each operation scans Controls and acts
 * only on children implementing the matching interface; grandchildren are reached only if a child
 * passes the call on. OnFirstEnter runs the first time the page is entered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CSDictionary;
using Declarations;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSTabPage.
	/// </summary>
	public class CSTabPage : TabPage, IExpertEnable, IModifiedControl
	{
		private System.ComponentModel.IContainer components;
		
		public CSTabPage()
		{
			helper = new ModifiedControlHelper(this);
			
			InitializeComponent();
		}
		
		public CSTabPage(IContainer container)
		{
			container.Add(this);
			helper = new ModifiedControlHelper(this);
			
			InitializeComponent();
		}
		
		
		public event EventHandler  ControlChanged;
		
			private readonly ModifiedControlHelper helper;
			public bool ControlModified
		{
			set
			{
				helper.ControlModified = value;
				
				if(value)
				{
					if(ControlChanged != null)
					{
						ControlChanged(this, null);
					}
				}
			}
			get
			{
				return helper.ControlModified;
			}
		}
		
		/// <summary>
		/// Checks the children's own flags, not this page's helper flag; returns true as soon as
		/// one direct child reports modified.
		/// </summary>
		public virtual bool IsModified()
		{
			Type interfaceType = typeof(IModifiedControl);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					if(((IModifiedControl)control).ControlModified)
					{
						return true;
					}
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns the state of the first child implementing IReadWriteConfig in Controls order, or
		/// OK when there is none; later children are not consulted.
		/// </summary>
		public FileState GetFileState()
		{
			Type interfaceType = typeof(IReadWriteConfig);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					return ((IReadWriteConfig)control).FileState;
				}
			}
			
			return FileState.OK;
		}
		
		/// <summary>
		/// Unlike GetFileState, this writes the state to every matching child.
		/// </summary>
		public void SetFileState(FileState fileState)
		{
			Type interfaceType = typeof(IReadWriteConfig);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					((IReadWriteConfig)control).FileState = fileState;
				}
			}
		}
		
		public void WriteConfig()
		{
			Type interfaceType = typeof(IReadWriteConfig);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					((IReadWriteConfig)control).WriteConfig();
				}
			}
		}
		
		public void ReadConfig()
		{
			Type interfaceType = typeof(IReadWriteConfig);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					((IReadWriteConfig)control).ReadConfig();
				}
			}
		}
		
		public virtual void OnFirstEnter()
		{
			Type interfaceType = typeof(IFirstEnter);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					((IFirstEnter)control).OnFirstEnter();
				}
			}
		}
		
		private bool firstEnter = true;
		/// <summary>
		/// Base handling runs first; the flag is cleared after the first entry so later entries
		/// skip OnFirstEnter.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			
			if(firstEnter)
			{
				OnFirstEnter();
			}
			
			firstEnter = false;
		}
		
		
		private string customText = "undefined";
		public string CustomText
		{
			set
			{
				customText = value;
			}
			get
			{
				return customText;
			}
		}
		
		/// <summary>
		/// The assigned value is ignored; the caption becomes the translation of CustomText.
		/// </summary>
		public override string Text
		{
			set
			{
				Wordbook dict = Wordbook.getInstance();
				
				base.Text = dict.GetDictionaryText(customText);
			}
			get
			{
				return base.Text;
			}
		}
		
		/// <summary>
		/// Passes the flag to every direct child implementing IExpertEnable, which is how the page
		/// meets that interface itself.
		/// </summary>
		public void EnableExpertParams(bool flag)
		{
			Type interfaceType = typeof(IExpertEnable);
			
			foreach(Control control in this.Controls)
			{
				if(interfaceType.IsInstanceOfType(control))
				{
					((IExpertEnable)control).EnableExpertParams(flag);
				}
			}
		}
		
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
