// Stand-in for the framework's System.Management (WMI), whose classes throw
// NotImplementedException under Mono. It holds only the members that Registrierung calls, and
// answers the two WMI classes it asks for from this machine's own data:
//   Win32_Processor.ProcessorId   from /proc/cpuinfo (vendor, family, model, stepping)
//   Win32_BaseBoard.SerialNumber  from /etc/machine-id
// Kinoposter references this assembly in place of the framework's; Mono loads it from the
// program folder.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> mWerte = new Dictionary<string, PropertyData>();

        internal void Add(string name, object value)
        {
            mWerte[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            get { return mWerte[propertyName]; }
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection mProperties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return mProperties; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> mObjekte;

        internal ManagementObjectCollection(List<ManagementObject> objekte)
        {
            mObjekte = objekte;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(mObjekte);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator
        {
            private readonly List<ManagementObject> mObjekte;
            private int mIndex = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objekte)
            {
                mObjekte = objekte;
            }

            public ManagementObject Current
            {
                get { return mObjekte[mIndex]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                mIndex++;
                return mIndex < mObjekte.Count;
            }

            public void Reset()
            {
                mIndex = -1;
            }
        }
    }

    public class ManagementClass
    {
        private readonly string mKlassenname;

        public ManagementClass(string path)
        {
            mKlassenname = path;
        }

        /// <summary>
        /// One instance per processor for Win32_Processor, one board for Win32_BaseBoard, none
        /// for any other class.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> objekte = new List<ManagementObject>();
            switch (mKlassenname)
            {
                case "Win32_Processor":
                    foreach (string prozessor in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        ManagementObject mo = new ManagementObject();
                        mo.Properties.Add("ProcessorId", GetProcessorId(prozessor));
                        objekte.Add(mo);
                    }
                    break;
                case "Win32_BaseBoard":
                    ManagementObject board = new ManagementObject();
                    board.Properties.Add("SerialNumber", File.ReadAllText("/etc/machine-id").Trim());
                    objekte.Add(board);
                    break;
            }
            return new ManagementObjectCollection(objekte);
        }

        /// <summary>
        /// Joins the identifying fields of one processor block of /proc/cpuinfo (x86 and ARM
        /// name them differently).
        /// </summary>
        private static string GetProcessorId(string prozessor)
        {
            string[] felder = { "vendor_id", "cpu family", "model", "stepping",
                                "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
            List<string> werte = new List<string>();
            foreach (string zeile in prozessor.Split('\n'))
            {
                int p = zeile.IndexOf(':');
                if (p > 0 && Array.IndexOf(felder, zeile.Substring(0, p).Trim()) >= 0)
                {
                    werte.Add(zeile.Substring(p + 1).Trim());
                }
            }
            return string.Join("-", werte);
        }
    }
}
