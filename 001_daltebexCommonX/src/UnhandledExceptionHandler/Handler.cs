using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using daltebex.MsgX;


namespace daltebex.CommonX.UnhandledExceptionHandler
{


	/// <summary>
	/// This is a class used to trap unhandled exceptions and present
	/// a dialog to the user.  It can be integrated with an application
	/// by creating an instance of this class and hooking up to the
	/// application's exception handlers:
	/// <code>
	/// 	Handler ufHandler = new Handler();
	///
	///	// Setup unhandled exception handling	
	///	AppDomain currentDomain = AppDomain.CurrentDomain;
	///	currentDomain.UnhandledException += new UnhandledExceptionEventHandler(ufHandler.OnUnhandledException);
	///	
	///	// Setup Windows forms exception handling
	///	Application.ThreadException += new ThreadExceptionEventHandler(ufHandler.OnGuiUnhandedException);
	///	Application.EnableVisualStyles();
	///
	///	// Run the application
	///	Application.Run(new frmMain());
	/// </code>
	/// </summary>
	public class Handler
	{
		/// <summary>
		/// Defaults to false, so the details button stays hidden unless ShowDetails is set before
		/// an exception arrives.
		/// </summary>
		private bool mShowDetails = false;
		/// <summary>
		/// Called to handle an unhandled exception
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnUnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			// Exception will be an Exception
			HandleUnhandledException(e.ExceptionObject);
		}

		/// <summary>
		/// Called to handle Windows forms exceptions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnGuiUnhandedException(Object sender, ThreadExceptionEventArgs e)
		{
			// The exception will be in e.Exception
			HandleUnhandledException(e.Exception);
		}

		/// <summary>
		/// Anything that is not an Exception, including null, is ignored silently with no dialog.
		/// </summary>
		public void HandleUnhandledException(Object o)
		{
			// In .NET 1.0, the exceptionObject will be of type Exception
			// This may be different in future releases of .NET
			Exception e = o as Exception;
			if (e != null)
			{
				try
				{
					// The process name becomes the dialog title. ShowDialog blocks this thread
					// until the dialog closes.
					Dialog d = new Dialog(e, Process.GetCurrentProcess().ProcessName, ShowDetails);
					d.ShowDialog();
				}
				catch
				{
					// Getting here is very bad.  Normally we should never let an unhandled 
					// exception make it this far because things could get very unstable.  
					// Because we've already started handling an unhandled exception, we
					// won't be able to handle another exception or application behavior will 
					// be unpredictable.  In this case, the application may or may not actually exit.
					try
					{
						// If this message box fails too, finally still calls Exit, and the
						// exception leaves the handler.
						MessageBox.Show(GeneralResources.ErrorFatal, GeneralResources.ErrorFatal, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						// Attempt to terminate the application anyway
						Application.Exit();
					}
				}
			}
		}

		/// <summary>
		/// Sets or returns whether or not details of the exception
		/// will be shown in the Dialog.
		/// </summary>
		public bool ShowDetails
		{
			get { return mShowDetails; }
			set { mShowDetails = value; }
		}
	}

}
