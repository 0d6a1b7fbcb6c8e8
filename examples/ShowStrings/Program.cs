namespace ShowStrings {
    using System;
    using System.Reflection;

    /// <summary>
    ///   Stands in for the installer: loads the locale assembly and prints its German string for each key given.
    /// </summary>
    internal class Program {

        private static void Main(string[] keys) {
            if (keys.Length == 0) {
                Console.WriteLine("usage: ShowStrings KEY [KEY ...]");
                return;
            }
            // Passing true makes a missing type throw here rather than fail at every key.
            Type resources = Assembly.Load("Locale_de_de").GetType("Locale_de_de.Properties.Resources", true);
            foreach (string key in keys) {
                PropertyInfo property = resources.GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic);
                // Unknown keys and non-string properties both end as null.
                string text = property == null ? null : property.GetValue(null) as string;
                Console.WriteLine(text == null ? key + ": no string for this key" : key + ": " + text);
            }
        }
    }
}
