/*
 * View model shared by the editor window and the add dialog. It holds the attribute name and value
 * to write, the list of known names and the status text. Four of the string setters copy the value
 * into user settings and save at once. The constructor reads att_name, att_value and the list
 * back, so they carry over to the next ATTX run. The views save att_list themselves after changing
 * it, and selection work goes straight to editor_model.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.ObjectModel;
using System.Windows;

using UI_Functions;

namespace Attribute_Editor_X
{
    public class editor_view_model: base_vm
    {
        editor_model model;

        public editor_view_model()
        {
            model = new editor_model();
            att_name = Properties.Settings.Default.att_name;

            try
            {
                // If the stored text does not parse to a string list, the JSON call or the
                // collection constructor throws and the list starts empty; for example, text that
                // deserializes to null makes the constructor throw ArgumentNullException.
                att_list = new ObservableCollection<string>(Helper.deserialize_string_list(Properties.Settings.Default.att_list));
            } 
            catch
            {
                att_list = new ObservableCollection<string>();
            }

            att_name = Properties.Settings.Default.att_name;
            att_value = Properties.Settings.Default.att_value;
        } 

        private string _att_name;
        public string att_name { 
            get { return _att_name; }
            set 
            { 
                _att_name = value;
                // Each assignment writes the settings file, so a binding that updates on every
                // keystroke saves once per keystroke.
                Properties.Settings.Default.att_name = value;
                Properties.Settings.Default.Save();
                OnPropertyChanged("att_name");
            } 
        }
        private string _att_value;
        public string att_value
        {
            get { return _att_value; }
            set
            {
                _att_value = value;
                Properties.Settings.Default.att_value = value;
                Properties.Settings.Default.Save();
                OnPropertyChanged("att_value");
            }
        }
        private string _new_attribute;
        public string new_attribute
        {
            get { return _new_attribute; }
            set
            {
                _new_attribute = value;
                Properties.Settings.Default.new_attribute = value;
                Properties.Settings.Default.Save();
                OnPropertyChanged("new_attribute");
            }
        }

        private string _msg;
        public string msg
        {
            get { return _msg; }
            set
            {                
                _msg = value;
                Properties.Settings.Default.msg = value;
                Properties.Settings.Default.Save();
                OnPropertyChanged("msg");
            }
        }

        private string _att_delete;

        public string att_delete
        {
            get { return _att_delete; }
            set { 
                // Unlike the other strings this value is not persisted; it only names the entry
                // that Delete removes.
                _att_delete = value;
                OnPropertyChanged("att_delete");
            }
        }
        private ObservableCollection<string> _att_list;

        public ObservableCollection<string> att_list
        {
            get { return _att_list; }
            // Replacing the collection raises a change notice, while additions and removals inside
            // it are reported by ObservableCollection itself.
            set { _att_list = value;
                OnPropertyChanged("att_list");
            }
        }

        public void Select_Entities()
        {
            model.update_entity_attributes(att_name, att_value);
        }

        public void Clear_All()
        {
            model.clear_all();
        }

    }


}
