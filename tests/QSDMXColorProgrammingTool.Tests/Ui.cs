using System;
using System.Reflection;
using System.Threading;

namespace QS_DMX_Color_Programming_Tool.Tests
{
    /// <summary>
    /// Runs form code on a thread of its own, as the program's UI thread, and reaches the forms'
    /// controls and handlers.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("failed on the UI thread", failure);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
