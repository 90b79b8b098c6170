// Stand-in for the host's shared replication/display helpers (RepCommon, RepClient, InfosReaders).
using System.Globalization;

namespace RepCommon
{
    public enum ColumnCasing
    {
        NoCasing,
        Transform
    }

    public static class ProcedureFormatage
    {
        /// <summary>
        /// Brand casing: "NIKE AIR" shows "Nike Air".
        /// </summary>
        public static string PMarque(string Text)
        {
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase((Text ?? "").ToLowerInvariant());
        }
    }
}

namespace RepClient
{
    /// <summary>
    /// The host's replication link; the real program's replicator is not rebuilt.
    /// </summary>
    public class RepStream
    {
    }
}

namespace InfosReaders
{
    public class InfosMonnaie
    {
        public string Code;

        public InfosMonnaie(string Code)
        {
            this.Code = Code;
        }

        public override string ToString()
        {
            return Code;
        }
    }
}
