/*
 * Declares GrantController, a public class with no members or behavior.
 */
namespace JalriMex.UI
{
    public class GrantController
    {
    }
}
