/*
 * Shows an unhandled exception to the user in a fixed-size WinForms dialog that ends the
 * application from either button. The constructor stores the exception, its ToString report and
 * the application name. Form_Load fills resource-supplied label text from them, btnDetails_Click
 * grows or shrinks the form to show the report, and btnSend_Click logs the exception before
 * exiting.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using daltebex.CommonX.ExceptionHandler;
using daltebex.MsgX;


namespace daltebex.CommonX.UnhandledExceptionHandler
{
	/// <summary>
	/// Dialog shown for an unhandled exception.  It shows an error message and, when the send button
	/// is clicked, logs the exception via <see cref="Logger"/> and exits the application.
	/// </summary>
	public class Dialog : Form
	{
		private System.ComponentModel.IContainer components;
		private Panel pnlTop;
		private Panel pnlDevider;
		private Label lblExceptionDate;
		private Label lblCaption;
		private Label lblDescription;
		private Button btnNotSend;
		internal Label lblTitle;
		internal Button btnSend;
		internal Button btnDetails;
		private Panel pnlDetails;
		private Label lblDetails;

		#region Getters

		/// <summary>
		/// Read-only accessors that return each designer control as is.
		/// </summary>
		public System.ComponentModel.IContainer Get_components
		{
			get { return components; }
		}

		public Panel Get_pnlTop
		{
			get { return pnlTop; }
		}

		public Panel Get_pnlDevider
		{
			get { return pnlDevider; }
		}

		public Label Get_lblExceptionDate
		{
			get { return lblExceptionDate; }
		}

		public Label Get_lblCaption
		{
			get { return lblCaption; }
		}

		public Label Get_lblDescription
		{
			get { return lblDescription; }
		}

		public Button Get_btnNotSend
		{
			get { return btnNotSend; }
		}

		public Label Get_lblTitle
		{
			get { return lblTitle; }
		}

		public Button Get_btnSend
		{
			get { return btnSend; }
		}

		public Button Get_btnDetails
		{
			get { return btnDetails; }
		}

		public Panel Get_pnlDetails
		{
			get { return pnlDetails; }
		}

		public Label Get_lblDetails
		{
			get { return lblDetails; }
		}
		#endregion


		/// <summary>
		/// mReport holds exception.ToString() taken at construction, so it carries the type,
		/// message and stack trace.
		/// </summary>
		private Exception mException;
		private String mAppName;
		private String mReport;
		private bool mShowDetails;

		/// <summary>
		/// Creates a new Dialog.
		/// </summary>
		/// <param name="exception">The exception to report and log</param>
		/// <param name="appName">The name of the application</param>
		/// <param name="showDetails">Whether the details button is shown</param>
		/// <remarks>
		/// The report is only shown if ShowDetails is set.
		/// </remarks>
		public Dialog( Exception exception, String appName, bool showDetails)
		{
			InitializeComponent();
			InitializeFields(exception, appName, showDetails);
		}

		/// <summary>
		/// A null exception throws NullReferenceException here, because ToString is called on it.
		/// </summary>
		protected void InitializeFields(Exception exception, String appName, bool showDetails)
		{
			mException = exception;
			mReport = exception.ToString();
			mAppName = appName;
			this.mShowDetails = showDetails;
		}

		private void Form_Load(System.Object sender, EventArgs e)
		{
			Text = mAppName;
			btnSend.Focus();
			// The label texts come from resources and are used as format strings, so their {0}
			// placeholders receive the application name and the current local time.
			lblTitle.Text = String.Format(lblTitle.Text, mAppName);
			lblExceptionDate.Text = String.Format(lblExceptionDate.Text, System.DateTime.Now);
			// we only want to show the details button if details are enabled
			btnDetails.Visible = mShowDetails;
			if (mShowDetails)
			{
				lblDetails.Text = mReport;
			}
		}

		private void btnDetails_Click(System.Object sender, EventArgs e)
		{
			// Height 217 is the collapsed layout and 374 the expanded one with room for
			// pnlDetails. The two resource images mark which state the button is in.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog));
			if (pnlDetails.Visible)
			{
				btnDetails.Image = (System.Drawing.Image)resources.GetObject("btnDetails.Image");
				Height = 217;
				pnlDetails.Visible = false;
			}
			else
			{
				btnDetails.Image = (System.Drawing.Image)resources.GetObject("btnDetails.Image1");
				Height = 374;
				pnlDetails.Visible = true;
			}
		}

		/// <summary>
		/// Logs the exception and exits the application.
		/// </summary>
		private void btnSend_Click(System.Object sender, EventArgs e)
		{
			// It's possible one step will fail and another will succeed
			// Try logging the exception first because that's the
			// step most likely to work!
			try
			{
				// Each step can throw. Whichever fails, the catch writes a local warning, and if
				// that warning also fails, the finally still calls Application.Exit before the
				// exception propagates.
				Logger.LogException(mException, LogTarget.CommonStorage, TraceEventType.Error);

				Logger.LogMessage(mAppName, 
					ExceptionTextLoader.LoadExceptionText(2069481205, -890673020, 2125171183), LogTarget.Local, TraceEventType.Information);

				MessageBox.Show(GeneralResources.ErrorReportWasSent, mAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception)
			{  
			  Logger.LogMessage(mAppName, ExceptionTextLoader.LoadExceptionText(834494541, -890672966, 2125171097), 
			  				  LogTarget.Local, TraceEventType.Warning);
			}
			finally
			{
				// Exit the application
				Application.Exit();
			}
		}

		private void btnNotSend_Click(System.Object sender, EventArgs e)
		{
			// just quit
			Application.Exit();
		}

		/// <summary>
		/// components is disposed only on explicit disposal, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{   
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing); 
		}

		/// <summary>
		/// Load is wired before the controls exist, which works because it fires only when the form
		/// is first shown. AcceptButton and CancelButton map Enter to send and Esc to not-send, and
		/// with ControlBox off the title bar has no close button.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += Form_Load;

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog));

			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlDevider = new System.Windows.Forms.Panel();
			this.lblExceptionDate = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btnNotSend = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnDetails = new System.Windows.Forms.Button();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.lblDetails = new System.Windows.Forms.Label();
			this.pnlTop.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.SuspendLayout();

			//
			//pnlTop
			//
			this.pnlTop.BackColor = System.Drawing.SystemColors.Window;
			this.pnlTop.Controls.Add(this.lblTitle);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.Name = "pnlTop";
			//
			//lblTitle
			//
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			//
			//pnlDevider
			//
			this.pnlDevider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.pnlDevider, "pnlDevider");
			this.pnlDevider.Name = "pnlDevider";
			//
			//lblExceptionDate
			//
			resources.ApplyResources(this.lblExceptionDate, "lblExceptionDate");
			this.lblExceptionDate.Name = "lblExceptionDate";
			//
			//lblCaption
			//
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.Name = "lblCaption";
			//
			//lblDescription
			//
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			//
			//btnNotSend
			//
			this.btnNotSend.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnNotSend, "btnNotSend");
			this.btnNotSend.Name = "btnNotSend";
			this.btnNotSend.UseVisualStyleBackColor = true;
			this.btnNotSend.Click += btnNotSend_Click;
			//
			//btnSend
			//
			this.btnSend.DialogResult = System.Windows.Forms.DialogResult.Yes;
			resources.ApplyResources(this.btnSend, "btnSend");
			this.btnSend.Name = "btnSend";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += btnSend_Click;
			//
			//btnDetails
			//
			this.btnDetails.DialogResult = System.Windows.Forms.DialogResult.None;
			resources.ApplyResources(this.btnDetails, "btnDetails");
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.UseVisualStyleBackColor = true;
			this.btnDetails.Click += btnDetails_Click;
			//
			//pnlDetails
			//
			resources.ApplyResources(this.pnlDetails, "pnlDetails");
			this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlDetails.Controls.Add(this.lblDetails);
			this.pnlDetails.Name = "pnlDetails";
			//
			//lblDetails
			//
			resources.ApplyResources(this.lblDetails, "lblDetails");
			this.lblDetails.Name = "lblDetails";
				//
			//Dialog
			//
			this.AcceptButton = this.btnSend;
			resources.ApplyResources(this, "$this");

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnNotSend;
			this.ControlBox = false;
			this.Controls.Add(this.pnlDetails);
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnNotSend);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.lblExceptionDate);
			this.Controls.Add(this.pnlDevider);
			this.Controls.Add(this.pnlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.pnlTop.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlDetails.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
