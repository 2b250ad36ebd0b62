using System;
using System.ComponentModel;
using System.Windows.Forms;
using Declarations;
using CSDictionary;
using CSGUIControls;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using System.Threading;


namespace CoCoDialogs
{
	/// <summary>
	/// Base user control that reads and writes its configuration asynchronously.
	/// </summary>
	public class CSBaseUserControl : UserControl, IFirstEnter, IModifiedControl, IReadWriteConfig
	{
		// Handler used to notify the application about changes.
		private System.EventHandler controlChangedHandler ;

		// Add and remove methods for the ControlChanged event.
		public event EventHandler ControlChanged 
		{
			// Synchronized locks the instance, so adding and removing handlers from different
			// threads cannot lose a subscription.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
				MethodImplOptions.Synchronized)]
			add
			{
				controlChangedHandler += value;
			}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
			  MethodImplOptions.Synchronized)]
		remove
		{
			controlChangedHandler -= value;
		}
	}
		
		
		delegate void InvokeDelegateWorkCompleteCallback(object sender, RunWorkerCompletedEventArgs e);
		delegate void InvokeDelegateProgressChangedCallback(object sender, ProgressChangedEventArgs e);

		///
		/// File state of element
		///
		private FileState fileState = FileState.UNMODIFIED;

		protected readonly ProgressDialog progressDialog;

		private System.Windows.Forms.Timer timer;
		

		/// <summary>
		/// Initializierung
		/// </summary>
		public CSBaseUserControl()
		{
			this.helper = new ModifiedControlHelper(this);

			// In the designer there is no service, worker or dialog, so every member that uses
			// them must not run there.
			if(ControlUtil.DesignMode) return;

			this.service = CoCoDTOServiceFactory.getInstance();

			// A derived class overrides this to call the overload with its DoWork handler, so the
			// worker exists before the dialog is built on it.
			this.InitializeBackgroundWorker();
			progressDialog = new ProgressDialog(backgroundWorker);

			ParentChanged += new EventHandler(ParentChangedEventHandler);	
		}

		/// <summary>
		/// Ist Modified
		/// </summary>
		public bool ControlModified
		{
			get
			{
				return this.helper.ControlModified;
			}
			set
			{
				// only if read was performed and the progress dialog is not canceled we will set that the control was modified
				if (firstReadDone && !progressDialog.Canceled)
				{
					this.helper.ControlModified = value;
					if (value && controlChangedHandler != null)
					{
						controlChangedHandler(this, null);
					}
				}
			}
		}

		private void ParentChangedEventHandler(object sender, EventArgs e)
		{
			Control parent = Parent;
			if (parent != null)
			{
				// Each parent change adds another handler to the new parent, and handlers on
				// earlier parents are never removed.
				parent.Enter +=new EventHandler(ParentEnter);
			}
		}
		
		private void ParentEnter(object sender, EventArgs e)
		{
		}



		#region Implementation of IReadWriteConfig

		/// <summary>
		/// Read configuration
		/// </summary>
		public void ReadConfig()
		{
            // if the cocoagentwrapper or aystemmanager are not up, we cannot read configuration
            if (!service.IsConnected())
                return;

			if(backgroundWorker.IsBusy)
				throw new Exception(CSDictionary.Wordbook.getInstance().GetDictionaryText("Operation läuft bereits"));

            // Clears any leftover signal so that JoinAsyncTask waits for this run instead of
            // returning on a stale one. The event is never set within this class, so a derived
            // DoWork handler has to set it, or JoinAsyncTask blocks forever.
            asyncOpsAreDone.Reset();
			backgroundWorker.RunWorkerAsync(null);
			// ShowDialog blocks until WorkCompleteCallback closes the dialog, so the steps below
			// run only after the worker has finished.
			progressDialog.ShowDialog(this);

			// Runs after the read, so values set while filling the controls do not leave the
			// control marked as modified.
			ControlModified=false;
		}


		/// <summary>
		/// Write configuration
		/// </summary>
		public virtual void WriteConfig()
		{
		}

		/// <summary>
		/// setze Resultat
		/// </summary>
		protected virtual void SetResult(object result)
		{
		}

		protected virtual void InitializeBackgroundWorker()
		{
		}

		protected void InitializeBackgroundWorker(DoWorkEventHandler doWorkEventHandler)
		{
			backgroundWorker = new System.ComponentModel.BackgroundWorker();
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.DoWork += doWorkEventHandler;
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
		}


		#region asynchron calls

		/// <summary>
		/// handler gets called when background worker has completed
		/// </summary>
		private void WorkCompleteCallback(object sender, RunWorkerCompletedEventArgs e)
		{
			this.progressDialog.Close();

			// If an error occurred we need to transport it.
			if(e.Error != null) 
			{
				MessageBox.Show(this, e.Error.Message);
				return;
			} 
		

			if(e.Cancelled) 
			{
				MessageBox.Show(this, Wordbook.getInstance().GetDictionaryText("Abbruch"));
				return;
			}
		

			// A null result is skipped, so SetResult never receives null.
			if(e.Result == null)
			{
				return;
			}

			SetResult(e.Result);
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// RunWorkerCompleted may be raised off the UI thread, so closing the dialog and
			// showing messages is marshalled back to it.
			if (InvokeRequired)
			{
				BeginInvoke(new InvokeDelegateWorkCompleteCallback(WorkCompleteCallback), new object [] {sender,e});
			}
			else
			{
				WorkCompleteCallback(sender, e);
			}
		}

		private void ProgressChangedCallback(object sender, ProgressChangedEventArgs e)
		{
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new InvokeDelegateProgressChangedCallback(ProgressChangedCallback), new object [] {sender,e});
			}
			else
			{
				ProgressChangedCallback(sender, e);
			}
		}


		#endregion asynchron calls

		protected void WriteConfig(object config)
		{
			// Only one read or write can run at a time, since both share one worker.
			if(backgroundWorker.IsBusy)
				throw new Exception(CSDictionary.Wordbook.getInstance().GetDictionaryText("Operation läuft bereits"));

            this.asyncOpsAreDone.Reset();
			backgroundWorker.RunWorkerAsync(config);
			progressDialog.ShowDialog(this);

			// Once a write finishes, the panel counts as unmodified again, even after an error or
			// cancellation.
			ControlModified=false;
		}
		
		#endregion Implementation of IReadWriteConfig

        public void JoinAsyncTask()
        {
            asyncOpsAreDone.WaitOne();
        }


		#region Implemenation of IFirstEnter

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FileState FileState
		{
			get {return this.fileState;}
			set {this.fileState=value;}
		}

		/// <summary>
		/// EventHandler um die Konfiguration einzulesen
		/// </summary>
		public virtual void OnFirstEnter()
		{
             //nothing to do in server mode
            if(this.fileState != FileState.UNMODIFIED)
            {
                // Without a server read the panel counts as initialised right away, so changes are
                // tracked at once.
                this.firstReadDone = true;
                return;
            }

            // The read is put off by one 50 ms tick, so the panel can appear before the modal
            // progress dialog opens over it.
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(TimerEventProcessor);	
            if (!ControlUtil.DesignMode) // verhindert Fehler  im VS-Designer
            {
                this.timer.Start();
            }
		}

		/// <summary>
		/// eventhanlder to process timer
		/// </summary>
		private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
		{
			// Stopped before reading, because the modal dialog keeps pumping messages and would
			// otherwise let the timer fire again.
			timer.Stop();
			ReadConfig();
            // Set after ReadConfig returns, even if it returned early with no connection, so later
            // edits are then tracked.
            firstReadDone = true;
		}

        /// <summary>
        /// Service for GUI-server-communication
        /// </summary>
        private readonly CoCoDTOService.CoCoDTOService service;

		/// <summary>
		/// helper class to handle changes of the control
		/// </summary>
		private readonly ModifiedControlHelper helper;

        /// <summary>
        /// Background worker thread to make asynchronous GUI-server communication feasible
        /// </summary>
        protected System.ComponentModel.BackgroundWorker backgroundWorker;

		/// <summary>
		/// Indicates whether this object was initilized (either with values from service or with dialog's default values)
		/// </summary>
        private bool firstReadDone;

        /// <summary>
        /// allows us to wait until our async operations are done
        /// </summary>
        protected AutoResetEvent asyncOpsAreDone = new AutoResetEvent(false);

		#endregion Implemenation of IFirstEnter
	}
}
