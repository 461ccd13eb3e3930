// Stand-in for System.Management's ManagementObject: one WMI instance, read by property name.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// The property's value, or null when the class has no such property.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public void Dispose()
        {
        }
    }
}
