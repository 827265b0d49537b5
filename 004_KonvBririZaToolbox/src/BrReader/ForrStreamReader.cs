/*
 * An empty class with no members, instantiated per record by ForrstatData.LoadFromStream.
 */
namespace KonvBririZaToolbox.BrReader
{
    public class ForrStreamReader
    {
    }
}
