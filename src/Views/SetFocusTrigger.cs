/*
 * Lets XAML triggers move keyboard focus to a target control; with no target bound, it writes a
 * debug line and does nothing.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace CashMaker.Views
{
    public class SetFocusTrigger : TargetedTriggerAction<Control>
    {
        protected override void Invoke(object parameter)
        {
            if (Target == null)
            {
                Debug.WriteLine("Target == null");
                return;
            }

            Target.Focus();
        }
    }
}
