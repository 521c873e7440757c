/*
 * Dialog for adding a name to the attribute list it shares with the main editor window through one
 * view model. Both handlers reject a name that fails the alphanumeric check or already exists, and
 * show a message. Otherwise they append the name and save the whole list to user settings. One
 * handler then closes the dialog; the other clears the field for another entry.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.ApplicationServices;

namespace Attribute_Editor_X
{
    /// <summary>
    /// Interaction logic for att_add_view.xaml
    /// </summary>
    public partial class att_add_view : System.Windows.Window
    {
        private editor_view_model vm;
        public att_add_view(editor_view_model _vm)

        {
            InitializeComponent();
            vm = _vm;
            DataContext = vm;
        }

        private void new_attribute_exit(object sender, RoutedEventArgs e)
        {
            if (!Input_Functions.Input_Handler.ValidateAlphaNumeric(vm.new_attribute))
            {
                vm.msg = "Format Error, attribute must be alpha_numeric";
            }
            else if (vm.att_list.Contains(vm.new_attribute))
            {
                // Contains compares whole strings exactly and case-sensitively, so a name that
                // differs only in case counts as new.
                vm.msg  = "Attribute already exists";
            }
            else
            {
                vm.att_list.Add(vm.new_attribute);

                // Saving right after the add keeps the stored list in step with the collection,
                // and the next editor window loads its list from this setting.
                Properties.Settings.Default.att_list = Helper.serialize_string_list(vm.att_list.ToList());
                Properties.Settings.Default.Save();

                this.Close();
            }
        }

        private void new_attribute_continue(object sender, RoutedEventArgs e)
        {
            if (!Input_Functions.Input_Handler.ValidateAlphaNumeric(vm.new_attribute))
            {
                vm.msg = "format error, attribute must be alpha_numeric";
                return;
            }
            else if(vm.att_list.Contains(vm.new_attribute))
            {
                vm.msg = "attribute already exists";
            } 
            else
            {
                vm.att_list.Add(vm.new_attribute);
                vm.new_attribute = "";
                vm.msg = "attribute added, continue adding more";

                Properties.Settings.Default.att_list = Helper.serialize_string_list(vm.att_list.ToList());
                Properties.Settings.Default.Save();
            }
        }


    }
}
