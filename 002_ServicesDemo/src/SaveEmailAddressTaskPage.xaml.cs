using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class SaveEmailAddressTaskPage : PhoneApplicationPage
	{
		// Constructor
		private SaveEmailAddressTask saveEmailAddressTask;
		public SaveEmailAddressTaskPage()
		{
			this.InitializeComponent();

			saveEmailAddressTask = new SaveEmailAddressTask();
			// The handler is attached once in the constructor so every save reports back through
			// this page.
			saveEmailAddressTask.Completed += new EventHandler<TaskEventArgs>(SaveEmailAddressTask_Completed);
		}

		private void Save_Click(object sender, RoutedEventArgs e)
		{
			// Set the parameters for the SaveEmailAddressTask.
			saveEmailAddressTask.Email = "sample@mail.example";

			// Add exception handling in case the user is already like to save an email address.
			try
			{
				// A second Show while a save is still in progress throws
				// InvalidOperationException; it is caught and ignored.
				saveEmailAddressTask.Show();
			}
			catch (InvalidOperationException ex)
			{
			}
		}
		void SaveEmailAddressTask_Completed(object sender, TaskEventArgs e)
		{
			// Check the TaskResult property and display an appropriate message.
			if (e.TaskResult == TaskResult.OK)
		    {
		        MessageBox.Show("Email was saved.");
		    }
		    else
		    {
		        // Cancel and other non-OK results are reported by their enum name.
		        MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
		    }
		}
	}
}
