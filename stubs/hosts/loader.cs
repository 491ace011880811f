// Stand-in for loader.exe, which reloads the USB driver when no projector was found: there is no
// USB driver to reload here, so it only exits.
class loader
{
    static void Main()
    {
    }
}
