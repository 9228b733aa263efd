/*
 * Lists the node kinds used by SwPropWrite; Material is the only one.
 */
namespace Galrarix.Plugin.SwPropWrite.Model
{
    public enum NodeType
    {
        Material
    }
}
