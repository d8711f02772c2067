/*
 * Resolves the running program's file path and its directory from a static assembly reference,
 * which constructing any Core sets to the entry assembly. Each path is computed on first read and
 * then cached, so later assignments to GAssembly do not change either one.
 */
using System.IO;
using System.Reflection;

public class Core
{
    private static string m_BaseDirectory;

    private static string m_ExePath;

    private static Assembly m_Assembly;

    public Core()
    {

        m_Assembly = System.Reflection.Assembly.GetEntryAssembly();
    }

    public static string BaseDirectory
    {
        get
        {
            if (m_BaseDirectory == null)
            {
                // Any failure here, such as GAssembly still being null, caches an empty string
                // instead.
                try
                {
                    m_BaseDirectory = ExePath;
                    if (m_BaseDirectory.Length > 0)
                    {
                        m_BaseDirectory = System.IO.Path.GetDirectoryName(m_BaseDirectory);
                    }
                }
                catch
                {
                    m_BaseDirectory = string.Empty;
                }
            }

            return m_BaseDirectory;
        }
    }

    public static string ExePath
    {
        get
        {
            if (m_ExePath == null)
            {
                m_ExePath = GAssembly.Location;
            }

            return m_ExePath;
        }
    }

    public static Assembly GAssembly
    {
        get { return m_Assembly; }
        set { m_Assembly = value; }
    }
}
