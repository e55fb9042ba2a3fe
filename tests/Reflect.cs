/*
 * Reads private instance fields and calls private instance methods by name; the assembly attribute
 * runs the tests one at a time, as they share registry keys, files and environment variables.
 */
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickDisasterRecovery.Tests
{
    /// <summary>Reaches the forms' private controls and methods, as the designer keeps them private.</summary>
    static class Reflect
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object p_obj, string p_strName)
        {
            return (T)p_obj.GetType().GetField(p_strName, PRIVATE).GetValue(p_obj);
        }

        public static object Call(object p_obj, string p_strName, params object[] p_args)
        {
            return p_obj.GetType().GetMethod(p_strName, PRIVATE).Invoke(p_obj, p_args);
        }
    }
}
