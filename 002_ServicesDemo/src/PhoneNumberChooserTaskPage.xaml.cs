using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class PhoneNumberChooserTaskPage : PhoneApplicationPage
	{
		// Constructor
		PhoneNumberChooserTask phoneNumberChooserTask;
		public PhoneNumberChooserTaskPage()
		{
			this.InitializeComponent();

			// Create and initialize the PhoneNumberChooserTask and the Completed event delegate.
			phoneNumberChooserTask = new PhoneNumberChooserTask();
			// Attached once in the constructor so the chosen number comes back to this page.
			phoneNumberChooserTask.Completed += new EventHandler<PhoneNumberResult>(phoneNumberChooserTask_Completed);
		}

		// This method is called when the Choose button is clicked.
		// Show() method starts the chooser.
		private void Choose_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Show throws InvalidOperationException if the chooser is already open; ignoring
				// it makes repeated taps harmless.
				phoneNumberChooserTask.Show();
			}
			catch (System.InvalidOperationException ex)
			{
			}
		}

		// This method is called when the PhoneNumberChooserTask completes.
		private void phoneNumberChooserTask_Completed(object sender, PhoneNumberResult e)
		{
			// Check the TaskResult property and display an appropriate message.
			if (e.TaskResult == TaskResult.OK)
			{
				MessageBox.Show(string.Format("Selected phone # is: {0}", e.PhoneNumber));
			}
			else
			{
				// A cancelled pick reports its enum name rather than a number.
				MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
			}
		}
	}
}
