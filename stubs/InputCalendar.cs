// Stand-in for the third-party date picker MyCalendar.InputCalendar, which no package registry here serves:
// a plain text box that holds the date in Text.
namespace MyCalendar
{
	public class InputCalendar : System.Web.UI.WebControls.TextBox
	{
	}
}
