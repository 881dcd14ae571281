using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BriviNex.Tests
{
    // What several test classes look at the same way: the controls of a form, the texts of a list, an observer's values.
    internal static class FormControls
    {
        public static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(AllControls(child)));
        }

        public static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }
    }

    internal sealed class Observer<T> : IObserver<T>
    {
        public readonly List<T> Values = new List<T>();
        public readonly ManualResetEventSlim Received = new ManualResetEventSlim();
        public void OnNext(T value) { lock (Values) Values.Add(value); Received.Set(); }
        public void OnError(Exception error) { }
        public void OnCompleted() { }
    }
}
