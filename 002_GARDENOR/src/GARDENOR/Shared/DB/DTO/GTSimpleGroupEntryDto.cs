namespace GARDENOR.Shared.DB.DTO
{
    /// <summary>
    /// A member row: a user, a computer or a user found by an LDAP query, with the group it is
    /// listed for.
    /// </summary>
    public class GTSimpleGroupEntryDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public bool IsSelected { get; set; }
        public string ObjectSid { get; set; }
        public string Alias { get; set; }
    }
}
