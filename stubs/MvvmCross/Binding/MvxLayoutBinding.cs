// Stand-in for MvvmCross: data binding from the layout XML. Each inflated view whose element carries
// local:MvxBind="<Target> <Source>[; <Target> <Source>]" is bound to the view model: Text and Checked both ways
// (the view's change sets the property; the property's PropertyChanged sets the view), Click runs the command.
// A text is converted to the property's type and back (empty text gives the type's default, or null).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using Android.App;
using Android.Views;
using Android.Widget;

namespace MvvmCross.Binding
{
    internal static class MvxLayoutBinding
    {
        public static void Bind(View view, object viewModel)
        {
            if (viewModel == null) return;
            string spec;
            if (view.AppAttributes.TryGetValue("MvxBind", out spec))
                foreach (var part in spec.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var words = part.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 2) Bind(view, words[0], words[1].Trim(), viewModel);
                }
            var group = view as ViewGroup;
            if (group != null)
                for (int i = 0; i < group.ChildCount; i++) Bind(group.GetChildAt(i), viewModel);
        }

        static void Bind(View view, string target, string source, object viewModel)
        {
            var property = viewModel.GetType().GetProperty(source);
            if (property == null)
            {
                Console.Error.WriteLine("MvxBind: {0} has no property {1}", viewModel.GetType().Name, source);
                return;
            }
            var text = view as TextView;
            var check = view as CompoundButton;
            bool settingSource = false; // the view's own change coming back does not set the view again
            Action toView;
            if (target == "Click")
            {
                view.Click += (s, e) =>
                {
                    var command = property.GetValue(viewModel) as ICommand;
                    if (command != null && command.CanExecute(null)) command.Execute(null);
                };
                return;
            }
            else if (target == "Checked" && check != null)
            {
                toView = () => check.Checked = property.GetValue(viewModel) as bool? ?? false;
                check.CheckedChange += (s, e) => property.SetValue(viewModel, e.IsChecked);
            }
            else if (target == "Text" && text != null)
            {
                toView = () => text.Text = property.GetValue(viewModel)?.ToString();
                text.TextChanged += (s, e) =>
                {
                    object value;
                    if (!FromText(text.Text, property.PropertyType, out value) || Equals(property.GetValue(viewModel), value)) return;
                    settingSource = true;
                    try { property.SetValue(viewModel, value); } finally { settingSource = false; }
                };
            }
            else
            {
                Console.Error.WriteLine("MvxBind: no target {0} on {1}", target, view.GetType().Name);
                return;
            }
            toView();
            var notifying = viewModel as INotifyPropertyChanged;
            if (notifying != null)
                notifying.PropertyChanged += (s, e) => { if (e.PropertyName == source && !settingSource) Host.RunOnUi(toView); };
        }

        /// <summary>The text as a value of the property's type: empty text is the type's default (null when it takes
        /// null); false when the text does not read as that type (the property is left as it is).</summary>
        static bool FromText(string text, Type type, out object value)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            value = null;
            if (type == typeof(string) || type == typeof(object)) value = text;
            else if (string.IsNullOrEmpty(text)) { if (underlying == null && type.IsValueType) value = Activator.CreateInstance(type); }
            else
                try { value = Convert.ChangeType(text, underlying ?? type, CultureInfo.CurrentCulture); }
                catch (FormatException) { return false; }
                catch (OverflowException) { return false; }
            return true;
        }
    }
}
