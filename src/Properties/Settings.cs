/*
 * Exposes one lazily created Settings instance through Value.
 */
using System.Configuration;
using System.Threading;

namespace Target.Properties
{
    public class Settings : ApplicationSettingsBase 
    {
        private static Settings m_Value;

        private static object m_SyncObject = new object();
        public static Settings Value
        {
            get
            {
                if (m_Value == null)
                {
                    Monitor.Enter(m_SyncObject);
                    try
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited; the outer check skips locking once it
                        // exists.
                        if (m_Value == null)
                        {
                            m_Value = new Settings();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_SyncObject);
                    }
                }

                return m_Value;
            }
        }
    }
}
