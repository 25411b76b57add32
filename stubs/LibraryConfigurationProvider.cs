// Stand-in for the host's library configuration.
using System;

namespace dSPACE.LibraryConfigurationProvider
{
    public class LibraryConfigurationProvider
    {
        /// <summary>
        /// The customer objects folder, taken from the setting HOST_CUSTOMER_OBJECTS.
        /// </summary>
        public string CustomerObjectsLocation
        {
            get
            {
                return Environment.GetEnvironmentVariable("HOST_CUSTOMER_OBJECTS");
            }
        }
    }
}
