namespace CORE.BackOffice.UI
{
    /// <summary>
    /// Classe de autorização para iniciar no app.
    /// </summary>
    public static class AuthConfig
    {
        /// <summary>
        /// Registers nothing; calling it changes no authentication setup.
        /// </summary>
        public static void RegisterAuth()
        { }
    }
}
