// Stands in for the host runtime's API: the host's store, kept in memory.
// The version is 0 until set; a level never written has four zero bytes.
using System.Collections.Generic;

namespace RuntimeAPI
{
    public class MemoryRuntimeApi : IRuntimeApi
    {
        private int _version;
        private readonly Dictionary<Level, byte[]> _codes = new Dictionary<Level, byte[]>();

        public int ReadVersion()
        {
            return _version;
        }

        public void SetVersion(int version)
        {
            _version = version;
        }

        public byte[] ReadPasswordCode(Level userLevel)
        {
            byte[] code;
            if (_codes.TryGetValue(userLevel, out code))
            {
                return (byte[])code.Clone();
            }
            return new byte[4];
        }

        public void WritePasswordCode(Level userLevel, byte[] code)
        {
            _codes[userLevel] = (byte[])code.Clone();
        }
    }
}
