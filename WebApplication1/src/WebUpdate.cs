/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using System.Web;

namespace WebApplication1
{
    public class WebUpdate
    {
        public WebUpdate()
        {
        }
    }
}
