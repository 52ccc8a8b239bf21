/*
 * Contract for logging a named action with optional string properties, defaulting to null.
 */
using System.Collections.Generic;

namespace NorvoNia
{
    public interface INativeLogger
    {
        void LogAction(string action, IDictionary<string, string> properties = null);
    }
}
