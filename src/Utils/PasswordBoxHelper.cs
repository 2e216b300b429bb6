/*
 * Lets a PasswordBox bind its password: the attached Password property and the box's own
 * password follow each other.
 */
using System.Windows;
using System.Windows.Controls;

namespace CashMaker.Utils
{
    public static class PasswordBoxHelper
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.RegisterAttached("Password", typeof(string), typeof(PasswordBoxHelper),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged, Attach));

        public static string GetPassword(DependencyObject obj)
        {
            return (string)obj.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject obj, string value)
        {
            obj.SetValue(PasswordProperty, value);
        }

        /// <summary>
        /// Runs on every set, also when the bound value equals the default, so the box reports
        /// its typing from the first binding on.
        /// </summary>
        private static object Attach(DependencyObject obj, object value)
        {
            PasswordBox box = (PasswordBox)obj;
            box.PasswordChanged -= Box_PasswordChanged;
            box.PasswordChanged += Box_PasswordChanged;
            return value;
        }

        private static void OnPasswordChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = (PasswordBox)obj;
            if (box.Password != (string)e.NewValue) box.Password = (string)e.NewValue ?? string.Empty;
        }

        private static void Box_PasswordChanged(object sender, RoutedEventArgs e)
        {
            SetPassword((PasswordBox)sender, ((PasswordBox)sender).Password);
        }
    }
}
