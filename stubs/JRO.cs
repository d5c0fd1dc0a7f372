// Stand-in for the Jet and Replication Objects COM library (JRO, msjro.dll), which no registry
// serves. The Jet engine is not rebuilt: only the interface that cMenuArchivio.CompactAccessDB
// casts to is declared, and on Mono the COM activation before the cast fails first.
namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }
}
