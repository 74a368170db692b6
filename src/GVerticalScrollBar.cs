/*
 * A Windows Forms user control that holds a Percent value and exposes two public handler fields
 * callers can assign.
 */
using System.Windows.Forms;
using com.quavitix.COMMON;



internal class GVerticalScrollBar : System.Windows.Forms.UserControl
{
    public VerticalScrollBarEventHandler PercentChanged;
    public VerticalScrollBarEventHandler ButtonPressed;

    public GVerticalScrollBar()
    {
    }

    public double Percent {get; set;}
}
