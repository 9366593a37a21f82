/*
 * Holds one entry's task name, description and launcher flag for data binding, and raises
 * PropertyChanged with the property's name whenever a setter stores a different value. Every
 * setter updates its field first and then calls NotifyPropertyChanged, so listeners read the new
 * value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.ComponentModel;

namespace Services_Demo
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private string _taskName;
        public string TaskName
        {
            get
            {
                return _taskName;
            }
            set
            {
                // Strings compare by value here, so assigning an equal name raises no event, and
                // null to null also counts as unchanged.
                if (value != _taskName)
                {
                    _taskName = value;
                    NotifyPropertyChanged("TaskName");
                }
            }
        }

        private string _taskDescription;
        public string TaskDescription
        {
            get
            {
                return _taskDescription;
            }
            set
            {
                if (value != _taskDescription)
                {
                    _taskDescription = value;
                    NotifyPropertyChanged("TaskDescription");
                }
            }
        }
        /// <summary>
        /// True for entries built as launchers and false for choosers.
        /// </summary>
        private bool _launcher;
        public bool Launcher
        {
            get
            {
                return _launcher;
            }
            set
            {
                if (value != _launcher)
                {
                    _launcher = value;
                    NotifyPropertyChanged("Launcher");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            // Copying the delegate first means a subscriber removed after the null check cannot
            // leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
