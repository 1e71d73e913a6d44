using System.Web;

namespace CORE.BackOffice.UI.Models
{
    /// <summary>
    /// No member is zero, so default(StatusReturn) matches no named value.
    /// </summary>
    public enum StatusReturn
    {
        //
        // Summary:
        //     Show success.
        Success = 1,
        //
        // Summary:
        //     Show warning.
        Warning = 2,
        //
        // Summary:
        //     Show error.
        Error = 3,
    }
}
