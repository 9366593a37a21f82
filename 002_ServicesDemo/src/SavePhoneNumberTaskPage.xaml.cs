using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Services_Demo
{
	public partial class SavePhoneNumberTaskPage : PhoneApplicationPage
	{
		// Constructor
		private SavePhoneNumberTask savePhoneNumberTask;
		public SavePhoneNumberTaskPage()
		{
			this.InitializeComponent();

			savePhoneNumberTask = new SavePhoneNumberTask();
			// The task is kept in a field and hooked up once here, so every Show from Save_Click
			// reports through the same Completed handler.
			savePhoneNumberTask.Completed += new EventHandler<TaskEventArgs>(SavePhoneNumberTask_Completed);
		}

		private void Save_Click(object sender, RoutedEventArgs e)
		{
			// Set the parameters for the SavePhoneNumberTask.
			savePhoneNumberTask.PhoneNumber = "1231231234";

			// Add exception handling in case the user is already saving a phone number.
			try
			{
				// Show throws InvalidOperationException if a save is already under way; it is
				// swallowed so a second tap does nothing.
				savePhoneNumberTask.Show();
			}
			catch (InvalidOperationException ex)
			{
			}
		}
		void SavePhoneNumberTask_Completed(object sender, TaskEventArgs e)
		{
			// Check the TaskResult property and display an appropriate message.
			if (e.TaskResult == TaskResult.OK)
		    {
		        MessageBox.Show("Phone number saved.");
		    }
		    else
		    {
		        // Any result other than OK, such as Cancel, is shown by its enum name.
		        MessageBox.Show(string.Format("Task returned with {0} result.", e.TaskResult.ToString()));
		    }
		}
	}
}
