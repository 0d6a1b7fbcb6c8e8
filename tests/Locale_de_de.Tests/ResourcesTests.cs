/*
 * Checks the German resource assembly by loading it by name and reading its Resources class
 * through reflection. The type is resolved once and shared, and helpers list its string properties
 * or read one by key. The tests compare each property with the ResourceManager and pin the static
 * Culture, resetting it afterward.
 */
namespace Locale_de_de.Tests {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using Xunit;

    // Reaches the internal class as the installer does: by assembly name and type name, through reflection.
    public class ResourcesTests {

        /// <summary>
        /// Public is included too, so members are found whether they are internal or public.
        /// </summary>
        private const BindingFlags StaticMembers = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Passing true makes GetType throw when the type is absent, instead of returning null.
        /// </summary>
        private static readonly Type Resources =
            Assembly.Load("Locale_de_de").GetType("Locale_de_de.Properties.Resources", true);

        private static PropertyInfo[] StringProperties() {
            // Keeping only string properties leaves out ResourceManager and Culture.
            return Resources.GetProperties(StaticMembers).Where(p => p.PropertyType == typeof(string)).ToArray();
        }

        private static string Read(string key) {
            return (string)Resources.GetProperty(key, StaticMembers).GetValue(null);
        }

        [Fact]
        public void EveryTypedPropertyReturnsItsGermanText() {
            var properties = StringProperties();
            // Adding or removing a resource key changes this count.
            Assert.Equal(203, properties.Length);
            Assert.All(properties, p => Assert.False(string.IsNullOrWhiteSpace((string)p.GetValue(null)), p.Name));
            Assert.Equal("Möchten Sie die Installation wirklich abbrechen?", Read("AreYouSureCancel"));
        }

        [Fact]
        public void ResourceManagerGivesTheSameTextByKeyAndNullForAnUnknownKey() {
            var manager = (ResourceManager)Resources.GetProperty("ResourceManager", StaticMembers).GetValue(null);
            Assert.All(StringProperties(), p => Assert.Equal(p.GetValue(null), manager.GetString(p.Name)));
            Assert.Null(manager.GetString("NoSuchKey"));
        }

        [Fact]
        public void PinnedGermanCultureStillReturnsTheGermanStrings() {
            var culture = Resources.GetProperty("Culture", StaticMembers);
            try {
                culture.SetValue(null, new CultureInfo("de-DE"));
                Assert.Equal("Abbrechen", Read("CancelButton"));
                Assert.Equal("Zurück", Read("EULABackButton"));
            } finally {
                // Culture is static, so it is reset to null for the tests that follow.
                culture.SetValue(null, null);
            }
        }
    }
}
