using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class EmailAddressChooserTaskPage : PhoneApplicationPage
	{
		// Constructor
		EmailAddressChooserTask emailAddressChooserTask;
		public EmailAddressChooserTaskPage()
		{
			this.InitializeComponent();

			// Create and initialize the EmailAddressChooserTask and the Completed event delegate.
			emailAddressChooserTask = new EmailAddressChooserTask();
			// Attached once in the constructor so the chosen address comes back to this page.
			emailAddressChooserTask.Completed += new EventHandler<EmailResult>(emailAddressChooserTask_Completed);
		}

		// This method is called when the Choose button is clicked.
		// Show() method starts the chooser.
		private void Choose_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Show throws InvalidOperationException if the chooser is already open; ignoring
				// it makes repeated taps harmless.
				emailAddressChooserTask.Show();
			}
			catch (System.InvalidOperationException ex)
			{
			}
		}

		// This method is called when the EmailAddressChooserTask completes.
		private void emailAddressChooserTask_Completed(object sender, EmailResult e)
		{
			// Check the TaskResult property and display an appropriate message.
			if (e.TaskResult == TaskResult.OK)
			{
				MessageBox.Show(string.Format("Selected email is: {0}", e.Email));
			}
			else
			{
				// A cancelled pick reports its enum name rather than an address.
				MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
			}
		}
	}
}
