/*
 * Main editor window bound to the view model from the ATTX command. Its buttons run selection
 * edits, open the add dialog on the same view model, or delete the chosen name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.RightsManagement;
using System.Windows;
using System.Windows.Controls;

namespace Attribute_Editor_X
{
    public partial class editor_view : Window
    {
        private editor_view_model vm;

        public editor_view(editor_view_model _vm)
        {
            InitializeComponent();
            vm = _vm;
            DataContext = vm;
        }

        private void Select_Ents_Click(object sender, RoutedEventArgs e)
        {
            // Hiding first moves the window out of the way so the user can pick blocks in the
            // drawing.
            this.Hide();
            vm.Select_Entities();
        }

        private void Add(object sender, RoutedEventArgs e)
        {
            att_add_view new_window = new att_add_view(vm);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(new_window);
        }

        private void Delete(object sender, RoutedEventArgs e)
        {
            // Remove leaves the list unchanged when att_delete is null or absent, and the save
            // still runs.
            vm.att_list.Remove(vm.att_delete);
            Properties.Settings.Default.att_list = Helper.serialize_string_list(vm.att_list.ToList());
            Properties.Settings.Default.Save();
        }

        private void Clear_All_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
            vm.Clear_All();
        }


    }
}
