/*
 * Checks that every string of the program's resource class has a value, finding the class by name
 * in DTMFlowItem's assembly and reading its non-public static string properties.
 */
using System;
using System.Linq;
using System.Reflection;
using WpfBlePerTesterApp.CommonClasses;
using Xunit;

namespace WpfBlePerTesterApp.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryStringOfTheProgramResolvesFromItsResources()
        {
            Type resources = typeof(DTMFlowItem).Assembly.GetType("WpfBlePerTesterApp.Properties.Resources", true);
            PropertyInfo[] strings = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

            // Without this, a filter that found nothing would let the loop pass.
            Assert.NotEmpty(strings);
            foreach (PropertyInfo key in strings)
            {
                Assert.False(string.IsNullOrEmpty((string)key.GetValue(null)), key.Name);
            }
        }
    }
}
