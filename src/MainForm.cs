/*
 * Hosts an LNS device plug-in window: a side tool strip of buttons, one per functional block of
 * the device, each opening a configuration sub-form that is embedded in the central panel. Loading
 * is queued on the UI thread by LoadPlugin. The handler resolves the target device from either a
 * device or one of its LonMark objects, and checks the device application version against this
 * assembly's version. It then preselects the matching button. Each opened sub-form is cached in
 * its button's Tag. Saving, the unsaved-changes check and cleanup all walk those Tags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Echelon;
using SC = System.Convert;
using LNS = Echelon.LNS.Interop;
using LFW = Echelon.LNS.Plugin.Framework;
using System.Reflection;

namespace ZallaNex.DevicePlugIn
{
	/// <summary>
	/// Plug-in User Interface.
	/// </summary>
	public class MainForm : Echelon.LNS.Plugin.PluginFormBase
	{
		/// <summary>
		/// Signature matching AsyncHandlerLoadPlugin, so LoadPlugin can queue it with BeginInvoke.
		/// </summary>
		private delegate void AsyncDelegateLoadPlugin(object lca_object, LNS.LcaSystem lca_system);
		private const string DOC_FILE = "ZallaNex_User_Manual.pdf"; // Nome documento allegato
		/// <summary>
		/// Equals the number of ToolStripButtons in tsLonMarkObj (Node Object, eight gates, Common,
		/// Conversion, Digital I/O, Reader); SaveConfig divides by it to scale the progress bar.
		/// </summary>
		private const int NUM_OBJECTS = 13;
		private System.ComponentModel.IContainer components;
		private ToolStripStatusLabel tsDeviceName;
		private ToolStripStatusLabel tsDeviceVersion;
		private ToolStrip toolStrip;
		private StatusStrip statusStrip;
		private ToolStripSeparator tsSeparator1;
		private ToolStripSeparator tsSeparator2;
		private ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Every ToolStripButton here keeps its sub-form in Tag once it has been opened; a null Tag
		/// means the block was never opened.
		/// </summary>
		private ToolStrip tsLonMarkObj;

		private ToolStripButton tsbNodeObject;
		private ToolStripButton tsbConversion;
		private ToolStripButton tsbDigitalIO;
		private ToolStripButton tsbReader;
		private Panel pBackground;

		/// <summary>
		/// Device whose blocks the sub-forms edit; it is passed by ref to every sub-form
		/// constructor.
		/// </summary>
		LNS.LcaAppDevice		m_device;
		UCPTversion				m_Version;
		object					m_LcaObject;
		public LNS.LcaSystem	m_LcaSystem;
		/// <summary>
		/// Sub-form currently shown inside pBackground; it is hidden, not closed, when another
		/// button is chosen.
		/// </summary>
		Form					m_ActiveForm;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripProgressBar tsProgress;
		private ToolStripStatusLabel tsAction;
		private ToolStripStatusLabel tsMode;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsbGate1;
		private ToolStripButton tsbGate2;
		private ToolStripButton tsbGate3;
		private ToolStripButton tsbGate4;
		private ToolStripButton tsbGate5;
		private ToolStripButton tsbGate6;
		private ToolStripButton tsbGate7;
		private ToolStripButton tsbGate8;
		private ToolStripButton tsbCommon;
		private ToolStripSeparator tsSeparator3;
		private ToolStripButton tsSaveBtn;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton tsCloseBtn;
		private ToolStripButton tsDocBtn;
		private ToolStripSeparator tsSeparator4;
		private ToolStripButton tsAboutBtn;
		private ToolStripButton tsOptions;
		private ToolStripSeparator toolStripSeparator7;
		/// <summary>
		/// Zero-based conversion index handed to FConversion when it is created; "Conversion 3"
		/// gives 2.
		/// </summary>
		int m_conv_selected;
		ZallaNex.DevicePlugIn.Properties.Settings m_setting;
		/// <summary>
		/// When false, hiding the window kills the current process (see MainForm_VisibleChanged).
		/// </summary>
		bool m_StandAlone;

		// Constructor 1
		public MainForm()
		{
			InitializeComponent();
		}

		// Constructor 2
		public MainForm(string caption)
		{
			InitializeComponent();

			// Leaves hiding the window to end the process.
			m_StandAlone = false;
			m_setting = new ZallaNex.DevicePlugIn.Properties.Settings();
			this.Text = caption;
		}

		// Constructor 3
		public MainForm(string caption, object lca_object, LNS.LcaSystem lca_system)
		{
			InitializeComponent();

			// Hiding the window only hides it; the process keeps running.
			m_StandAlone = true;
			m_setting = new ZallaNex.DevicePlugIn.Properties.Settings();
			this.Text = caption;

			CreateHandle(); // LoadPlugin's BeginInvoke needs the window handle
			// Paints the window before the queued load starts.
			Update();
			LoadPlugin(lca_object, lca_system); // Load Device
		}

		/// <summary>
		/// Eventually release all unmanaged resources.
		/// </summary>
		~MainForm()
		{
			// Closes and disposes any sub-forms still held in button Tags.
			ClearAllData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if(disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is called to set up the UI that is provided by this plugin.
		/// </summary>
		public void LoadPlugin(object lca_object, LNS.LcaSystem lca_system)
		{
			// Set device data (first call is asynchronous)
			AsyncDelegateLoadPlugin d = new AsyncDelegateLoadPlugin(AsyncHandlerLoadPlugin);
			// Packed in the delegate's parameter order for BeginInvoke.
			object[] arguments = new object[] { lca_object, lca_system };
			// Returns at once; the handler runs later on the UI thread, once the message loop
			// processes the request.
			BeginInvoke(d, arguments );
		}
		private void AsyncHandlerLoadPlugin(object lca_object, LNS.LcaSystem lca_system)
		{
			try
			{
				// Clear plugin
				ClearAllData();

				// Copy device in local variable
				m_LcaSystem = lca_system;
				// Either an LcaAppDevice or an LcaLonMarkObject; the branches below accept only
				// these two.
				m_LcaObject = lca_object;
				// Refreshes the ON-LINE/OFF-LINE label without a warning.
				UpdateMgmtMode(false);

				// Commands stay disabled until loading completes. An early return or an exception
				// leaves them disabled.
				toolStrip.Enabled = false;
				foreach (ToolStripItem item in tsLonMarkObj.Items)
				{
					if (item is ToolStripButton)
					{
						((ToolStripButton)item).Checked = false;
						// FontStyle.Regular is zero, so the AND clears every style bit and the
						// button text turns plain.
						item.Font = new Font(item.Font, item.Font.Style & FontStyle.Regular);
					}
				}

				// Set LonMarkObject
				if (m_LcaObject is LNS.LcaAppDevice) m_device = (LNS.LcaAppDevice)m_LcaObject;
				else if (m_LcaObject is LNS.LcaLonMarkObject)
				{
					// Walks up from a LonMark object to its object collection, then to the
					// interface, then to the owning device.
					LNS.LcaLonMarkObjects lcaLMObjs = (LNS.LcaLonMarkObjects)(((LNS.LcaLonMarkObject)m_LcaObject).Parent);
					LNS.LcaInterface lcaInter = (LNS.LcaInterface)(lcaLMObjs.Parent);
					m_device = (LNS.LcaAppDevice)(lcaInter.Parent);
				}

				tsDeviceName.Text = " Nodo: " + m_device.Name + "  ";
				try
				{
					// Any failure here, such as a missing "Node Object", falls to the catch below,
					// which shows "????" and lets loading continue.
					m_Version = new UCPTversion(m_device.Interface.LonMarkObjects.ItemByProgrammaticName("Node Object"));
					tsDeviceVersion.Text = " Versione: " + m_Version.ShortStrVersion + "  ";

					DialogResult ret = DialogResult.Yes;
					if (m_setting.CheckVersion) // Controllo versione
					{
						// Versions are packed as major*1000+minor. Example: device 1.5 gives 1005
						// and plug-in 1.7 gives 1007, so the first warning is shown. Equal values
						// show nothing and keep ret at Yes.
						if ((m_Version.MajorVer * 1000 + m_Version.MinorVer) < (Assembly.GetExecutingAssembly().GetName().Version.Major *1000 + Assembly.GetExecutingAssembly().GetName().Version.Minor))
						{ // Versione Plugin maggiore
							ret = MessageBox.Show("La versione dell'applicazione presente nel nodo <" + m_device.Name + "> non implementa alcune funzionalità gestite da questa versione di PlugIn.\nSi desidera continuare ?", "Avvertimento", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}
						else if ((m_Version.MajorVer * 1000 + m_Version.MinorVer) > (Assembly.GetExecutingAssembly().GetName().Version.Major *1000 + Assembly.GetExecutingAssembly().GetName().Version.Minor))
						{ // Versione Plugin minore
							ret = MessageBox.Show("La versione dell'applicazione presente nel nodo <" + m_device.Name + "> implementa delle funzionalità non gestite da questa versione di PlugIn.\nSi desidera continuare ?", "Avvertimento", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}

						// Declining hides the window. That raises VisibleChanged, which may prompt
						// to save and may kill the process.
						if (ret != DialogResult.Yes)
						{
							Visible = false;
							return;
						}
					}
				}
				catch
				{
					tsDeviceVersion.Text = " Versione: ???? ";
				}

				// Default conversion index when the chosen object is not a conversion block.
				m_conv_selected = 0;
				if (m_LcaObject is LNS.LcaLonMarkObject)
				{
					LNS.LcaLonMarkObject lcaLMObj = (LNS.LcaLonMarkObject)m_LcaObject;
					// Simulates a click on the button for the object the plug-in was opened on.
					// "Conversion N" also sets index N-1 first. Both digital inputs and "Relay"
					// share the Digital I/O button. Any other name opens no sub-form.
					if (lcaLMObj.ProgrammaticName == "Node Object") tsbLonMarkObject_Click(tsbNodeObject, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 1") tsbLonMarkObject_Click(tsbGate1, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 2") tsbLonMarkObject_Click(tsbGate2, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 3") tsbLonMarkObject_Click(tsbGate3, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 4") tsbLonMarkObject_Click(tsbGate4, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 5") tsbLonMarkObject_Click(tsbGate5, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 6") tsbLonMarkObject_Click(tsbGate6, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 7") tsbLonMarkObject_Click(tsbGate7, null);
					else if (lcaLMObj.ProgrammaticName == "Gate 8") tsbLonMarkObject_Click(tsbGate8, null);
					else if (lcaLMObj.ProgrammaticName == "Common") tsbLonMarkObject_Click(tsbCommon, null);
					else if (lcaLMObj.ProgrammaticName == "Conversion 1") { m_conv_selected = 0; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 2") { m_conv_selected = 1; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 3") { m_conv_selected = 2; tsbLonMarkObject_Click(tsbConversion, null); }
                    else if (lcaLMObj.ProgrammaticName == "Conversion 4") { m_conv_selected = 3; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 5") { m_conv_selected = 4; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 6") { m_conv_selected = 5; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 7") { m_conv_selected = 6; tsbLonMarkObject_Click(tsbConversion, null); }
					else if (lcaLMObj.ProgrammaticName == "Conversion 8") { m_conv_selected = 7; tsbLonMarkObject_Click(tsbConversion, null); }
					else if ((lcaLMObj.ProgrammaticName == "Digital Input 1") || (lcaLMObj.ProgrammaticName == "Digital Input 2") || (lcaLMObj.ProgrammaticName == "Relay")) tsbLonMarkObject_Click(tsbDigitalIO, null);
					else if (lcaLMObj.ProgrammaticName == "Reader") tsbLonMarkObject_Click(tsbReader, null);
				}

				toolStrip.Enabled = true;
			}
			catch (Exception ex)
			{
				// Reports any load failure; the tool strip is not re-enabled on this path.
				MessageBox.Show("Si é verificato un errore durante la lettura dei parametri di configurazione.\n\n " + ex.Message, "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void SaveConfig()
		{
			try
			{
				// With warning true, an OFF-LINE mode shows a notice before anything is written.
				UpdateMgmtMode(true);

				bool error = false;
				// Counts ToolStripButtons only, separators excluded. Example: the first button
				// shows 1*100/13 = 7 percent and the thirteenth shows 100.
				int i = 0;
				foreach (ToolStripItem item in tsLonMarkObj.Items)
				{
					if (item is ToolStripButton)
					{
						ShowActionMessage("Scrittura parametri di configurazione ...  ", (++i * 100 / NUM_OBJECTS));

						// Buttons never opened have no sub-form and nothing to save.
						if (item.Tag != null)
						{
							// Every opened sub-form is saved even after one fails. A true return
							// from Save is treated as an error and OR'd into the flag.
							if (item.Tag is FNodeObject) error |= ((FNodeObject)item.Tag).Save();
							else if (item.Tag is FGate) error |= ((FGate)item.Tag).Save();
							else if (item.Tag is FCommon) error |= ((FCommon)item.Tag).Save();
							else if (item.Tag is FConversion) error |= ((FConversion)item.Tag).Save();
							else if (item.Tag is FDigitalIO) error |= ((FDigitalIO)item.Tag).Save();
							else if (item.Tag is FReader) error |= ((FReader)item.Tag).Save();
						}
					}
				}

				// After a failed save, the LNS system's last error text is appended to the
				// warning.
				if (error) MessageBox.Show("Si é verificato un errore durante la scrittura dei parametri di configurazione.\n" + m_LcaSystem.LastError.Description, "Avvertimento", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Si é verificato un errore durante la scrittura dei parametri di configurazione.\n\n " + ex.Message, "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Clears the status text and hides the progress bar, whatever the outcome.
				ShowActionMessage("", 0);
			}
		}

		/// <summary>
		/// Each cached sub-form is closed, disposed and its Tag cleared, so the next click creates
		/// a new one. Any exception is swallowed, because this also runs from the finalizer.
		/// </summary>
		private void ClearAllData()
		{
			try
			{
				foreach (ToolStripItem t in tsLonMarkObj.Items)
				{
					if (t.Tag != null)
					{
						if (t.Tag is FNodeObject) { ((FNodeObject)t.Tag).Close(); ((FNodeObject)t.Tag).Dispose(); }
						else if (t.Tag is FGate) { ((FGate)t.Tag).Close(); ((FGate)t.Tag).Dispose(); }
						else if (t.Tag is FCommon) { ((FCommon)t.Tag).Close(); ((FCommon)t.Tag).Dispose(); }
						else if (t.Tag is FConversion) { ((FConversion)t.Tag).Close(); ((FConversion)t.Tag).Dispose(); }
						else if (t.Tag is FDigitalIO) { ((FDigitalIO)t.Tag).Close(); ((FDigitalIO)t.Tag).Dispose(); }
						else if (t.Tag is FReader) { ((FReader)t.Tag).Close(); ((FReader)t.Tag).Dispose(); }
						t.Tag = null;
					}
				}

				m_ActiveForm = null;
				// UpdateMgmtMode leaves the mode label unchanged while this is null.
				m_LcaSystem = null;
			}
			catch {}
		}

		/// <summary>
		/// Moving focus to the panel before Click takes focus away from any control in the active
		/// sub-form. Its focus-loss handlers therefore run before NeedToSave is checked.
		/// </summary>
		private void tsSaveBtn_MouseDown(object sender, MouseEventArgs e)
		{
			pBackground.Focus();
		}

		private void tsSaveBtn_Click(object sender, EventArgs e)
		{
			// Nothing is written when no opened sub-form reports changes.
			if (NeedToSave()) SaveConfig();
		}

		private void tsCloseBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tsAboutBtn_Click(object sender, EventArgs e)
		{
			FAbout about = new FAbout(false);
			about.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			about.Dispose();
		}

		private void tsOptionsBtn_Click(object sender, EventArgs e)
		{
			FOptions settings = new FOptions();
			settings.ShowDialog();
			settings.Dispose();
			// Re-reads the stored settings so changes made in the options dialog apply, such as
			// CheckVersion on the next load.
			m_setting.Reload();
		}

		private void tsDocBtn_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process myProcess = null;
			try
			{
				myProcess = new System.Diagnostics.Process();
				myProcess.StartInfo.FileName = DOC_FILE;
				// DOC_FILE is a bare file name, so it is looked up in the application's startup
				// directory.
				myProcess.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
				myProcess.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Si é verificato un errore durate l'apertura del documento < " + DOC_FILE + " >.\n" + ex.Message, "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void MainForm_VisibleChanged(object sender, EventArgs e)
		{
			// Runs only when the window is hidden, not when it is shown.
			if (!Visible)
			{
				if (NeedToSave())
				{
					DialogResult ret = MessageBox.Show("Alcune modifiche non sono state salvate.\nSalvare le modifiche ?", "Conferma", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (ret == DialogResult.Yes) SaveConfig();
				}
				if(!m_StandAlone)
				{
					// In the mode set by the caption-only constructor, hiding the window ends the
					// whole process after the save prompt.
					System.Diagnostics.Process myProcess = System.Diagnostics.Process.GetCurrentProcess();
					myProcess.Kill();
				}
			}
		}

		/// <summary>
		/// Stops at the first opened sub-form reporting unsaved changes. Buttons without a Tag are
		/// skipped, so false means no opened sub-form has changes.
		/// </summary>
		private bool NeedToSave()
		{
			foreach (ToolStripItem item in tsLonMarkObj.Items)
			{
				if (item.Tag != null)
				{
					if (item.Tag is FNodeObject) { if (((FNodeObject)item.Tag).NeedToSave()) return true; }
					else if (item.Tag is FGate) { if (((FGate)item.Tag).NeedToSave()) return true; }
					else if (item.Tag is FCommon) { if (((FCommon)item.Tag).NeedToSave()) return true; }
					else if (item.Tag is FConversion) { if (((FConversion)item.Tag).NeedToSave()) return true; }
					else if (item.Tag is FDigitalIO) { if (((FDigitalIO)item.Tag).NeedToSave()) return true; }
					else if (item.Tag is FReader) { if (((FReader)item.Tag).NeedToSave()) return true; }
				}
			}

			return false;
		}

		/// <summary>
		/// Shared click handler for every block button. It marks the clicked button as checked and
		/// bold. It reuses the sub-form cached in the button's Tag, or creates it on the first
		/// click, and embeds it in pBackground.
		/// </summary>
		private void tsbLonMarkObject_Click(object sender, System.EventArgs e)
		{
			UpdateMgmtMode(false);
			// Guards the casts below; a sender of any other type only refreshes the mode label.
			if (sender is ToolStripButton)
			{
				foreach (ToolStripItem item in tsLonMarkObj.Items)
				{
					if (item is ToolStripButton)
					{
						((ToolStripButton)item).Checked = false;
						item.Font = new Font(item.Font, item.Font.Style & FontStyle.Regular);
					}
				}

				((ToolStripButton)sender).Checked = true;
				((ToolStripButton)sender).Font = new Font(((ToolStripButton)sender).Font, ((ToolStripButton)sender).Font.Style | FontStyle.Bold);

				if (((ToolStripButton)sender).Tag != null)
				{
					// A cached sub-form that is already active is left as it is. Otherwise the
					// current one is hidden and the cached one becomes active.
					if (m_ActiveForm != null) if (!m_ActiveForm.Equals(((ToolStripButton)sender).Tag))
					{
						m_ActiveForm.Hide();
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
				}
				else
				{
					// The previous sub-form is hidden before the new one is built.
					if (m_ActiveForm != null) m_ActiveForm.Hide();
					if (((ToolStripButton)sender).Equals(tsbNodeObject))
					{
						((ToolStripButton)sender).Tag = new FNodeObject(this, ref m_device);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate1))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 1);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate2))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 2);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate3))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 3);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate4))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 4);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate5))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 5);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate6))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 6);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate7))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 7);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbGate8))
					{
						((ToolStripButton)sender).Tag = new FGate(this, ref m_device, 8);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbCommon))
					{
						((ToolStripButton)sender).Tag = new FCommon(this, ref m_device);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbConversion))
					{
						((ToolStripButton)sender).Tag = new FConversion(this, ref m_device, m_conv_selected);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbDigitalIO))
					{
						((ToolStripButton)sender).Tag = new FDigitalIO(this, ref m_device);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
					if (((ToolStripButton)sender).Equals(tsbReader))
					{
						((ToolStripButton)sender).Tag = new FReader(this, ref m_device);
						m_ActiveForm = (Form)((ToolStripButton)sender).Tag;
					}
				}

				// Turns the sub-form into a child control that fills the central panel instead of
				// a separate window.
				m_ActiveForm.TopLevel = false;
				m_ActiveForm.Parent = pBackground;
				m_ActiveForm.Dock = DockStyle.Fill;
				m_ActiveForm.Show();
				
				// The window title becomes the plug-in name followed by the chosen block's button
				// text.
				this.Text = PluginObject.PluginInfo.Name + " - " + ((ToolStripButton)sender).Text;
				ShowActionMessage("", 0);
			}
		}

		// Metodo per la visualizzazione del messaggio e del Progress-Bar
		// sulla Status-Bar
		public void ShowActionMessage(string msg, int progress)
		{
			tsAction.Text = msg;

			// Only 1 to 100 shows the bar. Zero or any other value hides it, so
			// ShowActionMessage("", 0) clears the status area.
			if ((progress > 0) && (progress <= 100))
			{
				tsProgress.Visible = true;
				tsProgress.Value = progress;
			}
			else tsProgress.Visible = false;

			// Repaints at once, so progress shows during long synchronous work such as the
			// SaveConfig loop.
			Update();
		}

		// Metodo per la visualizzazione sulla Status-Bar della modalità di gestione
		private void UpdateMgmtMode(bool warning)
		{
			if (m_LcaSystem != null)
			{
				// MgmtMode 0 is shown as ON-LINE. Any other value is shown as OFF-LINE, with the
				// notice when warning is true.
				if (m_LcaSystem.MgmtMode == 0)
				{
					tsMode.Image = Properties.Resources.flag_green;
					tsMode.Text = " ON-LINE ";
				}
				else
				{
					tsMode.Image = Properties.Resources.flag_red;
					tsMode.Text = " OFF-LINE ";
					if (warning) MessageBox.Show("Modalità OFF-LINE.\nLe modifiche verranno memorizzate unicamente nel DB LNS!", "Avvertimento", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout. The order of items in tsLonMarkObj sets the save and progress
		/// order, and NUM_OBJECTS must match its button count. Every block button is wired to
		/// tsbLonMarkObject_Click, and VisibleChanged is wired to MainForm_VisibleChanged.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsDeviceName = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsDeviceVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsMode = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsAction = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsSaveBtn = new System.Windows.Forms.ToolStripButton();
			this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsOptions = new System.Windows.Forms.ToolStripButton();
			this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAboutBtn = new System.Windows.Forms.ToolStripButton();
			this.tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDocBtn = new System.Windows.Forms.ToolStripButton();
			this.tsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsCloseBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLonMarkObj = new System.Windows.Forms.ToolStrip();
			this.tsbNodeObject = new System.Windows.Forms.ToolStripButton();
			this.tsbGate1 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate2 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate3 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate4 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate5 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate6 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate7 = new System.Windows.Forms.ToolStripButton();
			this.tsbGate8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbCommon = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbConversion = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDigitalIO = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbReader = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.pBackground = new System.Windows.Forms.Panel();
			this.statusStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.tsLonMarkObj.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.AutoSize = false;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDeviceName,
            this.tsDeviceVersion,
            this.tsMode,
            this.tsAction,
            this.tsProgress});
			this.statusStrip.Location = new System.Drawing.Point(0, 600);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.ShowItemToolTips = true;
			this.statusStrip.Size = new System.Drawing.Size(815, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 0;
			this.statusStrip.Text = "statusStrip";
			// 
			// tsDeviceName
			// 
			this.tsDeviceName.AutoToolTip = true;
			this.tsDeviceName.BackColor = System.Drawing.SystemColors.Control;
			this.tsDeviceName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tsDeviceName.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.tsDeviceName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsDeviceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDeviceName.Name = "tsDeviceName";
			this.tsDeviceName.Size = new System.Drawing.Size(84, 17);
			this.tsDeviceName.Text = "Device Name";
			this.tsDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tsDeviceName.ToolTipText = "Nome del nodo";
			// 
			// tsDeviceVersion
			// 
			this.tsDeviceVersion.BackColor = System.Drawing.SystemColors.Control;
			this.tsDeviceVersion.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tsDeviceVersion.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.tsDeviceVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsDeviceVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDeviceVersion.Name = "tsDeviceVersion";
			this.tsDeviceVersion.Size = new System.Drawing.Size(53, 17);
			this.tsDeviceVersion.Text = "Version";
			this.tsDeviceVersion.ToolTipText = "Versione della \"Application Image\" installata nel nodo";
			// 
			// tsMode
			// 
			this.tsMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tsMode.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.tsMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsMode.Image = global::ZallaNex.DevicePlugIn.Properties.Resources.flag_green;
			this.tsMode.Name = "tsMode";
			this.tsMode.Size = new System.Drawing.Size(58, 17);
			this.tsMode.Text = "Mode";
			this.tsMode.ToolTipText = "Modailità di Network Management";
			// 
			// tsAction
			// 
			this.tsAction.BackColor = System.Drawing.SystemColors.Control;
			this.tsAction.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.tsAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsAction.Name = "tsAction";
			this.tsAction.Size = new System.Drawing.Size(605, 17);
			this.tsAction.Spring = true;
			this.tsAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tsProgress
			// 
			this.tsProgress.AutoSize = false;
			this.tsProgress.BackColor = System.Drawing.SystemColors.Control;
			this.tsProgress.Name = "tsProgress";
			this.tsProgress.Size = new System.Drawing.Size(150, 16);
			this.tsProgress.Visible = false;
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSaveBtn,
            this.tsSeparator1,
            this.tsOptions,
            this.tsSeparator2,
            this.tsAboutBtn,
            this.tsSeparator3,
            this.tsDocBtn,
            this.tsSeparator4,
            this.tsCloseBtn,
            this.toolStripSeparator7});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(815, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip";
			// 
			// tsSaveBtn
			// 
			this.tsSaveBtn.Image = global::ZallaNex.DevicePlugIn.Properties.Resources.disk_blue_ok;
			this.tsSaveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSaveBtn.Name = "tsSaveBtn";
			this.tsSaveBtn.Size = new System.Drawing.Size(147, 22);
			this.tsSaveBtn.Text = "  &Salva Configurazioni  ";
			this.tsSaveBtn.Click += new System.EventHandler(this.tsSaveBtn_Click);
			this.tsSaveBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsSaveBtn_MouseDown);
			// 
			// tsSeparator1
			// 
			this.tsSeparator1.Name = "tsSeparator1";
			this.tsSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsOptions
			// 
			this.tsOptions.Image = global::ZallaNex.DevicePlugIn.Properties.Resources.gear;
			this.tsOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsOptions.Name = "tsOptions";
			this.tsOptions.Size = new System.Drawing.Size(80, 22);
			this.tsOptions.Text = "  &Opzioni  ";
			this.tsOptions.Click += new System.EventHandler(this.tsOptionsBtn_Click);
			// 
			// tsSeparator2
			// 
			this.tsSeparator2.Name = "tsSeparator2";
			this.tsSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsAboutBtn
			// 
			this.tsAboutBtn.Image = ((System.Drawing.Image)(resources.GetObject("tsAboutBtn.Image")));
			this.tsAboutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsAboutBtn.Name = "tsAboutBtn";
			this.tsAboutBtn.Size = new System.Drawing.Size(106, 22);
			this.tsAboutBtn.Text = "  &Informazioni  ";
			this.tsAboutBtn.Click += new System.EventHandler(this.tsAboutBtn_Click);
			// 
			// tsSeparator3
			// 
			this.tsSeparator3.Name = "tsSeparator3";
			this.tsSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsDocBtn
			// 
			this.tsDocBtn.Image = global::ZallaNex.DevicePlugIn.Properties.Resources.PDFFile1;
			this.tsDocBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDocBtn.Name = "tsDocBtn";
			this.tsDocBtn.Size = new System.Drawing.Size(129, 22);
			this.tsDocBtn.Text = "  &Documentazione  ";
			this.tsDocBtn.Click += new System.EventHandler(this.tsDocBtn_Click);
			// 
			// tsSeparator4
			// 
			this.tsSeparator4.Name = "tsSeparator4";
			this.tsSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsCloseBtn
			// 
			this.tsCloseBtn.Image = global::ZallaNex.DevicePlugIn.Properties.Resources.exit;
			this.tsCloseBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsCloseBtn.Name = "tsCloseBtn";
			this.tsCloseBtn.Size = new System.Drawing.Size(111, 22);
			this.tsCloseBtn.Text = "  &Chiudi Plugin  ";
			this.tsCloseBtn.Click += new System.EventHandler(this.tsCloseBtn_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(113, 6);
			// 
			// tsLonMarkObj
			// 
			this.tsLonMarkObj.AutoSize = false;
			this.tsLonMarkObj.Dock = System.Windows.Forms.DockStyle.Right;
			this.tsLonMarkObj.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsLonMarkObj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNodeObject,
            this.toolStripSeparator1,
            this.tsbGate1,
            this.tsbGate2,
            this.tsbGate3,
            this.tsbGate4,
            this.tsbGate5,
            this.tsbGate6,
            this.tsbGate7,
            this.tsbGate8,
            this.toolStripSeparator2,
            this.tsbCommon,
            this.toolStripSeparator3,
            this.tsbConversion,
            this.toolStripSeparator4,
            this.tsbDigitalIO,
            this.toolStripSeparator5,
            this.tsbReader,
            this.toolStripSeparator6});
			this.tsLonMarkObj.Location = new System.Drawing.Point(700, 25);
			this.tsLonMarkObj.Name = "tsLonMarkObj";
			this.tsLonMarkObj.Size = new System.Drawing.Size(115, 575);
			this.tsLonMarkObj.TabIndex = 7;
			// 
			// tsbNodeObject
			// 
			this.tsbNodeObject.AutoSize = false;
			this.tsbNodeObject.BackColor = System.Drawing.SystemColors.Control;
			this.tsbNodeObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbNodeObject.DoubleClickEnabled = true;
			this.tsbNodeObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbNodeObject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbNodeObject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNodeObject.Name = "tsbNodeObject";
			this.tsbNodeObject.Size = new System.Drawing.Size(110, 36);
			this.tsbNodeObject.Text = "Node Object";
			this.tsbNodeObject.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate1
			// 
			this.tsbGate1.AutoSize = false;
			this.tsbGate1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate1.DoubleClickEnabled = true;
			this.tsbGate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbGate1.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate1.Image")));
			this.tsbGate1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate1.Name = "tsbGate1";
			this.tsbGate1.Size = new System.Drawing.Size(110, 36);
			this.tsbGate1.Text = "Gate 1";
			this.tsbGate1.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate2
			// 
			this.tsbGate2.AutoSize = false;
			this.tsbGate2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate2.DoubleClickEnabled = true;
			this.tsbGate2.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate2.Image")));
			this.tsbGate2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate2.Name = "tsbGate2";
			this.tsbGate2.Size = new System.Drawing.Size(110, 36);
			this.tsbGate2.Text = "Gate 2";
			this.tsbGate2.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate3
			// 
			this.tsbGate3.AutoSize = false;
			this.tsbGate3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate3.DoubleClickEnabled = true;
			this.tsbGate3.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate3.Image")));
			this.tsbGate3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate3.Name = "tsbGate3";
			this.tsbGate3.Size = new System.Drawing.Size(110, 36);
			this.tsbGate3.Text = "Gate 3";
			this.tsbGate3.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate4
			// 
			this.tsbGate4.AutoSize = false;
			this.tsbGate4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate4.DoubleClickEnabled = true;
			this.tsbGate4.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate4.Image")));
			this.tsbGate4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate4.Name = "tsbGate4";
			this.tsbGate4.Size = new System.Drawing.Size(110, 36);
			this.tsbGate4.Text = "Gate 4";
			this.tsbGate4.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate5
			// 
			this.tsbGate5.AutoSize = false;
			this.tsbGate5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate5.DoubleClickEnabled = true;
			this.tsbGate5.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate5.Image")));
			this.tsbGate5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate5.Name = "tsbGate5";
			this.tsbGate5.Size = new System.Drawing.Size(110, 36);
			this.tsbGate5.Text = "Gate 5";
			this.tsbGate5.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate6
			// 
			this.tsbGate6.AutoSize = false;
			this.tsbGate6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate6.DoubleClickEnabled = true;
			this.tsbGate6.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate6.Image")));
			this.tsbGate6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate6.Name = "tsbGate6";
			this.tsbGate6.Size = new System.Drawing.Size(110, 36);
			this.tsbGate6.Text = "Gate 6";
			this.tsbGate6.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate7
			// 
			this.tsbGate7.AutoSize = false;
			this.tsbGate7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate7.DoubleClickEnabled = true;
			this.tsbGate7.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate7.Image")));
			this.tsbGate7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate7.Name = "tsbGate7";
			this.tsbGate7.Size = new System.Drawing.Size(110, 36);
			this.tsbGate7.Text = "Gate 7";
			this.tsbGate7.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// tsbGate8
			// 
			this.tsbGate8.AutoSize = false;
			this.tsbGate8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbGate8.DoubleClickEnabled = true;
			this.tsbGate8.Image = ((System.Drawing.Image)(resources.GetObject("tsbGate8.Image")));
			this.tsbGate8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGate8.Name = "tsbGate8";
			this.tsbGate8.Size = new System.Drawing.Size(110, 36);
			this.tsbGate8.Text = "Gate 8";
			this.tsbGate8.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(113, 6);
			// 
			// tsbCommon
			// 
			this.tsbCommon.AutoSize = false;
			this.tsbCommon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbCommon.DoubleClickEnabled = true;
			this.tsbCommon.Image = ((System.Drawing.Image)(resources.GetObject("tsbCommon.Image")));
			this.tsbCommon.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCommon.Name = "tsbCommon";
			this.tsbCommon.Size = new System.Drawing.Size(113, 36);
			this.tsbCommon.Text = "Common";
			this.tsbCommon.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(113, 6);
			// 
			// tsbConversion
			// 
			this.tsbConversion.AutoSize = false;
			this.tsbConversion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbConversion.DoubleClickEnabled = true;
			this.tsbConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbConversion.Image = ((System.Drawing.Image)(resources.GetObject("tsbConversion.Image")));
			this.tsbConversion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbConversion.Name = "tsbConversion";
			this.tsbConversion.Size = new System.Drawing.Size(110, 36);
			this.tsbConversion.Text = "Conversione NVs";
			this.tsbConversion.ToolTipText = "Conversione NVs";
			this.tsbConversion.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(113, 6);
			// 
			// tsbDigitalIO
			// 
			this.tsbDigitalIO.AutoSize = false;
			this.tsbDigitalIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbDigitalIO.DoubleClickEnabled = true;
			this.tsbDigitalIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbDigitalIO.Image = ((System.Drawing.Image)(resources.GetObject("tsbDigitalIO.Image")));
			this.tsbDigitalIO.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDigitalIO.Name = "tsbDigitalIO";
			this.tsbDigitalIO.Size = new System.Drawing.Size(110, 36);
			this.tsbDigitalIO.Text = "I/O Digitali";
			this.tsbDigitalIO.ToolTipText = "I/O Digitali";
			this.tsbDigitalIO.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(113, 6);
			// 
			// tsbReader
			// 
			this.tsbReader.AutoSize = false;
			this.tsbReader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbReader.DoubleClickEnabled = true;
			this.tsbReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbReader.Image = ((System.Drawing.Image)(resources.GetObject("tsbReader.Image")));
			this.tsbReader.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReader.Name = "tsbReader";
			this.tsbReader.Size = new System.Drawing.Size(110, 36);
			this.tsbReader.Text = "Lettore Badge";
			this.tsbReader.Click += new System.EventHandler(this.tsbLonMarkObject_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(113, 6);
			// 
			// pBackground
			// 
			this.pBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBackground.Location = new System.Drawing.Point(0, 25);
			this.pBackground.Name = "pBackground";
			this.pBackground.Size = new System.Drawing.Size(700, 575);
			this.pBackground.TabIndex = 8;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(815, 622);
			this.Controls.Add(this.pBackground);
			this.Controls.Add(this.tsLonMarkObj);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Plugin Name";
			this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.tsLonMarkObj.ResumeLayout(false);
			this.tsLonMarkObj.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
