namespace FTWebControl
{
    /// <summary>
    /// The site's button; it adds nothing to Button.
    /// </summary>
    public class FTWebButton : System.Web.UI.WebControls.Button
    {
    }
}
