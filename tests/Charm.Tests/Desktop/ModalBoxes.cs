using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Charm.Tests.Desktop
{
    /// <summary>
    /// Runs an action that opens modal message boxes and answers each one: the boxes are modal, so a
    /// timer answers them from inside their own loop. Gives the boxes' titles in the order shown.
    /// </summary>
    internal static class ModalBoxes
    {
        public static List<string> Answer(Form owner, DialogResult answer, Action action)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Modal);
                    if (box == null)
                        return;
                    shown.Add(box.Text);
                    box.DialogResult = answer;
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return shown;
        }
    }
}
