using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Services_Demo
{
	public partial class MainPage : PhoneApplicationPage
	{
		// Constructor
		public MainPage()
		{
			this.InitializeComponent();

			// Both lists bind to the shared view model.
			DataContext = App.ViewModel;
			this.Loaded += MainPage_Loaded;
		}

		// Fills the view model once; LoadData itself does not check whether it already ran.
		private void MainPage_Loaded(object sender, RoutedEventArgs e)
		{
			if (!App.ViewModel.IsDataLoaded)
			{
				App.ViewModel.LoadData();
			}
		}

		// Opens the page of the task picked in either list.
		private void TaskListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ListBox listBox = (ListBox)sender;

			// Clearing the selection below raises this again with no item; nothing to open then.
			if (listBox.SelectedIndex == -1)
				return;

			ItemViewModel item = (ItemViewModel)listBox.SelectedItem;
			NavigationService.Navigate(new Uri("/" + item.TaskName + "Page.xaml", UriKind.Relative));

			// Cleared so that the same task can be picked again after Back.
			listBox.SelectedIndex = -1;
		}
	}
}
