/*
 * Holds one template entry's name, description and two image paths, and raises PropertyChanged on
 * every set so bound views refresh. The view model creates one instance per Template element of
 * its XML file and puts that same instance into both of its lists.
 */
using Syncfusion.Windows.Tools.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Win32;

namespace QuareTix
{
    public class ControlDetails : INotifyPropertyChanged
    {
        private string controlName;
        private string selectionImgPath;
        private string displayImgPath;
        private string controlDescription;

        public string ControlName
        {
            get { return controlName; }
            set { 
                controlName = value;
                NotifyPropertyChanged("ControlName");
            }
        }

        public string SelectionImgPath
        {
            get { return selectionImgPath; }
            set { 
                selectionImgPath = value;
                NotifyPropertyChanged("SelectionImgPath");
            }
        }

        public string DisplayImgPath
        {
            get { return displayImgPath; }
            set { 
                displayImgPath = value;
                NotifyPropertyChanged("DisplayImgPath");
            }
        }

        public string ControlDescription
        {
            get { return controlDescription; }
            set { 
                controlDescription = value;
                NotifyPropertyChanged("ControlDescription");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Each setter passes its own property
        /// name, which must match the property exactly or bindings won't update. A set raises the
        /// event even when the new value equals the old one.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged!=null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
