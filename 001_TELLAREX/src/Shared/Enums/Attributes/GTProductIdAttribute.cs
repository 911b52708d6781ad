namespace Shared.Enums.Attributes;

/// <summary>
/// Product id of an enum member, as the vendor's installation names it.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTProductIdAttribute : Attribute
{
    public GTProductIdAttribute(string productId)
    {
        ProductId = productId;
    }

    public string ProductId { get; }
}
