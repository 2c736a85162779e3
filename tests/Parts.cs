using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
    /// <summary>
    /// Reaches the form's private parts, as its own handlers do, and answers OK to the message boxes
    /// that its start and stop paths show.
    /// </summary>
    static class Parts
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Own).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Own).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            try
            {
                return owner.GetType().GetMethod(name, Own).Invoke(owner, arguments);
            }
            catch (TargetInvocationException error)
            {
                ExceptionDispatchInfo.Capture(error.InnerException).Throw();
                throw;
            }
        }

        public static Timer CloseMessageBoxes()
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    box.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
