/*
 * Owns two bindable lists of task entries, one of launchers and one of choosers, which LoadData
 * fills with hardcoded names. The constructor creates both collections empty, so bindings can
 * attach before any data exists. LoadData then adds the items, and each addition raises the
 * collection's own change notification. Finally it sets IsDataLoaded, so callers can tell whether
 * filling has already happened.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.ComponentModel;

namespace Services_Demo
{
    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both lists exist from construction on, so Launchers and Choosers are never null, even
        /// before LoadData runs.
        /// </summary>
        public MainViewModel()
        {
            this.Launchers = new ObservableCollection<ItemViewModel>();
            this.Choosers = new ObservableCollection<ItemViewModel>();
        }

        public ObservableCollection<ItemViewModel> Launchers { get; private set; }
        public ObservableCollection<ItemViewModel> Choosers { get; private set; }

        public bool IsDataLoaded { get; private set; }

        /// <summary>
        /// Appends rather than replaces, so a second call would add every entry again, giving
        /// twenty launchers and twelve choosers. Checking IsDataLoaded before calling avoids these
        /// duplicates.
        /// </summary>
        public void LoadData()
        {
            #region Launcher Tasks
            // Ten launcher entries, each flagged Launcher = true. Only TaskName is set, so
            // TaskDescription stays null.
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "EmailComposeTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "MarketplaceDetailTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "MarketplaceHubTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "MarketplaceSearchTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "MarketplaceReviewTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "MediaPlayerLauncher" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "PhoneCallTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "SearchTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "SmsComposeTask" });
            this.Launchers.Add(new ItemViewModel() { Launcher = true, TaskName = "WebBrowserTask" });
            #endregion
            #region Chooser Tasks
            // Six chooser entries, flagged Launcher = false to tell them apart from the launchers
            // above.
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "CameraCaptureTask" });
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "PhotoChooserTask" });
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "SaveEmailAddressTask" });
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "EmailAddressChooserTask" });
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "SavePhoneNumberTask" });
            this.Choosers.Add(new ItemViewModel() { Launcher = false, TaskName = "PhoneNumberChooserTask" });
            #endregion
            // Set only after both lists are filled.
            this.IsDataLoaded = true;
        }

        #region Simple Implementation INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
