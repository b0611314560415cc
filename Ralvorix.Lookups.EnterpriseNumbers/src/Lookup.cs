/*
 * Maps integer numbers to organization names through one static, read-only table that is built
 * when the class is initialized.
 */
using System.Collections.Frozen;
using System.Collections.Generic;

namespace Ralvorix.Lookups.EnterpriseNumbers
{
    public static partial class Lookup
    {
        /// <summary>
        /// Freezing the table after building it means it cannot change and is tuned for lookups.
        /// Names need not be unique: keys 674 and 2544 both map to the same name.
        /// </summary>
        private static readonly FrozenDictionary<int, string> _lookup = new KeyValuePair<int, string>[]
        {
            new KeyValuePair<int, string>(9, "Cisco Systems"),
            new KeyValuePair<int, string>(11, "Hewlett-Packard"),
            new KeyValuePair<int, string>(43, "3Com"),
            new KeyValuePair<int, string>(311, "Microsoft"),
            new KeyValuePair<int, string>(674, "Dell Inc"),
            new KeyValuePair<int, string>(2544, "Dell Inc"),
            new KeyValuePair<int, string>(7053, "Oracle Corporation"),
            new KeyValuePair<int, string>(8072, "Net-SNMP project"),
        }.ToFrozenDictionary();
    }
}
