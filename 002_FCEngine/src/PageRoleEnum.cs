/*
 * Gives the page role: any page is 0 and the default, and first page is 1.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    public enum PageRoleEnum
    {
        PR_AnyPage,
        PR_FirstPage
    }
}
