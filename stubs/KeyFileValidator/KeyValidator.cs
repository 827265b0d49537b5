// Stand-in for KeyFileValidator, the maker's licence-key library, which no registry serves.
// It always refuses: EnCryptString gives a value that no stored key can equal, so every
// licence check that compares against it fails.
using System;

namespace KeyFileValidator
{
    public static class KeyValidator
    {
        public static string EnCryptString(string[] values)
        {
            return Guid.NewGuid().ToString("N") + "\0";
        }
    }
}
