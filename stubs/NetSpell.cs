// Stand-in for the NetSpell spell-checker library: cMenuArchivio names the namespace
// NetSpell.SpellChecker.Spelling in a using directive and calls nothing from it.
namespace NetSpell.SpellChecker.Spelling
{
}
