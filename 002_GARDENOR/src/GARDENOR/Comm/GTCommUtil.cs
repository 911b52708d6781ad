namespace GARDENOR.Comm
{
    public static class GTCommUtil
    {
        /// <summary>
        /// The pipe address for one kind of instance ("starter" or "conf") of the current user, so
        /// each user's instances listen on pipes of their own.
        /// </summary>
        public static string GenerateNamedPipe(string name)
        {
            return $"net.pipe://localhost/GARDENOR/{Environment.UserName}/{name}";
        }
    }
}
