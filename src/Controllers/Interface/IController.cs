/*
 * Declares an empty class named IController with no members.
 */
namespace CORE.BackOffice.UI.Controllers.Interface
{
    public class IController
    {
    }
}
