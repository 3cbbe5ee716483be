using System;
using System.Reflection;
using System.Windows.Forms;

namespace NorbeRia.Tests
{
    /// <summary>
    /// Reaches a form's own controls and event handlers, as a user's click does.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name) => (T)Find(owner, t => t.GetField(name, Any)).GetValue(owner);

        /// <summary>A member of the form's own class or of the class it derives from.</summary>
        private static TMember Find<TMember>(object owner, Func<Type, TMember> member) where TMember : class
        {
            var type = owner.GetType();
            while (member(type) == null) type = type.BaseType;
            return member(type);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            var info = Find(owner, t => t.GetMethod(method, Any));
            try
            {
                return info.Invoke(owner, info.GetParameters().Length == 2 && args.Length == 0 ? new object[] { owner, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Shows the form without blocking, so that its Load and Shown handlers run.</summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
