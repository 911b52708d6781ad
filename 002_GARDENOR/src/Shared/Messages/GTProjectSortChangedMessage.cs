/*
 * Message type with no members; receivers get only its type.
 */
namespace Shared.Messages
{
    public class GTProjectSortChangedMessage
    {
    }
}
