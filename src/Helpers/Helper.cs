using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace LansaTra.Helpers
{
    public static class Helper
    {
        // The build stamps its date into the assembly as the BuildDate metadata.
        public static DateTime BuildDate
        {
            get
            {
                var value = typeof(Helper).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                    .First(attribute => attribute.Key == "BuildDate").Value;
                return DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }
    }
}
