/*
 * Checks the view model's link to user settings, the property names it raises for bindings, and
 * the rule for attribute names. Settings persist between runs, so the settings tests write every
 * value they then read back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Attribute_Editor_X;
using Input_Functions;
using Xunit;

// The tests share the user settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Attribute_Editor_X.Tests
{
    public class editor_view_model_tests
    {
        [Fact]
        public void Fields_come_back_from_user_settings_at_the_next_run()
        {
            // New values each run, so that none is left from an earlier one.
            string name = "TITLE" + Guid.NewGuid().ToString("N");
            // The "N" Guid format has no hyphens, so the name stays letters and digits only; the
            // value may hold spaces and hyphens.
            string value = "Rev " + Guid.NewGuid();
            editor_view_model first = new editor_view_model();
            // Dropping what is held in memory after each set shows that each setter saved.
            first.att_name = name;
            Properties.Settings.Default.Reload();
            first.att_value = value;
            Properties.Settings.Default.Reload();
            // A second view model must read both fields back from the reloaded settings, not from
            // the first one.
            editor_view_model next = new editor_view_model();

            Assert.Equal(name, next.att_name);
            Assert.Equal(value, next.att_value);
        }

        [Fact]
        public void Attribute_list_comes_back_from_its_setting_and_a_bad_one_gives_an_empty_list()
        {
            // As the Add and Delete buttons store it.
            Properties.Settings.Default.att_list = Helper.serialize_string_list(new List<string> { "TITLE", "DATE" });
            // The setting holds the serialized list, and the view model's list must come back with
            // the same items in the same order.
            Assert.Equal(new[] { "TITLE", "DATE" }, new editor_view_model().att_list);

            Properties.Settings.Default.att_list = "";
            Assert.Empty(new editor_view_model().att_list);

            // An unterminated list, like an empty string, must give an empty list rather than
            // throw.
            Properties.Settings.Default.att_list = "[\"TITLE\"";
            Assert.Empty(new editor_view_model().att_list);
        }

        [Fact]
        public void Setting_a_property_tells_the_bindings_its_name()
        {
            editor_view_model vm = new editor_view_model();
            List<string> raised = new List<string>();
            vm.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            vm.att_name = "TITLE";
            vm.att_value = "Rev B";
            vm.new_attribute = "";
            vm.msg = "attribute added";
            vm.att_delete = "TITLE";
            vm.att_list = new ObservableCollection<string>();

            // The list is checked for exact order and count: each setter raises once, naming its
            // own property, in the order the values were set.
            Assert.Equal(new[] { "att_name", "att_value", "new_attribute", "msg", "att_delete", "att_list" }, raised);
        }

        [Fact]
        public void Only_letters_and_digits_make_an_attribute_name()
        {
            // A space, an underscore and a hyphen each fail char.IsLetterOrDigit, and one bad
            // character fails the whole name.
            Assert.True(Input_Handler.ValidateAlphaNumeric("Title2"));
            Assert.False(Input_Handler.ValidateAlphaNumeric(null));
            Assert.False(Input_Handler.ValidateAlphaNumeric(""));
            Assert.False(Input_Handler.ValidateAlphaNumeric("TITLE 2"));
            Assert.False(Input_Handler.ValidateAlphaNumeric("TITLE_2"));
            Assert.False(Input_Handler.ValidateAlphaNumeric("TITLE-2"));
        }
    }
}
