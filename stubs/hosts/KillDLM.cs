// Stand-in for KillDLM.exe, which stops the Projector Manager before the firmware update: there is
// no Projector Manager here, so it only exits.
class KillDLM
{
    static void Main()
    {
    }
}
